using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentClassesViewModels
{
    /// <summary>
    /// Create-or-edit model for a student class; ID identifies the class being edited.
    /// </summary>
    public class StudentClassesCoEViewModel
    {
        public Guid ID { get; set; }


        /// <summary>
        /// Nazwa klasy
        /// </summary>
        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string Name { get; set; }

        /// <summary>
        /// Zaznaczeni uczniowie
        /// </summary>
        public IEnumerable<SelectListItem> SelectedStudentList { get; set; }

        /// <summary>
        /// Lista wszystkich uczniów do wybrania
        /// </summary>
        public IEnumerable<SelectListItem> StudentList { get; set; }


        /// <summary>
        /// Id nauczyciela wychowawey
        /// </summary>
        [Display(Name = "Wychowawca")]
        public string SelectedTudor { get; set; }

        /// <summary>
        /// Klasa do której klasa należy
        /// </summary>
        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Klasa")]
        public string SelectedSchoolClass { get; set; }

        /// <summary>
        /// Lista wszystkich dostępnych klas
        /// </summary>
        public IEnumerable<SelectListItem> SchoolClassList { get; set; }

        /// <summary>
        /// Lista nauczycieli uczących w klasie oraz ustawienia
        /// </summary>
        [Display(Name = "Nauczyciele")]
        public List<string> SelectedTeacherList { get; set; }

        /// <summary>
        /// Source for SelectedTeacherList; the selected items post back as string IDs that the
        /// caller must parse.
        /// </summary>
        public IEnumerable<SelectListItem> TeacherList { get; set; }

    }
}

/*
 * Form model for assigning a schedule to a student class: a name, the chosen class and schedule
 * values, and the option lists behind both dropdowns.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherScheduleViewModel
    {
        /// <summary>
        /// With Required, model validation fails on an empty or whitespace value and shows the
        /// given message.
        /// </summary>
        [Display(Name = "Nazwa")]
        [Required(ErrorMessage="Podaj nazwę")]
        public string Name { get; set; }

        [Display(Name = "Klasa")]
        [Required(ErrorMessage = "Wybierz klasę")]
        public string SelectedStudentClass { get; set; }
        public List<SelectListItem> ListOfStudentClasses { get; set; }

        [Display(Name = "Plan zajęć")]
        [Required(ErrorMessage = "Wybierz plan zajęć")]
        public string SelectedSchedule { get; set; }
        public List<SelectListItem> ListOfSchedule { get; set; }
    }
}

/*
 * Holds the validation and display attributes for teacher data; Teachers names this class in its
 * MetadataType attribute, so MVC applies them to the entity's properties of the same names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class TeacherDbo
    {
        /// <summary>
        /// FirstName and LastName must be non-empty and at most 64 characters under MVC validation,
        /// although the entity itself accepts null.
        /// </summary>
        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Imię")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string FirstName { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Nazwisko")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string LastName { get; set; }

        [Display(Name = "Czy jest nauczycielem klas 1-3")]
        public bool IsLowClassTeacher { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the key posts back with the form.
        /// </summary>
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid TeacherID { get; set; }

        /// <summary>
        /// ScaffoldColumn(false) keeps this and the audit fields below out of scaffolded templates.
        /// </summary>
        [Display(Name = "Data utworzenia")]
        [ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }

        [ScaffoldColumn(false)]
        [Display(Name = "Kto utworzył")]
        public Guid CreatedBy { get; set; }

        [ScaffoldColumn(false)]
        [Display(Name = "Data edycji")]
        public DateTime UpdateDate { get; set; }

        [ScaffoldColumn(false)]
        [Display(Name = "Kto edytował")]
        public Guid UpdatedBy { get; set; }

        [ScaffoldColumn(false)]
        public bool DelFlg { get; set; }


    }
}

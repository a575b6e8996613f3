/*
 * Carries a student record between a create-or-edit form and its controller. It bundles a birth
 * date wrapper, the account registration and password-change sub-models, and the class dropdown
 * options, whose single chosen value comes back as a string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Models;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentViewModels
{
    public class StudentCoEViewModel
    {
        public Guid ID { get; set; }
        public Student StudentModel { get; set; }

        [Display(Name = "Data Urodzenia")]
        public DateTimeViewModel DateOfBirth { get; set; }
        public RegisterModel RegisterUser { get; set; }
        public ChangePasswordModel ChangePassword { get; set; }

        [Display(Name = "Klasa szkolna")]
        public IEnumerable<SelectListItem> Classes { get; set; }
        /// <summary>
        /// Holds the Value of one entry from Classes, so a student gets one class, while the
        /// teacher model takes an array.
        /// </summary>
        public string SelectedStudentClass { get; set; }
    }
}

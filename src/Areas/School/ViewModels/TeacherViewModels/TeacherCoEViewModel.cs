/*
 * Carries a teacher record between a create-or-edit form and its controller, together with
 * registration and password-change sub-models and the class options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Models;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherCoEViewModel
    {
        public Guid ID { get; set; }
        public Teachers TeachertModel { get; set; }
        public RegisterModel RegisterUser { get; set; }
        public ChangePasswordModel ChangePassword { get; set; }

        [Display(Name = "Klasa szkolna")]
        public IEnumerable<SelectListItem> Classes { get; set; }
        /// <summary>
        /// Takes several Values from Classes, so one teacher can be linked to many classes.
        /// </summary>
        public string[] SelectedTeacherClasses { get; set; }
    }
}

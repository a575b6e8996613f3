/*
 * Form input for one teaching method: a hidden identifier, a required name of up to 64 characters,
 * an innovative flag and a description.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.MethodViewModels
{
    public class MethodCoEViewModel
    {
        [HiddenInput(DisplayValue = false)]
        public Guid ID { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Display(Name = "Nazwa")]
        public String Name { get; set; }

        [Display(Name = "Czy jest innowacyjna?")]
        public Boolean IsInnovative { get; set; }

        /// <summary>
        /// AllowHtml lets request validation accept markup in this field, and the HTML hint picks
        /// the matching editor template.
        /// </summary>
        [AllowHtml]
        [UIHint("HTML")]
        [Display(Name = "Opis")]
        public String Description { get; set; }
    }
}

/*
 * Form input for one path: a hidden identifier, a required name of up to 64 characters, and a
 * description.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.PathViewModel
{
    public class PathCoEViewModel
    {
        [HiddenInput(DisplayValue = false)]
        public Guid ID { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string Name { get; set; }

        /// <summary>
        /// AllowHtml lets request validation accept markup posted here; the HTML hint selects the
        /// editor template.
        /// </summary>
        [Display(Name = "Opis")]
        [AllowHtml]
        [UIHint("HTML")]
        public string Description { get; set; }
    }
}

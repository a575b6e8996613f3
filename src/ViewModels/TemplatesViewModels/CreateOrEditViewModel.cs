/*
 * Backs a create-or-edit form with a hidden Guid identifier, a required name of at most 64
 * characters, and a description that may contain HTML.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System;

namespace ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels
{
    public class CreateOrEditViewModel
    {
        [HiddenInput(DisplayValue = false)]
        public Guid   ID { get; set; }

        [StringLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Display(Name = "Nazwa")]
        [Required(ErrorMessage = "to pole jest wymagane")]
        public string Name { get; set; }

        [UIHint("HTML")]
        [AllowHtml]
        [Display(Name = "Opis")]
        public string Description { get; set; }
    }
}

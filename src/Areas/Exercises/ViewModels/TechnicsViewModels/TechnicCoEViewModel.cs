/*
 * Form input for one technique: a hidden identifier, a required name of up to 64 characters, a
 * description that accepts HTML, and a checkbox list of methods.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TechnicsViewModels
{
    public class TechnicCoEViewModel
    {
        [HiddenInput(DisplayValue = false)]
        public Guid ID { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string Name { get; set; }

        [AllowHtml]
        [UIHint("HTML")]
        [Display(Name = "Opis")]
        public string Description { get; set; }

        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Metody")]
        public CheckboxListViewModel Methods { get; set; }
        /// <summary>
        /// A plain string sequence beside the Methods checkbox list; nothing here keeps the two in
        /// step.
        /// </summary>
        public IEnumerable<string> SelectedMethods { get; set; }
    }
}

/*
 * Holds the input of one achievement form for MVC binding and validation: a hidden identifier, a
 * required code of at most 64 characters, a required multiline text stored in Name, a type picked
 * from one list, an additional flag, and two checkbox groups. The Polish Display names become the
 * field labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels
{
    public class AchievementGWKCoEViewModel
    {
        [HiddenInput(DisplayValue = false)]
        public Guid ID { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Display(Name = "Kod")]
        public string Code { get; set; }

        [Display(Name = "Typ osiągnięcia")]
        public SelectOneViewModel SelectedAchivementType { get; set; }

        [Display(Name = "Osiągnięcie dodatkowe")]
        public Boolean IsAdditional { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Opis")]
        public string Name { get; set; }

        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Klasy szkolne")]
        public CheckboxListViewModel Classes { get; set; }
        /// <summary>
        /// A plain string sequence next to the Classes checkbox list, with no attributes; nothing
        /// in this class keeps the two in step.
        /// </summary>
        public IEnumerable<string> SelectedClasses { get; set; }

        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Zakresy przedmiotowe")]
        public CheckboxListViewModel Scopes { get; set; }
        public IEnumerable<string> SelectedScopes { get; set; }
    }
}

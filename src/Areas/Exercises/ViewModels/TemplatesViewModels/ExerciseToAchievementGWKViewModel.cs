/*
 * Carries one row of form data for an MVC view: a hidden identifier, a code, a checkbox held as a
 * SelectListItem, and a percentage kept as text.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels
{
    public class ExerciseToAchievementGWKViewModel
    {
         /// <summary>
         /// Rendered as a hidden field with no visible text, so the ID posts back unchanged.
         /// </summary>
         [HiddenInput(DisplayValue = false)]
         public string ID { get; set; }

        [Display(Name = "Kod")]
        public string Code { get; set; }

        [Display(Name = "Zaznacz")]
        public SelectListItem Checkbox { get; set; }

        [Display(Name = "Procenty")]
        public string Percent { get; set; }
    }
}

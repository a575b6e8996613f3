/*
 * Pairs an AchievementGWK entity, exposed as is in Gwk, with checkbox lists of school classes and
 * subject scopes and the string values picked in each, so one view can show the entity and both
 * groups.
 */
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels
{
    public class AchievementGWKViewModel
    {
        public AchievementGWK Gwk { get; set; }

        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Klasy szkolne")]
        public CheckboxListViewModel Classes { get; set; }
        public IEnumerable<string> SelectedClasses { get; set; }

        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Zakresy przedmiotowe")]
        public CheckboxListViewModel Scopes { get; set; }
        public IEnumerable<string> SelectedScopes { get; set; }
    }
}

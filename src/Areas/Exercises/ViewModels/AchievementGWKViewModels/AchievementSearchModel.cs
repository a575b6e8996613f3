/*
 * Holds the filters of an achievement search: an advanced-search switch, one class and one
 * achievement type chosen from single-choice lists, and any number of scopes from a multi-select.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels
{
    public class AchievementSearchModel
    {
        [Display(Name = "Zaawansowane wyszukiwanie")]
        public Boolean AdvanceAchievementSearch { get; set; }

        [Display(Name = "Klasy")]
        public SelectOneViewModel SchoolClasses { get; set; }

        [Display(Name = "Typy osiągnięć")]
        public SelectOneViewModel AchievementsTypes { get; set; }

        [Display(Name = "Zakresy przedmiotowe")]
        public MultiSelectViewModel Scopes { get; set; }
    }

    /// <summary>
    /// The same filters, narrowed to one student class through StudentClassID.
    /// </summary>
    public class AchievementForClassSearchModel : AchievementSearchModel
    {
        public Guid StudentClassID { get; set; }
    }
}

/*
 * Collects the criteria of an exercise search, bound from a form. Teacher control level, class and
 * primary scope each take one value from a single-choice list. Tags, methods, scopes, paths,
 * intelligence types, modes and achievements each take several values from a multi-select. Three
 * flags narrow the results to exercises that use new technologies, have attachments, or are
 * repeated.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
    public class ExerciseSearchModel
    {
        [Display(Name = "Zaawansowane wyszukiwanie")]
        public Boolean AdvanceSearch { get; set; }

        [Display(Name = "Poziom kontroli nauczyciela ")]
        public SelectOneViewModel ControlLevel { get; set; }

        [Display(Name = "Klasy")]
        public SelectOneViewModel SchoolClasses { get; set; }

        [Display(Name = "Przedmiot wiodący")]
        public SelectOneViewModel PrimaryScope { get; set; }

        [Display(Name = "Tagi")]
        public MultiSelectViewModel Tags { get; set; }

        [Display(Name = "Metody nauczania")]
        public MultiSelectViewModel Methods { get; set; }

        [Display(Name = "Zakresy przedmiotowe")]
        public MultiSelectViewModel Scopes { get; set; }

        [Display(Name = "Ścieżki")]
        public MultiSelectViewModel Paths { get; set; }

        [Display(Name = "Typy inteligencji")]
        public MultiSelectViewModel IntelligenceTypes { get; set; }

        [Display(Name = "Tryby pracy")]
        public MultiSelectViewModel Mods { get; set; }

        [Display(Name = "Osiągnięcia")]
        public MultiSelectViewModel Achievements { get; set; }

        /// <summary>
        /// These booleans stay false when the form sends no value, since bool cannot be null.
        /// </summary>
        [Display(Name = "Zastosowanie nowych technologii")]
        public Boolean Moderntechnology { get; set; }

        [Display(Name = "Zadania z załącznikami")]
        public Boolean IsWithFiles { get; set; }

        [Display(Name = "Zadania powtarzalne")]
        public Boolean Repeated { get; set; }
    }
}

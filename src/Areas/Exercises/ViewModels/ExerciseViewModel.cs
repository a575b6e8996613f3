/*
 * Carries one exercise form: the Exercise entity and, for each of ten classification categories, a
 * list of checkbox options to render next to a string sequence that receives the chosen values,
 * plus an attachments element. Eight categories use the ListOfCheckboxes editor template with
 * CheckboxListViewModel. The two achievement categories use the
 * CheckboxListExerciseToAchievementGWK template with their own list model. The Display names give
 * the Polish field labels.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
    using System;
    using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
    using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
    using ZendaLio.Web.Hopscotch.DataModels;
    using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;

    public class ExerciseViewModel
    {
        #region Properties
        public Guid ID { get; set; }
        public Exercise ExerciseModel { get; set; }
        public bool PartialView { get; set; }
        #endregion

        #region Classes
        /// <summary>
        /// UIHint picks the ListOfCheckboxes editor template for the options, and SelectedClasses
        /// receives the posted choices; each region below repeats this option and selection
        /// pairing.
        /// </summary>
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Klasy szkolne")]
        public CheckboxListViewModel Classes { get; set; }
        public IEnumerable<string> SelectedClasses { get; set; }
        #endregion

        #region Intelligence Types
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Aktywizowane typy inteligencji")]
        public CheckboxListViewModel IntelligenceTypes { get; set; }
        public IEnumerable<string> SelectedIntelligenceTypes { get; set; }
        #endregion

        #region Paths
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Ścieżki")]
        public CheckboxListViewModel Paths { get; set; }
        public IEnumerable<string> SelectedPaths { get; set; }
        #endregion

        #region Methods
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Metody")]
        public CheckboxListViewModel Methods { get; set; }
        public IEnumerable<string> SelectedMethods { get; set; }
        #endregion

        #region Technics
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Techniki")]
        public CheckboxListViewModel Technics { get; set; }
        public IEnumerable<string> SelectedTechnics { get; set; }
        #endregion

        #region Mods
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Tryby pracy")]
        public CheckboxListViewModel Mods { get; set; }
        public IEnumerable<string> SelectedMods { get; set; }
        #endregion

        #region Scopes
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Zakresy przedmiotowe")]
        public CheckboxListViewModel Scopes { get; set; }
        public IEnumerable<string> SelectedScopes { get; set; }
        #endregion

        #region Tags
        [UIHint("ListOfCheckboxes")]
        [Display(Name = "Tagi")]
        public CheckboxListViewModel Tags { get; set; }
        public IEnumerable<string> SelectedTags { get; set; }
        #endregion

        #region Achievements GWK
        /// <summary>
        /// Both achievement regions use a different template and list type, so changes to the
        /// ListOfCheckboxes template do not reach them.
        /// </summary>
        [UIHint("CheckboxListExerciseToAchievementGWK")]
        [Display(Name = "Osiągnięcia GWK")]
        public CheckboxListExerciseToAchievementGWKViewModel AchievementGWKs { get; set; }
        public IEnumerable<string> SelectedAchievementGWKs { get; set; }
        #endregion

        #region Additional Achievements GWK
        /// <summary>
        /// Uses the same template as AchievementGWKs but has its own list and selection, so the two
        /// sets bind independently.
        /// </summary>
        [UIHint("CheckboxListExerciseToAchievementGWK")]
        [Display(Name = "Osiągnięcia nieujęte w podstawie programowej GwK")]
        public CheckboxListExerciseToAchievementGWKViewModel AditionalAchievementGWKs { get; set; }
        public IEnumerable<string> SelectedAditionalAchievementGWKs { get; set; }
        #endregion

        #region Upload Files
        /// <summary>
        /// Attachments have their own element model and no matching selection sequence.
        /// </summary>
        [Display(Name="Załączniki")]
        public UploadElementViewModel UploadFiles { get; set; }
        #endregion
    }

}

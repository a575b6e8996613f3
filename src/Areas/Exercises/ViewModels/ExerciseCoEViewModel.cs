/*
 * Form model for creating or editing an exercise, extending CreateOrEditViewModel with the
 * exercise's own fields. When MVC binds a posted form to it, its attributes drive rendering and
 * validation: Display supplies the Polish labels, UIHint picks the editor template, and Required,
 * MaxLength and Integer give the Polish error messages. Free-text fields hold HTML, single choices
 * use SelectOneViewModel, and multiple choices pair an option list with a Selected… sequence.
 * Attachments go through UploadElementViewModel.
 */
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using DataAnnotationsExtensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
	public class ExerciseCoEViewModel : CreateOrEditViewModel
	{        
		[Display(Name = "Zadanie powtarzalne lub kontynuacja")]
		public bool IsRepeated { get; set; }

		/// <summary>
		/// Because this is a non-nullable int, MVC also treats it as required by default, and a
		/// blank or non-numeric value fails binding. Nothing here makes it depend on IsRepeated,
		/// and a new instance holds 0.
		/// </summary>
		[Integer(ErrorMessage="Tylko cyfry")]
		[Display(Name = "Ile razy ?")]
		public int HowManyRepeat { get; set; }

		/// <summary>
		/// Code is the only text field that must be filled in; 64 characters pass MaxLength, while
		/// 65 fail it.
		/// </summary>
		[Required(ErrorMessage = "to pole jest wymagane")]
		[Display(Name = "Kod")]
		[MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
		public string Code { get; set; }

		/// <summary>
		/// AllowHtml lets request validation accept markup in this posted value, and the HTML hint
		/// renders it with the rich-text template. The same pair repeats on the free-text fields
		/// below, none of which is required, so each may be null.
		/// </summary>
		[Display(Name = "Streszczenie")]
		[AllowHtml]
		[UIHint("HTML")]
		public string Description { get; set; }

		[UIHint("HTML")]
		[Display(Name = "Cele")]
        [AllowHtml]
		public string Goals { get; set; }

        [AllowHtml]
		[Display(Name = "Potrzebne materiały")]
        [UIHint("HTML")]
		public string Materials { get; set; }

		[Display(Name = "Dodatkowe Osiągnięcia")]
        [UIHint("HTML")]
        [AllowHtml]
		public string OptionalAchiwments { get; set; }

        [UIHint("HTML")]
		[Display(Name = "Przebieg")]
        [AllowHtml]
		public string Details { get; set; }

        [UIHint("HTML")]
		[Display(Name = "Możliwe kontynuacje")]
        [AllowHtml]
		public string Continuation { get; set; }

        [UIHint("HTML")]
		[Display(Name = "Warianty")]
        [AllowHtml]
		public string Options { get; set; }

		[Display(Name = "Potencjalne problemy ")]
        [AllowHtml]
		[UIHint("HTML")]
		public string ProblemsAndSolutions { get; set; }

		[Display(Name = "Zastosowanie nowoczesnych technologii ")]
		public bool Moderntechnology { get; set; }
		
		/// <summary>
		/// This is a single choice, so the options and the chosen value travel together in one
		/// SelectOneViewModel, unlike the checkbox lists below.
		/// </summary>
		[Display(Name = "Poziom kontroli nauczyciela ")]
		public SelectOneViewModel SelectedControlLevel { get; set; }

		[Display(Name = "Przedmiot wiodący ")]
		public SelectOneViewModel PrimaryScope { get; set; }

		/// <summary>
		/// The type is nullable, so an empty time field binds to null instead of failing; a value
		/// of 01:30 means ninety minutes.
		/// </summary>
		[Display(Name = "Szacowany czas")]
		public TimeSpan? EstimatedTime { get; set; }	

		/// <summary>
		/// For a multiple choice, the CheckboxListViewModel carries the options for the
		/// ListOfCheckboxes template. The string sequence on the next line stands apart, with no
		/// label or template. This pairing repeats for each list down to Tags.
		/// </summary>
		[Display(Name = "Klasy szkolne")]
		[UIHint("ListOfCheckboxes")]
		public CheckboxListViewModel Classes { get; set; }
		public IEnumerable<string> SelectedClasses { get; set; }

		[Display(Name = "Aktywizowane typy inteligencji")]
		[UIHint("ListOfCheckboxes")]
		public CheckboxListViewModel IntelligenceTypes { get; set; }
		public IEnumerable<string> SelectedIntelligenceTypes { get; set; }

		/// <summary>
		/// These three lists use the template that also shows a description for each option.
		/// </summary>
		[Display(Name = "Ścieżki")]
		[UIHint("CheckBoxListWithDescription")]
		public CheckBoxListWithDescriptionViewModel Paths { get; set; }
		public IEnumerable<string> SelectedPaths { get; set; }

		[Display(Name = "Metody")]
		[UIHint("CheckBoxListWithDescription")]
		public CheckBoxListWithDescriptionViewModel Methods { get; set; }
		public IEnumerable<string> SelectedMethods { get; set; }

		[Display(Name ="Technics")]
		[UIHint("CheckBoxListWithDescription")]
		public CheckBoxListWithDescriptionViewModel Technics { get; set; }
		public IEnumerable<string> SelectedTechnics { get; set; }

		[Display(Name = "Tryby pracy")]
		[UIHint("ListOfCheckboxes")]
		public CheckboxListViewModel Mods { get; set; }
		public IEnumerable<string> SelectedMods { get; set; }

		[Display(Name = "Zakresy przedmiotowe")]
		[UIHint("ListOfCheckboxes")]
		public CheckboxListViewModel Scopes { get; set; }
		public IEnumerable<string> SelectedScopes { get; set; }

		[Display(Name = "Tagi")]
		[UIHint("ListOfCheckboxes")]
		public CheckboxListViewModel Tags { get; set; }
		public IEnumerable<string> SelectedTags { get; set; }

		/// <summary>
		/// GWK achievements pair with a sequence of ExerciseToAchievementGWKViewModel rather than
		/// strings, so each selection is an object. The additional list below reuses the same types
		/// under a different template.
		/// </summary>
		[Display(Name = "Osiągnięcia GWK")]
		[UIHint("CheckboxListExerciseToAchievementGWK")]
		public CheckboxListExerciseToAchievementGWKViewModel AchievementGWKs { get; set; }
		public IEnumerable<ExerciseToAchievementGWKViewModel> SelectedAchievementGWKs { get; set; }

		[Display(Name ="Osiągnięcia nieujęte w podstawie programowej GwK")]
		[UIHint("AdditionalExerciseToAchivements")]
		public CheckboxListExerciseToAchievementGWKViewModel AditionalAchievementGWKs { get; set; }
		public IEnumerable<ExerciseToAchievementGWKViewModel> SelectedAditionalAchievementGWKs { get; set; }

		/// <summary>
		/// Attachments: one new file input plus the list of files already attached.
		/// </summary>
		[Display(Name = "Załączniki")]
		public UploadElementViewModel UploadFiles { get; set; }
	}
}

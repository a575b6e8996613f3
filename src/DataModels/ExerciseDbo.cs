/*
 * Declares the exercise fields as plain auto-properties whose attributes drive ASP.NET MVC
 * binding, validation and scaffolded views. Required and MaxLength reject a missing value or more
 * than 64 characters with the given messages. Display supplies labels, UIHint("HTML") selects the
 * HTML editor template, and AllowHtml lets those fields accept markup that request validation
 * would otherwise stop. ExerciseJson and ExercisePrint derive from this class, so every attribute
 * here also applies to them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ExerciseDbo
    {
        /// <summary>
        /// HiddenInput with DisplayValue false renders the key as a hidden field with no visible
        /// text, so it is posted back with the form without being shown.
        /// </summary>
        [HiddenInput(DisplayValue = false)]
        public Guid ExercisesID
        {
            get;
            set;
        }

        /// <summary>
        /// Both checks run during model validation: null, empty or whitespace-only text fails
        /// Required, and a 65-character code fails MaxLength while 64 passes.
        /// </summary>
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Required( ErrorMessage="to pole jest wymagane")]
        [Display(Name="Kod")]
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Validated like Code; the blank line before Required does not change which attributes
        /// apply.
        /// </summary>
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]

        [Required(ErrorMessage = "to pole jest wymagane")]
        public string Name
        {
            get;
            set;
        }
        [Display(Name = "Zadanie powtarzalne lub kontynuacja")]
        public bool IsRepeated
        {
            get;
            set;
        }

        /// <summary>
        /// A TimeSpan cannot be null, so an instance that never had this set holds TimeSpan.Zero.
        /// </summary>
        [Display(Name = "Czas trwania zadania")]
        public TimeSpan EstimatedTime
        {
            get;
            set;
        }
        /// <summary>
        /// AllowHtml exempts only the property it marks from request validation; this and the
        /// following HTML fields keep the posted markup in the string.
        /// </summary>
        [UIHint("HTML")]
        [Display(Name = "Streszczenie")]
        [System.Web.Mvc.AllowHtml]
        public string Description
        {
            get;
            set;
        }
        [UIHint("HTML")]
        [System.Web.Mvc.AllowHtml]        
        [Display(Name = "Cele")]
        public string Goals
        {
            get;
            set;
        }
        [UIHint("HTML")]
        [System.Web.Mvc.AllowHtml]        
        [Display(Name = "Potrzebne materiały")]
        public string Materials
        {
            get;
            set;
        }

        [Display(Name = "Dodatkowe osiągnięcia")]
        [System.Web.Mvc.AllowHtml]        
        [UIHint("HTML")]
        public string OptionalAchiwments
        {
            get;
            set;
        }

        [Display(Name = "Przebieg")]
        [UIHint("HTML")]
        [System.Web.Mvc.AllowHtml]        
        public string Details
        {
            get;
            set;
        }
        [UIHint("HTML")]
        [Display(Name = "Możliwe kontynuacje")]
        [System.Web.Mvc.AllowHtml]        
        public string Continuation
        {
            get;
            set;
        }

        [UIHint("HTML")]
        [System.Web.Mvc.AllowHtml]
        [Display(Name = "Warianty")]        
        public string Options
        {
            get;
            set;
        }

        [System.Web.Mvc.AllowHtml]
        [UIHint("HTML")]
        [Display(Name = "Potencjalne problemy")]        
        public string ProblemsAndSolutions
        {
            get;
            set;
        }

        [Display(Name = "Zastosowanie nowoczesnych technologii")]
        public bool Moderntechnology
        {
            get;
            set;
        }
        [Display(Name = "Poziom kontroli nauczyciela")]
        public ControlLevel ControlLevel
        {
            get;
            set;
        }
        [Display(Name = "Przedmiot wiodący")]
        public Scope PrimalScope
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, unlike UpdateDate, so a missing creation date binds as null instead of
        /// DateTime.MinValue.
        /// </summary>
        [Display(Name = "Data utworzenia")]
        [ScaffoldColumn(false)]
        [ReadOnly(true)]
        public DateTime? CreateDate
        {
            get;
            set;
        }
        [Display(Name = "Kto utworzył")]
        [ReadOnly(true)]
        [ScaffoldColumn(false)]
        public Guid? CreatedBy
        {
            get;
            set;
        }

        [Display(Name = "Data edycji")]
        [ReadOnly(true)]
        [ScaffoldColumn(false)]
        public DateTime UpdateDate
        {
            get;
            set;
        }

        [Display(Name = "Kto edytował")]
        [ReadOnly(true)]
        [ScaffoldColumn(false)]
        public Guid UpdatedBy
        {
            get;
            set;
        }
        /// <summary>
        /// ScaffoldColumn(false) keeps the flag out of scaffolded views, so those forms neither
        /// show nor edit it.
        /// </summary>
        [ScaffoldColumn(false)]
        public bool DelFlg
        {
            get;
            set;
        }
        /// <summary>
        /// Informacyjna zmienna informująca jak wiele razy scenariusz został wykorzystany przez nauczyciela/śkę podczas lekcji
        /// </summary>
        public int? NumberOfRepetitions
        {
            get;
            set;
        }
    }
}

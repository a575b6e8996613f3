using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class SchoolClassDbo
    {
        /// <summary>
        /// The key is read-only and not shown, so a post keeps it only through the hidden field.
        /// </summary>
        [ReadOnly(true)]
        [HiddenInput(DisplayValue = false)]
        public Guid ClassID { get; set; }

		/// <summary>
		/// Required, at most 64 characters.
		/// </summary>
		[Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Required(ErrorMessage = "to pole jest wymagane")]
        public string Name { get; set; }

        /// <summary>
        /// The audit fields are left out of scaffolded editors and are only shown read-only.
        /// </summary>
        [HiddenInput(DisplayValue = true)]
        [ScaffoldColumn(false)]
        [Display(Name = "Data utworzenia")]
        public DateTime CreateDate { get; set; }

        [ScaffoldColumn(false)]
		[Display(Name = "Kto utworzył")]
        [HiddenInput(DisplayValue = true)]
        public Guid CreatedBy { get; set; }

        [ScaffoldColumn(false)]
        [HiddenInput(DisplayValue = true)]
		[Display(Name = "Data edycji")]
        public DateTime UpdateDate { get; set; }

        [Display(Name = "Kto edytował")]
        [HiddenInput(DisplayValue = true)]
        [ScaffoldColumn(false)]
        public Guid UpdatedBy { get; set; }

        /// <summary>
        /// Hidden and left out of scaffolding, so forms never edit DelFlg directly.
        /// </summary>
        [ScaffoldColumn(false)]
        [HiddenInput(DisplayValue = false)]
        public Boolean DelFlg { get; set; }
    }
}

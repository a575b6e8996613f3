/*
 * Holds the display and validation attributes that Tag borrows through MetadataType, matched by
 * property name, including the required 64-character limit on Name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class TagDbo 
    {
        /// <summary>
        /// ReadOnly with HiddenInput keeps the key in a hidden form field, so it is posted back
        /// with the form without being displayed.
        /// </summary>
        [ReadOnly(true), HiddenInput(DisplayValue = false)]
        public Guid TagID { get; set; }

        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki"), Display(Name = "Nazwa"), Required(ErrorMessage = "to pole jest wymagane")]
        public String Name { get; set; }

        [Display(Name = "Data utworzenia"), ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }

        [ScaffoldColumn(false), Display(Name = "Kto utworzył")]
        public Guid CreatedBy { get; set; }

        [Display(Name = "Data edycji"), ScaffoldColumn(false)]
        public DateTime UpdateDate { get; set; }

        [ScaffoldColumn(false), Display(Name = "Kto edytował")]
        public Guid UpdatedBy { get; set; }

        [ScaffoldColumn(false)]
        public Boolean DelFlg { get; set; }
    }
}

/*
 * Gives StudentClass its display names and validation rules: the entity's MetadataType attribute
 * points here, so MVC reads these annotations for the matching entity properties.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class StudentClassDbo
    {
        /// <summary>
        /// Rendered as a hidden input with no visible text, so the key posts back on edit without
        /// being shown.
        /// </summary>
        [ReadOnly(true)]
        [HiddenInput(DisplayValue = false)]
        public Guid StudentClassID { get; set; }

        /// <summary>
        /// Required rejects null or empty names; MaxLength rejects anything over 64, so a
        /// 65-character name fails.
        /// </summary>
        [Display(Name = "Nazwa")]
        [Required(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public String Name { get; set; }

        /// <summary>
        /// ScaffoldColumn(false) keeps this and the other audit fields out of scaffolded views.
        /// </summary>
        [Display(Name = "Data utworzenia")]
        [ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }

        [Display(Name = "Kto utworzył")]
        [ScaffoldColumn(false)]
        public Guid CreatedBy { get; set; }

        [Display(Name = "Data edycji")]
        [ScaffoldColumn(false)]
        public DateTime UpdateDate { get; set; }

        [Display(Name = "Kto edytował")]
        [ScaffoldColumn(false)]
        public Guid UpdatedBy { get; set; }

        [ScaffoldColumn(false)]
        public Boolean DelFlg { get; set; }
    }
}

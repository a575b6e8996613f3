/*
 * Holds the attributes that Mode applies through its MetadataType attribute: a hidden read-only
 * key, a required name of at most 64 characters, and audit and deletion columns kept out of
 * scaffolded forms.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ModeDbo
    {
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid ModeID { get; set; }
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Required(ErrorMessage="to pole jest wymagane")]
        public string Name { get; set; }
        [Display(Name="Data utworzenia")]
        [ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }
        [Display(Name = "Kto utworzył")]
        [ScaffoldColumn(false)]
        public Guid CreatedBy { get; set; }
        [Display(Name = "Data edycji")]
        [ScaffoldColumn(false)]
        public DateTime UpdateDate { get; set; }
        /// <summary>
        /// Named UpdateBy to match Mode's property, since the attributes reach the entity only
        /// through a matching name.
        /// </summary>
        [Display(Name = "Kto edytował")]
        [ScaffoldColumn(false)]
        public Guid UpdateBy { get; set; }
        [ScaffoldColumn(false)]
        public bool DelFlg { get; set; }
    }
}

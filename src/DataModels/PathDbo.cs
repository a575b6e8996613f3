/*
 * Supplies the validation and display attributes for Path, which names this class in its
 * MetadataType attribute; they are matched to Path's properties by name, so each property here
 * must keep the entity's spelling, UpdatedBy rather than ModeDbo's UpdateBy.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class PathDbo
    {
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid PathID { get; set; }
        /// <summary>
        /// Required and the 64-character limit apply only in model validation, because Path itself
        /// accepts a null name.
        /// </summary>
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Required(ErrorMessage = "to pole jest wymagane")]
        public string Name { get; set; }
        [Display(Name = "Opis")]
        [UIHint("HTML")]
        [AllowHtml]
        public string Description { get; set; }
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
        public bool DelFlg { get; set; }
    }
}

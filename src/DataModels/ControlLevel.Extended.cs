/*
 * Attaches validation and display metadata to the ControlLevel entity through MetadataType.
 * ControlLevelDbo's properties match the entity's by name, so their MVC attributes apply when
 * ControlLevel is bound, validated or scaffolded.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    [MetadataType( typeof( ControlLevelDbo ) )]
    public partial class ControlLevel
    {
        //Empty
    }

    public class ControlLevelDbo
    {
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid ControlLevelID { get; set; }
        
        /// <summary>
        /// Model validation rejects a missing Name or one longer than 64 characters.
        /// </summary>
        [RequiredAttribute(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Nazwa")]
        [MaxLength( 64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string Name { get; set; }
        
        /// <summary>
        /// AllowHtml lets markup through request validation, and UIHint selects the HTML editor
        /// template.
        /// </summary>
        [AllowHtml()]
        [Display(Name = "Opis")]
        [UIHint("HTML")]
        public string Description { get; set; }
        
        /// <summary>
        /// ScaffoldColumn(false) keeps the audit and deletion-flag fields off generated forms.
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
        public bool DelFlg { get; set; }
    }
}

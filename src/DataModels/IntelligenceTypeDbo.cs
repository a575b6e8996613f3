/*
 * Acts as the metadata class named by IntelligenceType's MetadataType attribute. The data
 * annotations on each property here are applied to the entity property of the same name, so these
 * auto-properties hold no entity data themselves and only their attributes matter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class IntelligenceTypeDbo
    {
        #region Properties
        /// <summary>
        /// Marked read-only and rendered as a hidden input, so the key travels with the form
        /// without being displayed.
        /// </summary>
        [ReadOnly(true)]
        [HiddenInput(DisplayValue = false)]
        public Guid IntelligenceTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Requires a non-empty name of at most 64 characters when a model carrying these
        /// annotations is validated.
        /// </summary>
        [Required(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Display(Name = "Nazwa")]
        public String Name
        {
            get;
            set;
        }

        [Display(Name = "Opis")]
        public String Description
        {
            get;
            set;
        }

        [ScaffoldColumn(false)]
        [Display(Name = "Data utworzenia")]
        public DateTime CreateDate
        {
            get;
            set;
        }
        [Display(Name = "Kto utworzył")]
        [ScaffoldColumn(false)]
        public Guid CreatedBy
        {
            get;
            set;
        }

        [ScaffoldColumn(false)]
        [Display(Name = "Data edycji")]
        public DateTime UpdateDate
        {
            get;
            set;
        }
        [ScaffoldColumn(false)]
        [Display(Name = "Kto edytował")]
        public Guid UpdatedBy
        {
            get;
            set;
        }
        [ScaffoldColumn(false)]
        public bool DelFlg
        {
            get;
            set;
        }
        #endregion
    }
}

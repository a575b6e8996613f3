/*
 * Holds only attributes for Scope. MetadataType on Scope points here, so MVC reads labels,
 * scaffolding visibility and validation from these properties, matched to Scope's properties by
 * name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ScopeDbo 
    {
        [ReadOnly(true), HiddenInput(DisplayValue = false)]
        public Guid ScopeID { get; set; }

        /// <summary>
        /// Name is the only property here with validation rules: it is required and may have at
        /// most 64 characters.
        /// </summary>
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki"), Required(ErrorMessage = "to pole jest wymagane"), Display(Name = "Nazwa")]
        public String Name { get; set; }

        [Display(Name = "Data utworzenia"), ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }

        [ScaffoldColumn(false), Display(Name = "Kto utworzył")]
        public Guid CreateBy { get; set; }

        [Display(Name = "Data edycji"), ScaffoldColumn(false)]
        public DateTime UpdateDate { get; set; }

        [Display(Name = "Kto edytował"), ScaffoldColumn(false)]
        public Guid UpdatedBy { get; set; }

        [ScaffoldColumn(false)]
        public Boolean DelFlg { get; set; }
    }
}

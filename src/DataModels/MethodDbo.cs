/*
 * Declares a Method record's fields with MVC attributes: the key is a hidden read-only input, the
 * name is required and limited to 64 characters, the description is edited as HTML, and the audit
 * fields and deletion flag are kept out of scaffolded views.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class MethodDbo
    {
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid MethodID { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        [Display(Name = "Nazwa")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string Name { get; set; }

        [Display(Name = "Czy jest innowacyjna?")]
        public bool IsInnovative { get; set; }

        [UIHint("HTML")]
        [Display(Name = "Opis")]
        [AllowHtml]
        public string Description { get; set; }

        [Display(Name="Data utworzenia")]
        [ScaffoldColumn(false)]
        public System.DateTime CreateDate { get; set; }
        [Display(Name = "Kto utworzył")]
        [ScaffoldColumn(false)]
        public System.Guid CreatedBy { get; set; }
        [Display(Name = "Data edycji")]
        [ScaffoldColumn(false)]
        public System.DateTime UpdateDate { get; set; }
        [Display(Name = "Kto edytował")]
        [ScaffoldColumn(false)]
        public System.Guid UpdatedBy { get; set; }
        [ScaffoldColumn(false)]
        public bool DelFlg { get; set; }
    }
}

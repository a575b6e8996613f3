/*
 * Holds display, editing and validation attributes for Comment, which names this class in its
 * MetadataType attribute, so MVC applies them to the Comment properties of the same names.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    using System.Web.Mvc;

    public class CommentDbo
    {
        /// <summary>
        /// The key travels as a hidden field, so it posts back without being shown.
        /// </summary>
        [HiddenInput(DisplayValue = false)]
        public Guid CommentID { get; set; }

        [Display(Name="Text komentarza")]
        [DataType(DataType.MultilineText)]
        [Required(ErrorMessage = "to pole jest wymagane")]
        public string Text { get; set; }

        [Display(Name = "Data utworzenia")]
        public DateTime CreateDate { get; set; }
       
        [Display(Name = "Kto utworzył")]
        public Guid CreatedBy { get; set; }

        [Display(Name = "Data edycji")]
        public DateTime UpdateDate { get; set; }
       
        [Display(Name = "Kto edytował")]
        public Guid UpdatedBy { get; set; }
    }
}

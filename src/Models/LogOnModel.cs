using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Web.Mvc;
using DataAnnotationsExtensions;

namespace ZendaLio.Web.Hopscotch.Models
{
    #region Models

    /// <summary>
    /// Both credentials are required.
    /// </summary>
    public class LogOnModel
    {
        [Required(ErrorMessage = "Użytkownik jest wymagany")]
        [Display(Name = "Nazwa dla użytkownika")]
        public string UserName { get; set; }

        [Required(ErrorMessage = "Hasło jest wymagane")]
        [Display(Name = "Hasło")]
        [DataType(DataType.Password)]
        public string Password { get; set; }

        /// <summary>
        /// Binds false when the form leaves it out.
        /// </summary>
        [Display(Name = "Pamiętaj mnie")]
        public bool RememberMe { get; set; }
    }
    #endregion
}

using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Web.Mvc;
using DataAnnotationsExtensions;

namespace ZendaLio.Web.Hopscotch.Models
{
    #region Models

    public class RegisterModel
    {
        [Display(Name = "Nazwa dla użytkownika")]
        [Required(ErrorMessage = "Użytkownik jest wymagany")]
        public string RegisterUserName { get; set; }

        [DataType(DataType.EmailAddress)]
        [Email(ErrorMessage = "Podany adres email jest nie poprawny")]
        [Display(Name = "Adres e-mail")]
        public string RegisterEmail { get; set; }

        /// <summary>
        /// Length must be 6–100; the message renders as "Hasło musi mieć przynajmniej 6 znakow."
        /// </summary>
        [Required(ErrorMessage = "Hasło jest wymagane")]
        [Display(Name = "Hasło")]
        [DataType(DataType.Password)]
        [StringLength(100, ErrorMessage = "{0} musi mieć przynajmniej {2} znakow.", MinimumLength = 6)]
        public string RegisterPassword { get; set; }

        /// <summary>
        /// Compared by property name with RegisterPassword, so a rename must update this string.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Potwierdź hasło")]
        [System.ComponentModel.DataAnnotations.Compare("RegisterPassword", ErrorMessage = "Stare i nowe hasło nie są takie same")]
        public string ConfirmPassword { get; set; }
    }

    #endregion
}

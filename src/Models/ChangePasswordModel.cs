using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Web.Mvc;
using DataAnnotationsExtensions;

namespace ZendaLio.Web.Hopscotch.Models
{
    #region Models

    public class ChangePasswordModel
    {
        [Display(Name = "Nazwa dla użytkownika")]
        public string UserName { get; set; }
        [Email(ErrorMessage = "Podany adres email jest nie poprawny")]
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Adres e-mail")]
        public string Email { get; set; }

        [Display(Name = "Stare hasło")]
        [DataType(DataType.Password)]
        public string OldPassword { get; set; }

        /// <summary>
        /// StringLength ignores null; for other values {0} is the display name and {2} is
        /// MinimumLength, giving "Nowe hasło musi mieć przynajmniej 6 znakow."
        /// </summary>
        [Display(Name = "Nowe hasło")]
        [DataType(DataType.Password)]
        [StringLength(100, ErrorMessage = "{0} musi mieć przynajmniej {2} znakow.", MinimumLength = 6)]
        public string NewPassword { get; set; }

        /// <summary>
        /// Validates against NewPassword by name, so renaming that property also means changing
        /// this string.
        /// </summary>
        [Display(Name = "Potwierdź hasło")]
        [DataType(DataType.Password)]
        [System.ComponentModel.DataAnnotations.Compare("NewPassword", ErrorMessage = "Stare i nowe hasło nie są takie same")]
        public string ConfirmPassword { get; set; }
    }
    #endregion
}

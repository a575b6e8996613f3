/*
 * Maps a MembershipCreateStatus from user registration to a Polish-language message for display.
 * Each listed failure status gets its own text. Every other value, Success included, falls through
 * to a generic "unidentified error" message, so callers should only pass failure statuses.
 */
using System.Web.Security;

namespace ZendaLio.Web.Hopscotch.Helpers.Error
{
    public class Errors
    {
        public static string RegisterUserErrors(MembershipCreateStatus createStatus)
        {
            switch (createStatus)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return "Użytkownik o podanej nazwie już istnieje. Proszę wprowadzić inną nazwe użytkownika.";

                case MembershipCreateStatus.DuplicateEmail:
                    return "Użytkownik o podanym adresie e-mail już istnieje. Proszę wprowadzić inny adres e-mail";

                case MembershipCreateStatus.InvalidPassword:
                    return "Wprowadzone hasło jest nie poprawne. Proszę wprowadzenie poprawnego hasła.";

                case MembershipCreateStatus.InvalidEmail:
                    return "Wprowadzony adres e-mail jest nie poprawne. Proszę wprowadzić poprawny adres e-mail.";

                case MembershipCreateStatus.InvalidAnswer:
                    return "Pytanie do odzyskiwania hasła jest nie porpawne. Proszę wprowadzić poprawne pytanie.";

                case MembershipCreateStatus.InvalidQuestion:
                    return "Odpowiedź na pytanie jest nie poprawne. Proszę wprowadzić poprawną odpowiedź.";

                case MembershipCreateStatus.InvalidUserName:
                    return "Nazwa użytkownika jest nie porawna. Proszę wprowadzić poprawną nazwę uzytkownika.";

                // Provider errors and rejected users both tell the user to retry and, if the
                // problem persists, to contact the administrator.
                case MembershipCreateStatus.ProviderError:
                    return "Wystąpił błąd podczas logowania. Proszę sprawdzic dane i spróbować jeszcze raz. Jeżeli problem będzie sie powtarzał to proszę skontaktować sie z administratorem systemu.";

                case MembershipCreateStatus.UserRejected:
                    return "Utworzenie nowego konta było niemożliwe. Proszę sprawdzic dane i spróbować jeszcze raz. Jeżeli problem będzie sie powtarzał to proszę skontaktować sie z administratorem systemu.";

                // The default branch covers the statuses not listed above, such as the
                // provider-key statuses.
                default:
                    return "Niezidentyfikowany błąd. Proszę sprawdzic dane i spróbować jeszcze raz. Jeżeli problem będzie sie powtarzał to proszę skontaktować sie z administratorem systemu.";
            }
        }
    }
}

/*
 * Handles sign-in, sign-out, registration and password change through the ASP.NET Membership,
 * Roles and FormsAuthentication APIs. When a step fails, it redisplays the posted model with a
 * model-state error. The injected repository is read only to find the teacher record for the
 * signed-in user, and the GET pages that find one put a TeacherMenu built by TeachersController
 * into ViewData. A successful logon goes to a checked local return URL or, failing that, to a page
 * chosen by role.
 */
namespace ZendaLio.Web.Hopscotch.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Security;
    using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
    using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
    using ZendaLio.Web.Hopscotch.DataModels;
    using ZendaLio.Web.Hopscotch.Models;
    using ZendaLio.Web.Hopscotch.Repositories.Interfaces;

    public class AccountController : Controller
    {
        /// <summary>
        /// Set once by the constructor and read only by getTeacher.
        /// </summary>
        private readonly IRepository _repository;

        public AccountController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// A signed-in user with a teacher record gets a menu built for TeacherMenuType.Schedules
        /// under the TeacherMenu key; anyone else gets the view without it.
        /// </summary>
        public ActionResult Index()
        {
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController
                    .SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules); 
            }
            return View();
        }

        public ActionResult LogOn()
        {
            return View();
        }

        [HttpPost]
        public ActionResult LogOn(LogOnModel model, string returnUrl)
        {
            if (ModelState.IsValid)
            {
                // A failed check gives one message whether the name or the password was wrong.
                if (Membership.ValidateUser(model.UserName, model.Password))
                {
                    // The cookie is persistent only when RememberMe is set.
                    FormsAuthentication.SetAuthCookie(model.UserName, model.RememberMe);
                    // Because of short-circuit order, the length and prefix tests run only after
                    // IsLocalUrl accepts the value. Together they turn away forms such as //host
                    // or /\host and the bare root, so "/Exercises" redirects while "/" falls
                    // through to the role-based choice.
                    if (Url.IsLocalUrl(returnUrl) && returnUrl.Length > 1 && returnUrl.StartsWith("/")
                        && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\"))
                    {
                        return Redirect(returnUrl);
                    }
                    else
                    {
                        // Members of the Admins role land on the Manager index in the Exercises
                        // area; every other user goes to the Home index.
                        return Roles.IsUserInRole(model.UserName, "Admins") ? 
                            RedirectToAction("Index", "Manager", new { area = "Exercises" }) :
                            RedirectToAction("Index", "Home");
                    }
                }
                else
                {
                    ModelState.AddModelError("", "Wprowadzony login bądź hasło jest nie poprawny.");
                }
            }
            return View(model);
        }

        /// <summary>
        /// Clears the forms authentication ticket, then sends the caller to the Home index.
        /// </summary>
        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();

            return RedirectToAction("Index", "Home");
        }

        public ActionResult Register()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Register(RegisterModel model)
        {
            if (ModelState.IsValid)
            {
                MembershipCreateStatus createStatus;
                // The user name doubles as the e-mail address, no password question or answer is
                // set, and the account is created already approved.
                Membership.CreateUser(model.RegisterUserName, model.RegisterPassword, model.RegisterUserName, null, null, true, null, out createStatus);

                if (createStatus == MembershipCreateStatus.Success)
                {
                    // No auth cookie is set here, so the new user still has to log on.
                    return RedirectToAction("Index", "Home");
                }
                else
                {
                    // Any status other than Success becomes a Polish message through
                    // ErrorCodeToString.
                    ModelState.AddModelError("", ErrorCodeToString(createStatus));
                }
            }

            return View(model);
        }

        [Authorize]
        public ActionResult ChangePassword()
        {
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController
                    .SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }
            return View();
        }

        [Authorize]
        [HttpPost]
        public ActionResult ChangePassword(ChangePasswordModel model)
        {
            if (ModelState.IsValid)
            {
                bool changePasswordSucceeded;
                try
                {
                    // Passing true updates the user's last-activity time as the user is read.
                    var currentUser = Membership.GetUser(User.Identity.Name, true);
                    // ChangePassword will throw an exception rather
                    // than return false in certain failure scenarios.
                    changePasswordSucceeded = currentUser.ChangePassword(model.OldPassword, model.NewPassword);
                }
                catch (Exception)
                {
                    // Every exception, whatever its cause, counts as an ordinary failed change and
                    // gets the same message as a false result.
                    changePasswordSucceeded = false;
                }

                if (changePasswordSucceeded)
                {
                    return RedirectToAction("ChangePasswordSuccess");
                }
                else
                {
                    ModelState.AddModelError("", "Stare hasło jest błędne bądź nowe jest niepoprawne.");
                }
            }

            // If we got this far, something failed, redisplay form
            return View(model);
        }

        /// <summary>
        /// Not marked Authorize; for an anonymous caller getTeacher finds no user and the menu is
        /// skipped.
        /// </summary>
        public ActionResult ChangePasswordSuccess()
        {
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController
                    .SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }
            return View();
        }

        /// <summary>
        /// Returns the non-deleted teacher whose UserID equals the provider key of the current
        /// Membership user, or null when GetUser gives no user.
        /// </summary>
        private Teachers getTeacher()
        {
            var user = Membership.GetUser();

            if (user == null) return null;

            // The cast requires ProviderUserKey to be a Guid.
            var teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null) return null;

            return teacher;
        }

        #region Status Codes
        /// <summary>
        /// Maps each creation failure status to a Polish message for the form; any status not
        /// listed, including Success, falls to the generic default.
        /// </summary>
        private static string ErrorCodeToString(MembershipCreateStatus createStatus)
        {
            // See http://msdn.microsoft.com/en-us/library/system.web.security.membershipcreatestatus.aspx for
            // a full list of status codes.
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
                    return "Odpowiedź na pytanie jest nie poprawne. Proszę wprowadzić poprawną odpowiedź.";

                case MembershipCreateStatus.InvalidQuestion:
                    return "Pytanie do odzyskiwania hasła jest nie porpawne. Proszę wprowadzić poprawne pytanie.";

                case MembershipCreateStatus.InvalidUserName:
                    return "Nazwa użytkownika jest nie porawna. Proszę wprowadzić poprawną nazwę uzytkownika.";

                case MembershipCreateStatus.ProviderError:
                    return "Wystąpił błąd podczas logowania. Proszę sprawdzic dane i spróbować jeszcze raz. Jeżeli problem będzie sie powtarzał to proszę skontaktować sie z administratorem systemu.";

                case MembershipCreateStatus.UserRejected:
                    return "Utworzenie nowego konta było niemożliwe. Proszę sprawdzic dane i spróbować jeszcze raz. Jeżeli problem będzie sie powtarzał to proszę skontaktować sie z administratorem systemu.";

                default:
                    return "Niezidentyfikowany błąd. Proszę sprawdzic dane i spróbować jeszcze raz. Jeżeli problem będzie sie powtarzał to proszę skontaktować sie z administratorem systemu.";
            }
        }
        #endregion
    }
}

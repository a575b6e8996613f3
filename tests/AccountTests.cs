/*
 * Runs the account and menu controllers against the membership and role providers and a live
 * repository. Each test builds a controller through Account or Menu, calls an action directly and
 * checks what it returns: route values, view names, models, ModelState errors and, for log-on, the
 * forms cookie. The Polish error texts are compared verbatim. xUnit runs the constructor before
 * every test, so each test gets its own Admins user. Names are made unique from Guid fragments, so
 * repeated runs never find an account already taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.Controllers;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Models;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Sign in and out, register, change password, the account page and the menus, through
    /// AccountController and MenuController with the membership and role providers.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// Per test, because xUnit creates a new instance of the class for every test.
        /// </summary>
        private readonly string admin;

        public AccountTests()
        {
            admin = Web.CreateUser("Admins").UserName;
        }

        [Fact]
        public void LogOn_SendsAdminsToTheExercises_OthersHome_AndAWrongPasswordBackToTheForm()
        {
            string user = Web.CreateUser().UserName;

            // The cast to RedirectToRouteResult is itself a check: a log-on that fails returns a
            // ViewResult, and the cast then fails the test.
            var adminLogOn = (RedirectToRouteResult)Account(null).LogOn(new LogOnModel { UserName = admin, Password = "secret1" }, null);
            Assert.Equal(new object[] { "Exercises", "Manager", "Index" }, new[] { adminLogOn.RouteValues["area"], adminLogOn.RouteValues["controller"], adminLogOn.RouteValues["action"] });
            // Reading the cookie by FormsAuthentication.FormsCookieName shows that sign-in wrote a
            // forms ticket to the current response, not only that it redirected.
            Assert.NotNull(HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName].Value);

            // The created users are signed in with secret1, so the test relies on Web.CreateUser
            // giving that password.
            var userLogOn = (RedirectToRouteResult)Account(null).LogOn(new LogOnModel { UserName = user, Password = "secret1" }, null);
            Assert.Equal(new object[] { "Home", "Index" }, new[] { userLogOn.RouteValues["controller"], userLogOn.RouteValues["action"] });

            // A fresh controller per attempt, so its ModelState holds only this attempt's error
            // and Single() can find exactly one.
            var wrong = Account(null);
            var form = (ViewResult)wrong.LogOn(new LogOnModel { UserName = user, Password = "secret2" }, null);
            // The key "" holds errors that belong to the whole model, not to one field.
            Assert.Equal("Wprowadzony login bądź hasło jest nie poprawny.", wrong.ModelState[""].Errors.Single().ErrorMessage);
            // The form comes back with the typed user name still filled in.
            Assert.Equal(user, ((LogOnModel)form.Model).UserName);

            var logOff = (RedirectToRouteResult)Account(user).LogOff();
            Assert.Equal("Home", logOff.RouteValues["controller"]);
        }

        [Fact]
        public void Register_MakesAnAccountWithoutARole_AndRefusesATakenName()
        {
            // The name is "r" plus 10 hex digits (11 characters), so Register never meets an
            // existing account on a first attempt.
            var model = new RegisterModel { RegisterUserName = "r" + Guid.NewGuid().ToString("N").Substring(0, 10), RegisterPassword = "secret1", ConfirmPassword = "secret1" };

            Assert.IsType<RedirectToRouteResult>(Account(null).Register(model));
            Assert.True(Membership.ValidateUser(model.RegisterUserName, "secret1"));
            // Registration alone gives the new account no role.
            Assert.Empty(Roles.GetRolesForUser(model.RegisterUserName));

            // The same model on a new controller, so the second Register meets the name that the
            // first one took.
            var again = Account(null);
            Assert.IsType<ViewResult>(again.Register(model));
            // StartsWith lets the message carry more text after this sentence.
            Assert.StartsWith("Użytkownik o podanej nazwie już istnieje.", again.ModelState[""].Errors.Single().ErrorMessage);
        }

        [Fact]
        public void ChangePassword_RefusesAWrongOldPassword_AndChangesItWithTheRightOne()
        {
            string user = Web.CreateUser().UserName;

            var wrong = Account(user);
            // The old password secret9 is wrong for a user made with secret1. The action must
            // return the form with one model-level error.
            Assert.IsType<ViewResult>(wrong.ChangePassword(new ChangePasswordModel { OldPassword = "secret9", NewPassword = "secret2", ConfirmPassword = "secret2" }));
            Assert.Equal("Stare hasło jest błędne bądź nowe jest niepoprawne.", wrong.ModelState[""].Errors.Single().ErrorMessage);

            // The right old password is secret1, and the action is expected to redirect to
            // ChangePasswordSuccess.
            var right = (RedirectToRouteResult)Account(user).ChangePassword(new ChangePasswordModel { OldPassword = "secret1", NewPassword = "secret2", ConfirmPassword = "secret2" });
            Assert.Equal("ChangePasswordSuccess", right.RouteValues["action"]);
            // Both checks are needed: the new password works and the old one no longer does.
            Assert.False(Membership.ValidateUser(user, "secret1"));
            Assert.True(Membership.ValidateUser(user, "secret2"));
        }

        [Fact]
        public void AdminMenu_ListsTheAdminPages_WithTheCurrentOneSelected()
        {
            // The parent page is Manager/Index with no id, as the layout of the exercise list
            // would pass it.
            var menu = (PartialViewResult)Menu(admin, "Manager", "Index", null).Index();

            Assert.Equal("_Index", menu.ViewName);
            var items = (List<MenuItemModel>)menu.Model;
            // The headers are compared in order, not merely by membership.
            Assert.Equal(new[] { "Manager zadań", "Manager osiągnięć", "Statystyki", "Szkoła" }, items.Where(x => x.IsHeader).Select(x => x.Name));
            // Single throws unless exactly one item is selected, so this also rules out a second
            // highlighted entry.
            Assert.Equal("Lista zadań", items.Single(x => x.Selected).Name);
        }

        [Fact]
        public void TeacherMenu_HasTheTeachersClasses_AndOnlyATeacherGetsIt()
        {
            var repository = Database.NewRepository();
            // The admin's ProviderUserKey is a Guid, recorded as the creator of the new classes.
            Guid creator = (Guid)Membership.GetUser(admin).ProviderUserKey;
            // The class names include the admin's name, so this test's class can be recognised
            // among other classes in the database.
            var schoolClass = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), "Klasa " + admin, DateTime.Now, creator, false));
            var studentClass = repository.Create(StudentClass.CreateStudentClass(Guid.NewGuid(), "1" + admin, DateTime.Now, creator, false, schoolClass.ClassID));
            repository.SaveChanges();
            string teacher = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Creating the teacher through TeachersController also registers the teacher's account
            // and links the one selected student class. A redirect means it succeeded.
            var create = new TeachersController(Database.NewRepository()).As(admin).Create(new TeacherCoEViewModel
            {
                TeachertModel = new Teachers { FirstName = "Jan", LastName = "Nowak" },
                RegisterUser = new RegisterModel { RegisterUserName = teacher, RegisterEmail = teacher + "@example.com", RegisterPassword = "secret1", ConfirmPassword = "secret1" },
                SelectedTeacherClasses = new[] { studentClass.StudentClassID.ToString() }
            });
            Assert.IsType<RedirectToRouteResult>(create);

            // The parent route is Teachers/TeacherClass with this class's id, so that class should
            // come out as the selected submenu entry.
            var menu = (PartialViewResult)Menu(teacher, "Teachers", "TeacherClass", studentClass.StudentClassID).MenuTeacher();
            Assert.Equal("_MenuTeacher", menu.ViewName);
            // The Klasy item must have exactly one submenu entry: the one class given to this
            // teacher.
            var classes = ((List<MenuItemModel>)menu.Model).Single(x => x.Name == "Klasy").SubMenu.Single();
            // Text, id, action and selection are compared as one array, so a mismatch shows every
            // field at once.
            Assert.Equal(new object[] { "1" + admin, studentClass.StudentClassID, "TeacherClass", true }, new object[] { classes.Text, classes.Id, classes.Action, classes.Selected });

            var page = (ViewResult)Account(teacher).Index();
            // Account/Index puts the same teacher menu into ViewData under TeacherMenu.
            Assert.Equal("1" + admin, ((TeacherMenuViewModel)page.ViewData["TeacherMenu"]).ClassesList.Single().Name);

            // The admin is not a teacher, so MenuTeacher gives null rather than a partial view.
            Assert.Null(Menu(admin, "Manager", "Index", null).MenuTeacher());
        }

        /// <summary>
        /// Each controller gets its own new repository, so no state carries over between calls
        /// within a test.
        /// </summary>
        private static AccountController Account(string userName)
        {
            return new AccountController(Database.NewRepository()).As(userName);
        }

        /// <summary>
        /// The menu as a child action of the page controller/action(/id) in the layout.
        /// </summary>
        private static MenuController Menu(string userName, string controller, string action, object id)
        {
            // MenuController is built like AccountController, with its own repository.
            var menu = new MenuController(Database.NewRepository()).As(userName);
            var parent = new RouteData();
            parent.Values["controller"] = controller;
            parent.Values["action"] = action;
            // The id is set only when one is given, so the admin menus see no id key at all.
            if (id != null) parent.Values["id"] = id;
            // ASP.NET MVC keeps the parent view context of a child action under the data token
            // ParentActionViewContext. A ViewContext that holds only the parent RouteData is
            // enough to tell the menu which page it sits in.
            menu.ControllerContext.RouteData.DataTokens["ParentActionViewContext"] = new ViewContext { RouteData = parent };
            return menu;
        }
    }
}

/*
 * Drives the admin side of the School area: student classes, students and teachers are created,
 * edited, unlocked and deleted through their controllers, with form fields posted under the names
 * the views use. Admin builds each controller on a new repository for the admin user. Results are
 * read back through new repositories and through the Membership and Roles APIs, since students and
 * teachers get real user accounts. Deletes are checked as DelFlg set on the row, with the account
 * then unable to sign in. Suffix keeps generated user and class names distinct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentClassesViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// An admin keeps classes, students and teachers, posting the fields the School views post.
    /// </summary>
    public class SchoolAdminTests
    {
        /// <summary>
        /// Set once per test instance in the constructor, so each test has its own admin.
        /// </summary>
        private readonly string admin;

        public SchoolAdminTests()
        {
            admin = Web.CreateUser("Admins").UserName;
        }

        [Fact]
        public void Class_GetsTwoStudentsDroppedIn_LosesOneOnEdit_AndIsDeleted()
        {
            // A school class row is stored directly; the student class form then refers to it by
            // id.
            Guid schoolClass = NewSchoolClass();
            Guid ala = CreateStudent("Ala"), ola = CreateStudent("Ola");

            // The student list uses MVC's non-sequential binding: each SelectedStudentList.Index
            // value is a key, and SelectedStudentList[key].Value carries the student id, so both
            // students bind without 0-based indexes.
            var create = Admin(r => new StudentClassesController(r),
                "Name", "1a", "SelectedSchoolClass", schoolClass.ToString(),
                "SelectedStudentList.Index", ala.ToString(), "SelectedStudentList[" + ala + "].Value", ala.ToString(),
                "SelectedStudentList.Index", ola.ToString(), "SelectedStudentList[" + ola + "].Value", ola.ToString());
            // A valid create redirects; the class is then found by name among undeleted classes.
            Assert.IsType<RedirectToRouteResult>(create.Create(Web.Bind<StudentClassesCoEViewModel>(create)));
            var added = Database.NewRepository().First<StudentClass>(x => x.Name == "1a" && x.DelFlg == false);
            Assert.Equal(new[] { ala, ola }.OrderBy(x => x), added.Students.Select(x => x.StudentID).OrderBy(x => x));

            // GetStudent renders one dropped student as a partial whose model carries the student
            // id as its value.
            var item = (PartialViewResult)Admin(r => new StudentClassesController(r)).GetStudent(ala.ToString());
            Assert.Equal("_DynamicStudenList", item.ViewName);
            Assert.Equal(ala.ToString(), ((SelectListItem)item.Model).Value);

            // The edit posts only one of the two students, so the other must be taken off the
            // class.
            var edit = Admin(r => new StudentClassesController(r),
                "ID", added.StudentClassID.ToString(), "Name", "1b", "SelectedSchoolClass", schoolClass.ToString(),
                "SelectedStudentList.Index", ola.ToString(), "SelectedStudentList[" + ola + "].Value", ola.ToString());
            Assert.IsType<RedirectToRouteResult>(edit.Edit(Web.Bind<StudentClassesCoEViewModel>(edit)));
            var edited = Database.NewRepository().First<StudentClass>(x => x.StudentClassID == added.StudentClassID);
            Assert.Equal("1b", edited.Name);
            Assert.Equal(new[] { ola }, edited.Students.Select(x => x.StudentID));

            // Delete marks the class with DelFlg rather than removing it.
            Admin(r => new StudentClassesController(r)).DeleteConfirmed(added.StudentClassID);
            Assert.True(Database.NewRepository().First<StudentClass>(x => x.StudentClassID == added.StudentClassID).DelFlg);
            // Its student is offered to a new class again.
            var offered = (StudentClassesCoEViewModel)((ViewResult)Admin(r => new StudentClassesController(r)).Create()).Model;
            Assert.Contains(offered.StudentList, x => x.Value == ola.ToString());
        }

        [Fact]
        public void InvalidClassForms_AreShownAgainWithTheirLists()
        {
            Guid schoolClass = NewSchoolClass(), student = CreateStudent("Ala");
            // Web.CreateTeacher yields a user name; its ProviderUserKey is the user id the
            // Teachers row is found by.
            var userId = (Guid)Membership.GetUser(Web.CreateTeacher()).ProviderUserKey;
            string teacher = Database.NewRepository().First<Teachers>(x => x.UserID == userId).TeacherID.ToString();
            // What was ticked and dropped on the class comes back with the error.
            string[] ticked = { "SelectedTeacherList", teacher, "SelectedStudentList.Index", student.ToString(), "SelectedStudentList[" + student + "].Value", student.ToString() };
            // No SelectedSchoolClass is posted, which leaves the model invalid.
            var create = Admin(r => new StudentClassesController(r), new[] { "Name", "bez klasy" }.Concat(ticked).ToArray());
            // The refused form must still carry the school class list, the ticked teacher marked
            // Selected and the dropped student.
            var created = (StudentClassesCoEViewModel)((ViewResult)create.Create(Web.Bind<StudentClassesCoEViewModel>(create))).Model;
            Assert.False(create.ModelState.IsValid);
            Assert.Contains(created.SchoolClassList, x => x.Value == schoolClass.ToString());
            Assert.Contains(created.TeacherList, x => x.Value == teacher && x.Selected);
            Assert.Equal(student.ToString(), Assert.Single(created.SelectedStudentList).Value);

            var valid = Admin(r => new StudentClassesController(r), "Name", "2a", "SelectedSchoolClass", schoolClass.ToString());
            valid.Create(Web.Bind<StudentClassesCoEViewModel>(valid));
            Guid id = Database.NewRepository().First<StudentClass>(x => x.Name == "2a").StudentClassID;
            // An empty Name makes the edit invalid; the lists are checked as for the create.
            var edit = Admin(r => new StudentClassesController(r), new[] { "ID", id.ToString(), "Name", "" }.Concat(ticked).ToArray());
            var edited = (StudentClassesCoEViewModel)((ViewResult)edit.Edit(Web.Bind<StudentClassesCoEViewModel>(edit))).Model;
            Assert.NotNull(edited.SchoolClassList);
            Assert.Contains(edited.TeacherList, x => x.Value == teacher && x.Selected);
            Assert.Equal(student.ToString(), Assert.Single(edited.SelectedStudentList).Value);
        }

        [Fact]
        public void Student_GetsAnAccountInStudents_SignsIn_IsEditedUnlockedAndDeleted()
        {
            string name = "uczen" + Suffix();
            Guid id = CreateStudent("Jan", name);
            // The account gets the password from StudentForm and is placed in the Students role.
            Assert.True(Membership.ValidateUser(name, "secret1"));
            Assert.True(Roles.IsUserInRole(name, "Students"));

            // A student without a class can be edited; the edit sets a class, the email and a new password.
            var classes = ((StudentCoEViewModel)((ViewResult)Admin(r => new StudentsController(r)).Edit(id)).Model).Classes;
            Assert.DoesNotContain(classes, x => x.Selected);
            Guid studentClass = NewStudentClass();
            // The edit changes the names, posts the date of birth as separate day, month and year
            // fields, sets a class and changes email and password together.
            var edit = Admin(r => new StudentsController(r),
                "ID", id.ToString(), "StudentModel.FirstName", "Janek", "StudentModel.LastName", "Nowak",
                "DateOfBirth.SelectedDay", "2", "DateOfBirth.SelectedMonth", "3", "DateOfBirth.SelectedYear", "2015",
                "SelectedStudentClass", studentClass.ToString(),
                "ChangePassword.Email", name + "@example.org", "ChangePassword.NewPassword", "secret2", "ChangePassword.ConfirmPassword", "secret2");
            Assert.IsType<RedirectToRouteResult>(edit.Edit(Web.Bind<StudentCoEViewModel>(edit)));
            var student = Database.NewRepository().First<Student>(x => x.StudentID == id);
            Assert.Equal("Janek", student.FirstName);
            // The three date fields are combined into one DateTime in year, month, day order.
            Assert.Equal(new DateTime(2015, 3, 2), student.DateOfBirth);
            Assert.Equal(studentClass, student.StudentClassID);
            Assert.Equal(name + "@example.org", Membership.GetUser(name).Email);
            Assert.True(Membership.ValidateUser(name, "secret2"));

            // Five wrong passwords are expected to lock the account; Index then lists the
            // student's id in ViewData under LockedStudents.
            for (int i = 0; i < 5; i++) Membership.ValidateUser(name, "wrong");
            var index = (ViewResult)Admin(r => new StudentsController(r)).Index();
            Assert.Contains(id, (List<Guid>)index.ViewData["LockedStudents"]);
            // Unlocking lets the current password sign in again.
            Admin(r => new StudentsController(r)).UnlockStudent(id);
            Assert.True(Membership.ValidateUser(name, "secret2"));

            // Delete flags the row and the account can no longer sign in.
            Admin(r => new StudentsController(r)).DeleteConfirmed(id);
            Assert.True(Database.NewRepository().First<Student>(x => x.StudentID == id).DelFlg);
            Assert.False(Membership.ValidateUser(name, "secret2"));
        }

        [Fact]
        public void Teacher_GetsAnAccountInTeachers_SignsIn_IsEditedUnlockedAndDeleted()
        {
            string name = "nauczyciel" + Suffix();
            Guid first = NewStudentClass(), second = NewStudentClass();
            // TeachertModel is the prefix the form posts under; the teacher gets first as their
            // only class.
            var create = Admin(r => new TeachersController(r),
                "TeachertModel.FirstName", "Anna", "TeachertModel.LastName", "Kowalska", "TeachertModel.IsLowClassTeacher", "true",
                "SelectedTeacherClasses", first.ToString(), "RegisterUser.RegisterUserName", name,
                "RegisterUser.RegisterEmail", name + "@example.com", "RegisterUser.RegisterPassword", "secret1", "RegisterUser.ConfirmPassword", "secret1");
            Assert.IsType<RedirectToRouteResult>(create.Create(Web.Bind<TeacherCoEViewModel>(create)));
            Assert.True(Membership.ValidateUser(name, "secret1"));
            Assert.True(Roles.IsUserInRole(name, "Teachers"));
            Guid userId = (Guid)Membership.GetUser(name).ProviderUserKey;
            var teacher = Database.NewRepository().First<Teachers>(x => x.UserID == userId);
            Assert.True(teacher.IsLowClassTeacher);
            Assert.Equal(new[] { first }, teacher.StudentClasses.Select(x => x.StudentClassID));
            // Creating a teacher also stores CallendarSettings for the new user.
            Assert.NotNull(Database.NewRepository().First<CallendarSettings>(x => x.UserID == userId));

            // The edit replaces the class list with second only and switches IsLowClassTeacher
            // off.
            var edit = Admin(r => new TeachersController(r),
                "ID", teacher.TeacherID.ToString(), "TeachertModel.FirstName", "Anna", "TeachertModel.LastName", "Nowak",
                "TeachertModel.IsLowClassTeacher", "false", "SelectedTeacherClasses", second.ToString(),
                "ChangePassword.Email", name + "@example.org", "ChangePassword.NewPassword", "secret2", "ChangePassword.ConfirmPassword", "secret2");
            Assert.IsType<RedirectToRouteResult>(edit.Edit(Web.Bind<TeacherCoEViewModel>(edit)));
            var edited = Database.NewRepository().First<Teachers>(x => x.TeacherID == teacher.TeacherID);
            Assert.Equal("Nowak", edited.LastName);
            Assert.Equal(new[] { second }, edited.StudentClasses.Select(x => x.StudentClassID));
            Assert.Equal(name + "@example.org", Membership.GetUser(name).Email);

            // Same lockout check as for students, under ViewData LockedTeachers.
            for (int i = 0; i < 5; i++) Membership.ValidateUser(name, "wrong");
            var index = (ViewResult)Admin(r => new TeachersController(r)).Index();
            Assert.Contains(teacher.TeacherID, (List<Guid>)index.ViewData["LockedTeachers"]);
            Admin(r => new TeachersController(r)).UnlockTeacher(teacher.TeacherID);
            Assert.True(Membership.ValidateUser(name, "secret2"));

            // Delete flags the teacher row and removes the ability to sign in.
            Admin(r => new TeachersController(r)).DeleteConfirmed(teacher.TeacherID);
            Assert.True(Database.NewRepository().First<Teachers>(x => x.TeacherID == teacher.TeacherID).DelFlg);
            Assert.False(Membership.ValidateUser(name, "secret2"));
        }

        [Fact]
        public void ATakenUserName_IsRefusedWithTheFormsError()
        {
            // The admin's own user name is already taken, so registration must fail.
            var student = Admin(r => new StudentsController(r), StudentForm("Piotr", admin, null));
            var result = (ViewResult)student.Create(Web.Bind<StudentCoEViewModel>(student));
            // The create view is shown again with IsCreate set, and the error sits under the
            // model-wide key "".
            Assert.True((bool)result.ViewData["IsCreate"]);
            Assert.Contains("już istnieje", student.ModelState[""].Errors.Single().ErrorMessage);
            // No Student row was stored.
            Assert.Null(Database.NewRepository().First<Student>(x => x.FirstName == "Piotr"));
        }

        /// <summary>
        /// Creates a student through the form and returns the StudentID found by the new account's
        /// user id; a user name is generated when none is given.
        /// </summary>
        private Guid CreateStudent(string firstName, string userName = null)
        {
            userName = userName ?? "uczen" + Suffix();
            var controller = Admin(r => new StudentsController(r), StudentForm(firstName, userName, null));
            Assert.IsType<RedirectToRouteResult>(controller.Create(Web.Bind<StudentCoEViewModel>(controller)));
            Guid userId = (Guid)Membership.GetUser(userName).ProviderUserKey;
            return Database.NewRepository().First<Student>(x => x.UserID == userId).StudentID;
        }

        /// <summary>
        /// Alternating field names and values of the student create form; the date fields are left
        /// empty, and a null class posts an empty string.
        /// </summary>
        private static string[] StudentForm(string firstName, string userName, string studentClass)
        {
            return new[] { "StudentModel.FirstName", firstName, "StudentModel.LastName", "Kowalski",
                "DateOfBirth.SelectedDay", "", "DateOfBirth.SelectedMonth", "", "DateOfBirth.SelectedYear", "",
                "SelectedStudentClass", studentClass ?? "", "RegisterUser.RegisterUserName", userName,
                "RegisterUser.RegisterEmail", userName + "@example.net", "RegisterUser.RegisterPassword", "secret1", "RegisterUser.ConfirmPassword", "secret1" };
        }

        private Guid NewSchoolClass()
        {
            var repository = Database.NewRepository();
            // CreatedBy is the admin's membership user id.
            var schoolClass = new SchoolClass { ClassID = Guid.NewGuid(), Name = "Klasa " + Suffix(), CreateDate = DateTime.Now, CreatedBy = (Guid)Membership.GetUser(admin).ProviderUserKey };
            repository.Create(schoolClass);
            repository.SaveChanges();
            return schoolClass.ClassID;
        }

        /// <summary>
        /// Creates a school class, then a student class in it through the controller, and looks the
        /// student class up by its generated name.
        /// </summary>
        private Guid NewStudentClass()
        {
            Guid schoolClass = NewSchoolClass();
            string name = "k" + Suffix();
            var controller = Admin(r => new StudentClassesController(r), "Name", name, "SelectedSchoolClass", schoolClass.ToString());
            controller.Create(Web.Bind<StudentClassesCoEViewModel>(controller));
            return Database.NewRepository().First<StudentClass>(x => x.Name == name).StudentClassID;
        }

        /// <summary>
        /// The controller with a new repository, for a request by the admin with the form given.
        /// </summary>
        private T Admin<T>(Func<HopscotchRepository, T> controller, params string[] form) where T : Controller
        {
            // Each call gets its own repository; the factory lets the caller pick the controller
            // type.
            return controller(Database.NewRepository()).As(admin, form);
        }

        private static string Suffix()
        {
            // The first 8 hex characters of a new Guid in "N" format, which has no dashes.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}

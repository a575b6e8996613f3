/*
 * Drives the school-area student and flash-game controllers as four users against the shared
 * database. The constructor creates an admin, a teacher and two student users, then one school
 * class, a student class linked to the teacher, and both students in it, and keeps their row IDs.
 * Each controller call uses a new controller on a new repository, so it reads what earlier calls
 * saved, and results are checked both through view models and by reading rows back. The Share
 * helper builds a one-day schedule shared with one student. Bind runs the real LessonPlanBinder
 * over a fake JSON request, so a posted plan is bound as from a browser script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.FlashGamesViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.LessonPlanViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers.Binders;
using ZendaLio.Web.Hopscotch.Repositories;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// A student's shared work, lesson plan and games; flash games kept and shared by teachers.
    /// </summary>
    public class StudentTests
    {
        /// <summary>
        /// User names of the created users, fresh for each test because xUnit builds the class anew
        /// each time.
        /// </summary>
        private readonly string admin, teacher, ala, ola;
        /// <summary>
        /// Row IDs, not membership keys: teacherId is the Teachers row's ID.
        /// </summary>
        private readonly Guid teacherId, classId, alaId, olaId;

        public StudentTests()
        {
            var adminUser = Web.CreateUser("Admins");
            var teacherUser = Web.CreateUser("Teachers");
            var alaUser = Web.CreateUser("Students");
            var olaUser = Web.CreateUser("Students");
            admin = adminUser.UserName;
            teacher = teacherUser.UserName;
            ala = alaUser.UserName;
            ola = olaUser.UserName;
            // The admin's membership key is recorded as the creator of the setup rows.
            Guid by = (Guid)adminUser.ProviderUserKey;

            // One repository for all setup rows, saved once after both students exist.
            var r = Database.NewRepository();
            var schoolClass = r.Create(new SchoolClass { ClassID = Guid.NewGuid(), Name = "1", CreateDate = DateTime.Now, CreatedBy = by });
            // The student class name carries the first student's user name.
            var studentClass = r.Create(new StudentClass { StudentClassID = Guid.NewGuid(), Name = "1a" + ala, SchoolClassID = schoolClass.ClassID, CreateDate = DateTime.Now, CreatedBy = by });
            var t = r.Create(new Teachers { TeacherID = Guid.NewGuid(), FirstName = "Anna", LastName = "Nowak", UserID = (Guid)teacherUser.ProviderUserKey, CreateDate = DateTime.Now, CreatedBy = by });
            // Links the teacher to the class; the game share form is later expected to list this
            // class with its students.
            t.StudentClasses.Add(studentClass);
            var a = NewStudent(r, "Ala", alaUser, studentClass, by);
            var o = NewStudent(r, "Ola", olaUser, studentClass, by);
            r.SaveChanges();
            teacherId = t.TeacherID;
            classId = studentClass.StudentClassID;
            alaId = a.StudentID;
            olaId = o.StudentID;
        }

        [Fact]
        public void AStudentSeesTheWorkSharedWithThemTicksItDoneAndBack()
        {
            // One calendar share for each student, so each student must see only their own.
            Guid forAla = Share(alaId, "Liczenie"), forOla = Share(olaId, "Czytanie");

            var main = (ViewResult)new StudentsController(Database.NewRepository()).As(ala).MainPage();
            // Days are flattened into their shared exercises; only the first student's share
            // appears here.
            var today = ((StudentShareExerciseViewModel)main.Model).TodayShares.SelectMany(x => x.SharedExercises).ToList();
            Assert.Equal(new[] { forAla }, today.Select(x => x.ID));
            Assert.Equal("Liczenie", today[0].Name);

            // A call that is not Ajax returns null.
            Assert.Null(new StudentsController(Database.NewRepository()).As(ala).DoneShared(forAla, true));
            // Ticking the other student's share yields false and leaves it undone, as the next two
            // checks show.
            Assert.Equal(false, Web.Ajax(new StudentsController(Database.NewRepository()).As(ala)).DoneShared(forOla, true).Data);
            Assert.Equal(true, Web.Ajax(new StudentsController(Database.NewRepository()).As(ala)).DoneShared(forAla, true).Data);
            Assert.True(Database.NewRepository().First<ShareExercisesToExercise>(x => x.ID == forAla).IsDone);
            Assert.False(Database.NewRepository().First<ShareExercisesToExercise>(x => x.ID == forOla).IsDone);

            main = (ViewResult)new StudentsController(Database.NewRepository()).As(ala).MainPage();
            // Once its only exercise is done, the day drops out of the main page.
            Assert.Empty(((StudentShareExerciseViewModel)main.Model).TodayShares);
            var done = (ViewResult)new StudentsController(Database.NewRepository()).As(ala).DoneTimeLine();
            // The done timeline reuses the MainPage view and sets TempData "Done".
            Assert.Equal("MainPage", done.ViewName);
            Assert.Equal(true, done.TempData["Done"]);
            Assert.Equal(new[] { forAla }, ((StudentShareExerciseViewModel)done.Model).TodayShares.SelectMany(x => x.SharedExercises).Select(x => x.ID));

            // Work shared without the calendar and without a date is listed on the day it was shared.
            Guid undated = Share(olaId, "Rysowanie", useCalendar: false);
            // The undated share is the only item in the second student's timeline; her calendar
            // share forOla, still not done, does not appear.
            done = (ViewResult)new StudentsController(Database.NewRepository()).As(ola).DoneTimeLine();
            Assert.Equal(new[] { undated }, ((StudentShareExerciseViewModel)done.Model).TodayShares.SelectMany(x => x.SharedExercises).Select(x => x.ID));

            // Unticking puts the day back on the main page.
            Web.Ajax(new StudentsController(Database.NewRepository()).As(ala)).DoneShared(forAla, false);
            main = (ViewResult)new StudentsController(Database.NewRepository()).As(ala).MainPage();
            Assert.Single(((StudentShareExerciseViewModel)main.Model).TodayShares);
        }

        [Fact]
        public void ALessonPlanPostedAsTheScriptPostsItIsSavedAndReplaced()
        {
            // A student with no plan gets a blank one: Guid.Empty as its ID and five weekday rows
            // whose IDs are posted back below.
            var plan = (LessonPlanViewModel)((ViewResult)new StudentsController(Database.NewRepository()).As(ala).GetLessonPlan()).Model;
            Assert.Equal(Guid.Empty, plan.ID);
            Assert.Equal(new[] { "Poniedziałek", "Wtorek", "Środa", "Czwartek", "Piątek" }, plan.Days.Select(x => x.Name));
            Guid monday = plan.Days[0].ID, tuesday = plan.Days[1].ID;

            // Doubled braces are literal in string.Format. Guid.Empty marks the plan and every
            // lesson as new, each lesson names its day through DayID, and the day IDs come from
            // the blank plan. OrderNumber gives the order checked after the reload.
            var posted = Bind(string.Format(
                "{{\"ID\":\"{0}\",\"Days\":[{{\"ID\":\"{1}\",\"Name\":\"Poniedziałek\",\"OrderNumber\":0,\"Lessons\":[" +
                "{{\"ID\":\"{0}\",\"DayID\":\"{1}\",\"Name\":\"Matematyka\",\"OrderNumber\":0}},{{\"ID\":\"{0}\",\"DayID\":\"{1}\",\"Name\":\"Polski\",\"OrderNumber\":1}}]}}," +
                "{{\"ID\":\"{2}\",\"Name\":\"Wtorek\",\"OrderNumber\":1,\"Lessons\":[{{\"ID\":\"{0}\",\"DayID\":\"{2}\",\"Name\":\"Plastyka\",\"OrderNumber\":0}}]}}]}}",
                Guid.Empty, monday, tuesday));
            var saved = new StudentsController(Database.NewRepository()).As(ala).EditLessonPlan(posted);
            // The result is an anonymous object compared through its ToString; the two spaces
            // after "ErrorMessage =" are how a null or empty member prints.
            Assert.Equal("{ IsStatusOk = True, ErrorMessage =  }", ((JsonResult)saved).Data.ToString());

            // After saving, the plan has a real ID and its lessons come back in the posted order.
            plan = (LessonPlanViewModel)((ViewResult)new StudentsController(Database.NewRepository()).As(ala).GetLessonPlan()).Model;
            Assert.NotEqual(Guid.Empty, plan.ID);
            Assert.Equal(new[] { "Matematyka", "Polski" }, plan.Days[0].Lessons.Select(x => x.Name));
            Assert.Equal(new[] { "Plastyka" }, plan.Days[1].Lessons.Select(x => x.Name));

            // The loaded model is posted directly, without the binder, with its first Monday
            // lesson removed.
            plan.Days[0].Lessons.RemoveAt(0);
            new StudentsController(Database.NewRepository()).As(ala).EditLessonPlan(plan);
            var again = (LessonPlanViewModel)((ViewResult)new StudentsController(Database.NewRepository()).As(ala).GetLessonPlan()).Model;
            Assert.Equal(plan.ID, again.ID);
            Assert.Equal(new[] { "Polski" }, again.Days[0].Lessons.Select(x => x.Name));
            // The student still has one plan row, so a second post replaces the plan instead of
            // adding one.
            Assert.Single(Database.NewRepository().GetAll<LessonPlan>(x => x.StudentID == alaId));

            // Another student can't write into this plan.
            var refused = new StudentsController(Database.NewRepository()).As(ola).EditLessonPlan(plan);
            Assert.Equal("{ IsStatusOk = False, ErrorMessage = Error: brak planu lekcji }", ((JsonResult)refused).Data.ToString());
        }

        [Fact]
        public void AGameIsCreatedSharedWithOneStudentSeenByThemAndGoneWhenDeleted()
        {
            // The name carries a user name, so First finds only this test's game.
            var name = "Gra " + ala;
            var create = new FlashGamesController(Database.NewRepository()).As(teacher, "FlashGamesModel.Name", name, "FlashGamesModel.Description", "<p>opis</p>");
            // A redirect means the form was accepted.
            Assert.IsType<RedirectToRouteResult>(create.Create(Web.Bind<FlashGamesCoEViewModel>(create)));
            var game = Database.NewRepository().First<FlashGames>(x => x.Name == name);
            // HTML in the description is stored unchanged.
            Assert.Equal("<p>opis</p>", game.Description);

            var form = (ShareGamesViewModel)((ViewResult)new FlashGamesController(Database.NewRepository()).As(teacher).Share(game.ID)).Model;
            // The form lists both students of the teacher's class, and none of them is ticked yet.
            var students = form.Classes.Single(x => x.ID == classId).Students.ToList();
            Assert.Equal(new[] { alaId, olaId }.OrderBy(x => x), students.Select(x => x.ID).OrderBy(x => x));
            Assert.DoesNotContain(students, x => x.IsShared);
            students.Single(x => x.ID == alaId).IsShared = true;
            // The same form is posted back with only the first student ticked.
            new FlashGamesController(Database.NewRepository()).As(teacher).Share(form);

            var shared = (List<SharedGameModel>)((ViewResult)new StudentsController(Database.NewRepository()).As(ala).SharedGames()).Model;
            Assert.Equal(new[] { name }, shared.Select(x => x.Name));
            Assert.Empty((List<SharedGameModel>)((ViewResult)new StudentsController(Database.NewRepository()).As(ola).SharedGames()).Model);
            var share = Database.NewRepository().First<ShareFlashGames>(x => x.FlashGameID == game.ID);
            // The share records the Teachers row ID, not the teacher's membership key.
            Assert.Equal(teacherId, share.TeacherID);

            new FlashGamesController(Database.NewRepository()).As(admin).DeleteConfirmed(game.ID);
            // Deleting sets DelFlg but keeps the row, and the game leaves the student's list.
            Assert.True(Database.NewRepository().First<FlashGames>(x => x.ID == game.ID).DelFlg);
            Assert.Empty((List<SharedGameModel>)((ViewResult)new StudentsController(Database.NewRepository()).As(ala).SharedGames()).Model);
        }

        [Fact]
        public void AGameIsRenamedButNotToNothingAndUntickingAStudentTakesItBack()
        {
            var r = Database.NewRepository();
            // The game is created directly with the admin as creator and then edited by the
            // teacher.
            var game = r.Create(new FlashGames { ID = Guid.NewGuid(), Name = "Gra", CreateDate = DateTime.Now, CreatedBy = (Guid)Membership.GetUser(admin).ProviderUserKey });
            r.SaveChanges();
            var edit = new FlashGamesController(Database.NewRepository()).As(teacher, "FlashGamesModel.Name", "Gra 2", "FlashGamesModel.Description", "opis");
            Assert.IsType<RedirectToRouteResult>(edit.Edit(game.ID, Web.Bind<FlashGamesCoEViewModel>(edit)));
            var refused = new FlashGamesController(Database.NewRepository()).As(teacher, "FlashGamesModel.Name", "");
            // An empty name redisplays the view with that field invalid, and the stored name stays
            // "Gra 2".
            Assert.IsType<ViewResult>(refused.Edit(game.ID, Web.Bind<FlashGamesCoEViewModel>(refused)));
            Assert.False(refused.ModelState.IsValidField("FlashGamesModel.Name"));
            var edited = Database.NewRepository().First<FlashGames>(x => x.ID == game.ID);
            Assert.Equal("Gra 2", edited.Name);
            Assert.Equal("opis", edited.Description);
            // UpdatedBy holds the editing teacher's membership key.
            Assert.Equal((Guid)Membership.GetUser(teacher).ProviderUserKey, edited.UpdatedBy);

            // Builds a share form with one class and one student, ticked or unticked as given.
            Func<bool, ShareGamesViewModel> form = shared => new ShareGamesViewModel
            {
                GameID = game.ID,
                Classes = { new ShareStudentClass { ID = classId, Students = new[] { new ShareStudents { ID = alaId, IsShared = shared } } } }
            };
            new FlashGamesController(Database.NewRepository()).As(teacher).Share(form(true));
            new FlashGamesController(Database.NewRepository()).As(teacher).Share(form(true));
            // Posting the same ticked form twice leaves one share row.
            Assert.Single(Database.NewRepository().GetAll<ShareFlashGames>(x => x.FlashGameID == game.ID));
            var shown = (ShareGamesViewModel)((ViewResult)new FlashGamesController(Database.NewRepository()).As(teacher).Share(game.ID)).Model;
            Assert.True(shown.Classes.Single(x => x.ID == classId).Students.Single(x => x.ID == alaId).IsShared);

            new FlashGamesController(Database.NewRepository()).As(teacher).Share(form(false));
            // Posting it unticked removes the share row.
            Assert.Empty(Database.NewRepository().GetAll<ShareFlashGames>(x => x.FlashGameID == game.ID));
        }

        [Fact]
        public void TheStudentPagesGiveNothingToAUserWhoIsNotAStudent()
        {
            // For a teacher, every student page returns null, and Ajax DoneShared returns false
            // even for an unknown ID.
            Assert.Null(new StudentsController(Database.NewRepository()).As(teacher).MainPage());
            Assert.Null(new StudentsController(Database.NewRepository()).As(teacher).DoneTimeLine());
            Assert.Null(new StudentsController(Database.NewRepository()).As(teacher).GetLessonPlan());
            Assert.Null(new StudentsController(Database.NewRepository()).As(teacher).EditLessonPlan(new LessonPlanViewModel()));
            Assert.Null(new StudentsController(Database.NewRepository()).As(teacher).SharedGames());
            Assert.Equal(false, Web.Ajax(new StudentsController(Database.NewRepository()).As(teacher)).DoneShared(Guid.NewGuid(), true).Data);
        }

        private static Student NewStudent(HopscotchRepository r, string name, MembershipUser user, StudentClass studentClass, Guid by)
        {
            // The student is only created here; the caller saves it.
            return r.Create(new Student { StudentID = Guid.NewGuid(), FirstName = name, LastName = "Kowalska", UserID = (Guid)user.ProviderUserKey, StudentClassID = studentClass.StudentClassID, CreateDate = DateTime.Now, CreatedBy = by });
        }

        /// <summary>
        /// A schedule day with an event now, shared with one student: one exercise, not done yet.
        /// Returns the shared exercise's ID (what DoneShared takes).
        /// </summary>
        private Guid Share(Guid studentId, string exerciseName, bool useCalendar = true)
        {
            // Uses its own repository and saves once at the end.
            var r = Database.NewRepository();
            var by = (Guid)Membership.GetUser(teacher).ProviderUserKey;
            var now = DateTime.Now;
            var exercise = r.Create(new Exercise { ExercisesID = Guid.NewGuid(), Name = exerciseName, CreateDate = now, CreatedBy = by });
            // A one-day schedule with a single 45-minute hour.
            var schedule = r.Create(new Schedule { ScheduleID = Guid.NewGuid(), Name = "Plan", NumberOfDays = 1, CreateDate = now, CreatedBy = by });
            var day = r.Create(new ScheduleDay { ScheduleDayID = Guid.NewGuid(), Name = "Dzień 1", ScheduleID = schedule.ScheduleID, CreateDate = now, CreatedBy = by });
            var hour = r.Create(new ScheduleDaysHour { ScheduleDaysHourID = Guid.NewGuid(), Name = "1", ScheduleDayID = day.ScheduleDayID, EstimatedTime = 45, CreateDate = now, CreatedBy = by });
            // The event runs from now for 45 minutes for the setup class and teacher. Without it,
            // the share is marked NotUseCalendar instead.
            if (useCalendar) r.Create(new ScheduleEvent
            {
                ScheduleEventID = Guid.NewGuid(), StartDate = now, EndDate = now.AddMinutes(45), ScheduleDayID = day.ScheduleDayID,
                ScheduleDaysHourID = hour.ScheduleDaysHourID, StudentClassID = classId, TeacherID = teacherId, CreateDate = now, CreatedBy = by
            });
            var share = r.Create(new ShareExercises { ID = Guid.NewGuid(), Name = "", ScheduleDayID = day.ScheduleDayID, CreateDate = now, CreatedBy = by, NotUseCalendar = !useCalendar });
            // Shared with the one given student only.
            share.Students.Add(r.First<Student>(x => x.StudentID == studentId));
            var shared = new ShareExercisesToExercise { ID = Guid.NewGuid(), ShareExerciseID = share.ID, ExercisesID = exercise.ExercisesID, Note = "" };
            share.ShareExercisesToExercise.Add(shared);
            r.SaveChanges();
            // The link row's ID, not the share's, is what DoneShared and IsDone refer to.
            return shared.ID;
        }

        /// <summary>
        /// The model LessonPlanBinder makes of a JSON body.
        /// </summary>
        private static LessonPlanViewModel Bind(string json)
        {
            // The fake context gives the binder only a request whose body is the JSON.
            var context = new ControllerContext { HttpContext = new JsonContext(json) };
            // An empty binding context: the binder gets the model from the request body.
            return (LessonPlanViewModel)new LessonPlanBinder().BindModel(context, new ModelBindingContext());
        }

        /// <summary>
        /// HttpContextBase members that are not overridden throw NotImplementedException, so only
        /// Request can be used here.
        /// </summary>
        private class JsonContext : HttpContextBase
        {
            private readonly HttpRequestBase request;
            public JsonContext(string json) { request = new JsonRequest(json); }
            public override HttpRequestBase Request { get { return request; } }
        }

        private class JsonRequest : HttpRequestBase
        {
            private readonly Stream body;
            /// <summary>
            /// The stream starts at position 0, so the body can be read once from its start.
            /// </summary>
            public JsonRequest(string json) { body = new MemoryStream(Encoding.UTF8.GetBytes(json)); }
            /// <summary>
            /// Declares the body as UTF-8 JSON, matching how it was encoded.
            /// </summary>
            public override string ContentType { get { return "application/json; charset=utf-8"; } }
            public override Stream InputStream { get { return body; } }
        }
    }
}

/*
 * Drives the teacher-side calendar, settings, class pages and student notes through their MVC
 * controllers against the test database. The constructor stores one teacher's data in a single
 * save and keeps only its IDs, and xUnit builds a fresh instance for each test, so every test gets
 * its own teacher and data. Each controller call goes through Teacher, which pairs a new
 * repository with the acting user, so later reads see saved rows rather than one context's cache.
 * JSON results are read back through Get by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.Exercises;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.Controllers;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch.ViewModels.CommentsViewModel;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// A teacher's calendar of working days, calendar hours, class pages and notes on students.
    /// Each test has its own teacher with one class, one student and a schedule whose first day holds one
    /// lesson of two exercises (30 and 45 minutes), the first with a file.
    /// </summary>
    public class CalendarTests
    {
        private readonly string teacher;
        private readonly Guid teacherId, classId, studentId, dayId, hourId, fileId;

        public CalendarTests()
        {
            // The user's ProviderUserKey, cast to Guid, serves as the owner and CreatedBy of every
            // row built here.
            var user = Web.CreateUser("Teachers");
            teacher = user.UserName;
            Guid userId = (Guid)user.ProviderUserKey;
            var r = Database.NewRepository();
            var schoolClass = new SchoolClass { ClassID = Guid.NewGuid(), Name = "Szkolna " + teacher, CreateDate = DateTime.Now, CreatedBy = userId };
            var studentClass = new StudentClass { StudentClassID = Guid.NewGuid(), Name = "1a " + teacher, SchoolClassID = schoolClass.ClassID, CreateDate = DateTime.Now, CreatedBy = userId };
            var t = new Teachers { TeacherID = Guid.NewGuid(), UserID = userId, FirstName = "Anna", LastName = "Kowalska", CreateDate = DateTime.Now, CreatedBy = userId };
            // Adding the class to the teacher's StudentClasses is what ties this teacher to
            // classId; the checks on other teachers rely on that tie being absent for them.
            t.StudentClasses.Add(studentClass);
            var student = new Student { StudentID = Guid.NewGuid(), FirstName = "Jaś", LastName = "Fasola", StudentClassID = studentClass.StudentClassID, UserID = (Guid)Web.CreateUser("Students").ProviderUserKey, CreateDate = DateTime.Now, CreatedBy = userId };
            var schedule = new Schedule { ScheduleID = Guid.NewGuid(), Name = "Plan", NumberOfDays = 1, TeacherID = t.TeacherID, StudentClassID = studentClass.StudentClassID, CreateDate = DateTime.Now, CreatedBy = userId };
            var day = new ScheduleDay { ScheduleDayID = Guid.NewGuid(), Name = "1 dzień", DayNumber = 1, ScheduleID = schedule.ScheduleID, CreateDate = DateTime.Now, CreatedBy = userId };
            // EstimatedTime 75 equals the exercise times 30 + 45; the third exercise has no time
            // and adds nothing.
            var hour = new ScheduleDaysHour { ScheduleDaysHourID = Guid.NewGuid(), Name = "", EstimatedTime = 75, ScheduleDayID = day.ScheduleDayID, CreateDate = DateTime.Now, CreatedBy = userId };
            var file = new UploadFile { FileID = Guid.NewGuid(), Name = "karta", Url = "Files/karta.pdf", Type = "pdf", CreateDate = DateTime.Now, CreatedBy = userId };
            // The null entry yields an exercise with no estimated time, and concatenating a null
            // int? gives an empty string, so its name is "Zadanie " with a trailing space, as the
            // first test looks it up.
            foreach (var minutes in new int?[] { 30, 45, null })
            {
                var exercise = new Exercise { ExercisesID = Guid.NewGuid(), Name = "Zadanie " + minutes, EstimatedTime = minutes.HasValue ? TimeSpan.FromMinutes(minutes.Value) : (TimeSpan?)null, CreateDate = DateTime.Now, CreatedBy = userId };
                // Only the 30-minute exercise carries the file, so the first test expects exactly
                // one download link on that exercise.
                if (minutes == 30) exercise.UploadFiles.Add(file);
                r.Create(exercise);
                // The join rows go into the hour's Exercises collection and are saved together
                // with the hour.
                hour.Exercises.Add(new HoursToExercises { ExercisesID = exercise.ExercisesID, ScheduleDaysHourID = hour.ScheduleDaysHourID, CreateDate = DateTime.Now });
            }
            // Every entity is queued on one repository and written by the single SaveChanges
            // below.
            r.Create(schoolClass); r.Create(studentClass); r.Create(t); r.Create(student);
            r.Create(schedule); r.Create(day); r.Create(hour);
            r.SaveChanges();
            // Only IDs are kept, because each test reads through fresh repositories rather than
            // these objects.
            teacherId = t.TeacherID; classId = studentClass.StudentClassID; studentId = student.StudentID;
            dayId = day.ScheduleDayID; hourId = hour.ScheduleDaysHourID; fileId = file.FileID;
        }

        [Fact]
        public void WorkingDay_IsPlacedOnADate_ShownForThatRangeOnly_Moved_AndDeleted()
        {
            // The GET form for placing schedule day dayId on 2 March must be the _CreateWorkingDay
            // partial, editable by its owner.
            var form = (PartialViewResult)Calendar().CreateWorkingDay(dayId, new DateTime(2026, 3, 2), classId);
            Assert.Equal("_CreateWorkingDay", form.ViewName);
            var model = (ScheduleEventsCoEViewModel)form.Model;
            Assert.True(model.CanEdit);
            // Hour and minute are posted as strings; 9 and 15 give a 9:15 start.
            model.ScheduleHours.Single().SelectedHour = "9";
            model.ScheduleHours.Single().SelectedMinute = "15";
            // Get throws if the data lacks an error property, so success here means the JSON
            // carries error with a null value.
            Assert.Null(Get(Calendar().CreateWorkingDay(model), "error"));

            var lesson = Events(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8)).Single();
            Assert.Equal(new DateTime(2026, 3, 2, 9, 15, 0), lesson.StartDate);
            // The end comes 75 minutes after the start: 9:15 + 75 min = 10:30.
            Assert.Equal(new DateTime(2026, 3, 2, 10, 30, 0), lesson.EndDate);
            Assert.Equal(dayId, lesson.ScheduleDayID);
            // Files are linked by ID under the Exercises area's UploadFile download route.
            Assert.Equal("/Exercises/UploadFile/Download/" + fileId, lesson.Exercises.Single(x => x.Name == "Zadanie 30").Files.Single().Link);
            // The exercise stored without a time is reported as TimeSpan.Zero rather than null.
            Assert.Equal(TimeSpan.Zero, lesson.Exercises.Single(x => x.Name == "Zadanie ").EstimatedTime);
            // The lesson lies in the week of 1 March only, so the following week is empty.
            Assert.Empty(Events(new DateTime(2026, 3, 8), new DateTime(2026, 3, 15)));
            var offered = (List<TeacherScheduleForClassViewModel>)((PartialViewResult)Calendar().GetTeacherScheduleForClass(classId)).Model;
            // Once placed, the working day is offered for the class with Visibility false.
            Assert.False(offered.Single().WorkingDays.Single().Visibility);

            // Another teacher can neither move nor delete this teacher's lessons.
            string other = Web.CreateTeacher();
            // A move by another teacher is refused with success false.
            Assert.False((bool)Get(Teacher(x => new CalendarController(x), other).UpdateEvent(lesson.ID, new DateTime(2026, 3, 10, 8, 0, 0), new DateTime(2026, 3, 10, 9, 15, 0)), "success"));
            // The result of the other teacher's delete is ignored; the next line shows the lesson
            // still at its first start.
            Teacher(x => new CalendarController(x), other).DeleteWorkingDay(dayId);
            Assert.Equal(lesson.StartDate, Events(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8)).Single().StartDate);

            // The owner moves the lesson to 10 March, 8:00 to 9:15, keeping its 75 minutes, so it
            // leaves the first week and appears in the second.
            Assert.True((bool)Get(Calendar().UpdateEvent(lesson.ID, new DateTime(2026, 3, 10, 8, 0, 0), new DateTime(2026, 3, 10, 9, 15, 0)), "success"));
            Assert.Empty(Events(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8)));
            Assert.Equal(new DateTime(2026, 3, 10, 8, 0, 0), Events(new DateTime(2026, 3, 8), new DateTime(2026, 3, 15)).Single().StartDate);

            Assert.True((bool)Get(Calendar().DeleteWorkingDay(dayId), "success"));
            // Deleting the working day removes every event for that schedule day, not just hide
            // it.
            Assert.Null(Database.NewRepository().First<ScheduleEvent>(x => x.ScheduleDayID == dayId));
        }

        [Fact]
        public void LessonsEndingPastTheCalendarHours_AreRefused()
        {
            // Calendar hours are set to 8 to 10 before the lesson is placed.
            Teacher(r => new TeachersController(r)).Settings(new TeacherSettingsViewModel { CallendarSetting = new CallendarSettings { StartHour = 8, EndHour = 10 } });
            var model = (ScheduleEventsCoEViewModel)((PartialViewResult)Calendar().CreateWorkingDay(dayId, new DateTime(2026, 3, 2), classId)).Model;
            // A 9:00 start plus 75 minutes ends at 10:15, past EndHour 10, so the create is
            // refused.
            model.ScheduleHours.Single().SelectedHour = "9";
            model.ScheduleHours.Single().SelectedMinute = "0";

            Assert.Equal("Godziny podanych lekcji wykraczają poza ustawione ramy czasowe kalendarza.", Get(Calendar().CreateWorkingDay(model), "error"));
            // Nothing is saved for a refused create.
            Assert.Null(Database.NewRepository().First<ScheduleEvent>(x => x.ScheduleDayID == dayId));
        }

        [Fact]
        public void CalendarHours_AreSavedAndReadBack()
        {
            var shown = (TeacherSettingsViewModel)((ViewResult)Teacher(r => new TeachersController(r)).Settings()).Model;
            // Before any save, the settings page shows a start hour of 6.
            Assert.Equal(6, shown.CallendarSetting.StartHour);
            // Saving twice, with end hours 14 and then 15, checks that a later save replaces the
            // earlier one.
            foreach (var end in new[] { 14, 15 })
            {
                var posted = new TeacherSettingsViewModel { CallendarSetting = new CallendarSettings { StartHour = 7, EndHour = end } };
                Teacher(r => new TeachersController(r)).Settings(posted);
            }
            var settings = ((ViewResult)Teacher(r => new TeachersController(r)).Settings()).Model as TeacherSettingsViewModel;
            Assert.Equal(15, settings.CallendarSetting.EndHour);
            // GetUserSettings returns the same saved hours as JSON; the boxed ints compare equal
            // to the literals.
            Assert.Equal(7, Get(Calendar().GetUserSettings(), "startHour"));
            Assert.Equal(15, Get(Calendar().GetUserSettings(), "endHour"));
            // The two saves leave one CallendarSettings row for the user, not one per save.
            Assert.Single(Database.NewRepository().GetAll<CallendarSettings>(x => x.UserID == settings.TeacherModel.UserID));
        }

        [Fact]
        public void TeachersClass_ListsItsStudentsAndSchedules_AndAStudentsDetails()
        {
            var page = (TeacherClassViewModel)((ViewResult)Teacher(r => new TeachersController(r)).TeacherClass(classId)).Model;
            Assert.Equal(classId, page.Class.StudentClassID);
            var students = (PartialViewResult)Teacher(r => new TeachersController(r)).StudentList(classId);
            Assert.Equal("_StudentsList", students.ViewName);
            // The class's student list holds exactly the one student built in the constructor.
            Assert.Equal(new[] { studentId }, ((List<Student>)students.Model).Select(x => x.StudentID));
            var schedules = (PartialViewResult)Teacher(r => new TeachersController(r)).ClassSchedules(classId);
            Assert.Equal("Plan", ((List<Schedule>)schedules.Model).Single().Name);
            var details = (TeacherStudentDetailsViewModel)((ViewResult)Teacher(r => new TeachersController(r)).StudentDetails(studentId)).Model;
            Assert.Equal("Fasola", details.StudentModel.LastName);
            // The details page also carries the teacher who owns the student's class.
            Assert.Equal(teacherId, details.TeacherModel.TeacherID);
            Assert.Equal("Fasola", ((TeacherStudentDetailsViewModel)((ViewResult)Teacher(r => new TeachersController(r)).StudentDetailsAjax(studentId)).Model).StudentModel.LastName);

            // Another teacher sees nothing of a student outside their classes.
            string other = Web.CreateTeacher();
            // For a teacher without the student's class, both details actions return null instead
            // of a view.
            Assert.Null(Teacher(r => new TeachersController(r), other).StudentDetails(studentId));
            Assert.Null(Teacher(r => new TeachersController(r), other).StudentDetailsAjax(studentId));
        }

        [Fact]
        public void Note_IsCreatedEditedDeletedAndPrinted_OnlyByItsAuthor()
        {
            // Create returns the new note's ID in its JSON; two notes are made so one can be
            // edited and the other deleted.
            Guid first = (Guid)Get(Teacher(r => new CommentController(r)).Create(new Comment { CommentedItemID = studentId, Text = "Liczy do 10" }), "ID");
            Guid second = (Guid)Get(Teacher(r => new CommentController(r)).Create(new Comment { CommentedItemID = studentId, Text = "Rysuje" }), "ID");
            // Edit echoes the saved text.
            Assert.Equal("Liczy do 20", Get(Teacher(r => new CommentController(r)).Edit(new Comment { CommentID = first, Text = "Liczy do 20" }), "Text"));
            Assert.True((bool)Get(Teacher(r => new CommentController(r)).Delete(second), "ReturnValue"));

            // The other user is only put in the Teachers role, unlike the Web.CreateTeacher calls
            // above, and is not the notes' author.
            string other = Web.CreateUser("Teachers").UserName;
            // The author's note is not editable by this user: the JSON result carries null Data.
            Assert.Null(((JsonResult)Teacher(r => new CommentController(r), other).Edit(new Comment { CommentID = first, Text = "cudzy" })).Data);
            Assert.Null(Web.Ajax(Teacher(r => new CommentController(r), other)).Edit(first));
            // This user's printout must not contain the author's note.
            Assert.DoesNotContain("Liczy do 20", Encoding.UTF8.GetString(((FileContentResult)Teacher(r => new CommentController(r), other).PrintStudentComments(studentId)).FileContents));
            Assert.False((bool)Get(Teacher(r => new CommentController(r), other).Delete(first), "ReturnValue"));
            // The author's notes are absent from this user's list.
            Assert.Empty(((CommentsViewModel)((PartialViewResult)Teacher(r => new CommentController(r), other).Index(studentId)).Model).CommentsList);

            var list = (CommentsViewModel)((PartialViewResult)Teacher(r => new CommentController(r)).Index(studentId)).Model;
            // The author's list holds only the edited note, since the other was deleted.
            Assert.Equal(new[] { "Liczy do 20" }, list.CommentsList.Select(x => x.Text));
            var file = (FileContentResult)Teacher(r => new CommentController(r)).PrintStudentComments(studentId);
            // The download is named LastName_FirstName.txt, here Fasola_Jaś.txt, and is read back
            // as UTF-8.
            Assert.Equal("Fasola_Jaś.txt", file.FileDownloadName);
            string text = Encoding.UTF8.GetString(file.FileContents);
            Assert.Contains("Liczy do 20", text);
            Assert.DoesNotContain("Rysuje", text);
        }

        private List<ScheduleEventModel> Events(DateTime start, DateTime end)
        {
            // The week view's events for this test's class between start and end, read from the
            // JSON property events.
            return (List<ScheduleEventModel>)Get(Calendar().GetEvents(classId, start, end, CalendarType.Week), "events");
        }

        private CalendarController Calendar()
        {
            return Teacher(r => new CalendarController(r));
        }

        /// <summary>
        /// Builds the controller on a new repository and hands it to As with the user name,
        /// defaulting to this test's teacher.
        /// </summary>
        private T Teacher<T>(Func<HopscotchRepository, T> controller, string userName = null) where T : Controller
        {
            return controller(Database.NewRepository()).As(userName ?? teacher);
        }

        /// <summary>
        /// A property of a JsonResult's anonymous data.
        /// </summary>
        private static object Get(ActionResult result, string name)
        {
            // The cast throws unless the result is a JsonResult.
            object data = ((JsonResult)result).Data;
            // Reflection reads a property of the anonymous data; a missing name makes GetProperty
            // return null, and the GetValue call then throws.
            return data.GetType().GetProperty(name).GetValue(data, null);
        }
    }
}

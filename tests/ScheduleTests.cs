/*
 * Drives the School schedule controllers end to end against the test database, as the admin and as
 * a teacher. The constructor stores a school class, a student class taught by the teacher with two
 * students, two scopes and three exercises with files. Each test creates schedules through the
 * controller's own Create action via NewSchedule and plans days through EditJson via Plan. Results
 * are read back from new repositories or from the controllers' JSON and view models. xUnit builds
 * a new instance per test, so each test works on its own fresh ids and records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers.Results;
using ZendaLio.Web.Hopscotch.Helpers.UploadFiles;
using Path = System.IO.Path;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Schedules, their days planned with exercises, adoption by a teacher's
    /// class, exercises done, shares with students, the ZIP of a day range and the statistics.
    /// </summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Each test instance creates its own admin and teacher users; only the user names are
        /// kept, and ids are looked up from them when needed.
        /// </summary>
        private readonly string admin = Web.CreateUser("Admins").UserName;
        private readonly string teacher = Web.CreateUser("Teachers").UserName;
        /// <summary>
        /// schoolClass is the class schedules are made for; studentClass belongs to it, is the
        /// class the teacher teaches and holds both students; teacherId is the Teachers row linked
        /// to the teacher user.
        /// </summary>
        private readonly Guid schoolClass = Guid.NewGuid(), studentClass = Guid.NewGuid(), teacherId = Guid.NewGuid();
        /// <summary>
        /// ala and ola are the two students of studentClass; scopeA and scopeB are the scopes the
        /// exercises are attached to.
        /// </summary>
        private readonly Guid ala = Guid.NewGuid(), ola = Guid.NewGuid(), scopeA = Guid.NewGuid(), scopeB = Guid.NewGuid();
        // e1: 20 min, new technology, scope A, file f1; e2: 30 min, scope B, file f2; e3: no time given, scope A.
        private readonly Guid e1 = Guid.NewGuid(), e2 = Guid.NewGuid(), e3 = Guid.NewGuid(), f1 = Guid.NewGuid(), f2 = Guid.NewGuid();

        /// <summary>
        /// Stores all fixtures through one repository with a single SaveChanges at the end, so
        /// links added through navigation collections (the teacher's class, exercise scopes,
        /// uploaded files) are saved with the rows they join.
        /// </summary>
        public ScheduleTests()
        {
            var r = Database.NewRepository();
            Guid by = Web.UserId(admin);
            r.Create(new SchoolClass { ClassID = schoolClass, Name = "Klasa " + schoolClass, CreateDate = DateTime.Now, CreatedBy = by });
            var sc = r.Create(new StudentClass { StudentClassID = studentClass, Name = "Klasa 1 " + studentClass, SchoolClassID = schoolClass, CreateDate = DateTime.Now, CreatedBy = by });
            var t = r.Create(new Teachers { TeacherID = teacherId, FirstName = "Anna", LastName = "Nowak", UserID = Web.UserId(teacher), CreateDate = DateTime.Now, CreatedBy = by });
            // Links the teacher to studentClass; the teacher's schedule form and the share actions
            // are expected to find the class and its students through this link.
            t.StudentClasses.Add(sc);
            foreach (var student in new[] { Tuple.Create(ala, "Ala"), Tuple.Create(ola, "Ola") })
            {
                r.Create(new Student { StudentID = student.Item1, FirstName = student.Item2, LastName = "Kowalska", UserID = Web.UserId(Web.CreateUser("Students").UserName), StudentClassID = studentClass, CreateDate = DateTime.Now, CreatedBy = by });
            }
            var a = r.Create(new Scope { ScopeID = scopeA, Name = "Matematyka", CreateDate = DateTime.Now, CreateBy = by });
            var b = r.Create(new Scope { ScopeID = scopeB, Name = "Plastyka", CreateDate = DateTime.Now, CreateBy = by });
            var counting = r.Create(new Exercise { ExercisesID = e1, Name = "Liczymy", EstimatedTime = TimeSpan.FromMinutes(20), Moderntechnology = true, CreateDate = DateTime.Now, CreatedBy = by });
            var cutting = r.Create(new Exercise { ExercisesID = e2, Name = "Wycinanki", EstimatedTime = TimeSpan.FromMinutes(30), CreateDate = DateTime.Now, CreatedBy = by });
            var singing = r.Create(new Exercise { ExercisesID = e3, Name = "Piosenka", CreateDate = DateTime.Now, CreatedBy = by });
            // Scope A gets e1 and e3 and scope B gets e2, which the statistics test counts as two
            // exercises in one scope and one in the other.
            counting.Scope.Add(a); singing.Scope.Add(a); cutting.Scope.Add(b);
            // The file Url is the file id with a .txt extension; the ZIP test writes files of
            // those names into the upload folder.
            counting.UploadFiles.Add(new UploadFile { FileID = f1, Name = "Karta pracy", Url = f1 + ".txt", Type = "text/plain", CreateDate = DateTime.Now, CreatedBy = by });
            cutting.UploadFiles.Add(new UploadFile { FileID = f2, Name = "Obrazki", Url = f2 + ".txt", Type = "text/plain", CreateDate = DateTime.Now, CreatedBy = by });
            r.SaveChanges();
        }

        [Fact]
        public void Schedule_IsCreatedWithTwoWorkingDays_ListedAndDeleted()
        {
            // NewSchedule posts two working days, so the schedule is expected to get days numbered
            // 1 and 2.
            Guid id = NewSchedule(admin, 2);
            var schedule = Database.NewRepository().First<Schedule>(x => x.ScheduleID == id);
            Assert.Equal(schoolClass, schedule.SchoolClassID);
            // Days with DelFlg set are left out, so only live days count.
            Assert.Equal(new[] { 1, 2 }, schedule.ScheduleDays.Where(x => !x.DelFlg).Select(x => x.DayNumber).OrderBy(x => x));

            // The second argument is passed as null; the working-days partial is expected to list
            // both days.
            var days = (PartialViewResult)new SchedulesController(Database.NewRepository()).As(admin).GetScheduleWorkDays(id, null);
            Assert.Equal("_WorkingDays", days.ViewName);
            Assert.Equal(2, ((IEnumerable<ScheduleDay>)days.Model).Count());
            // The edit form must show both days and preselect the schedule's school class in its
            // list.
            var edit = (ScheduleCoEViewModel)((ViewResult)new SchedulesController(Database.NewRepository()).As(admin).Edit(id, null)).Model;
            Assert.Equal(2, edit.ScheduleWorkDays.Count());
            Assert.Equal(schoolClass.ToString(), edit.SchoolClassList.Single(x => x.Selected).Value);
            Assert.Contains(Index(admin), x => x.ScheduleID == id);

            // A teacher may not delete the admin's schedule: the action returns null and the
            // schedule stays in the admin's index.
            Assert.Null(new SchedulesController(Database.NewRepository()).As(teacher).DeleteConfirmed(id));
            Assert.Contains(Index(admin), x => x.ScheduleID == id);
            new SchedulesController(Database.NewRepository()).As(admin).DeleteConfirmed(id);
            Assert.DoesNotContain(Index(admin), x => x.ScheduleID == id);
        }

        [Fact]
        public void Schedule_WithoutName_IsRefused()
        {
            // Form fields are given as name and value pairs; the name is empty while class and day
            // count are valid, so only the name can fail.
            var create = Web.Ajax(new SchedulesController(Database.NewRepository()).As(admin,
                "ScheduleModel.Name", "", "SelectedSchoolClass", schoolClass.ToString(), "SelectedWorkDay", "2"));
            // A refused form comes back as a ViewResult rather than the JSON a successful create
            // returns, and nothing is stored for the class.
            Assert.IsType<ViewResult>(create.Create(Web.Bind<ScheduleCoEViewModel>(create)));
            Assert.False(create.ModelState.IsValidField("ScheduleModel.Name"));
            Assert.Empty(Database.NewRepository().GetAll<Schedule>(x => x.SchoolClassID == schoolClass).ToList());
        }

        [Fact]
        public void Day_SavedWithTwoHoursAndExercises_IsReadBackByEditJson()
        {
            // A one-day teacher schedule; Day looks up the id of its day number 1.
            Guid day = Day(NewSchedule(teacher, 1), 1);
            Assert.Equal("_EditKnockout", ((ViewResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).Edit(day)).ViewName);
            // AddHourToDay builds a new hour from the selected ids; its model is expected to list
            // exactly e1 and e3 as exercises.
            var added = (PartialViewResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).AddHourToDay(new ScheduleHourViewModel { SelectedExercisesGuids = new[] { e1, e3 } });
            Assert.Equal(new[] { e1, e3 }.OrderBy(x => x), ((ScheduleHourViewModel)added.Model).ExerciseList.Select(x => x.ExercisesID).OrderBy(x => x));

            // Two hours: the first holds e1 and e2, the second e3.
            Plan(day, "Dzień liczenia", new[] { e1, e2 }, new[] { e3 });
            var json = EditJson(day);
            Assert.Equal("Dzień liczenia", (string)json["List"]["Name"]);
            var hours = json["SelectedHours"].ToList();
            // EstimatedTime is read per exercise in minutes, so e1 gives 20 and e2 gives 30; the
            // order is not fixed, so the strings are sorted.
            Assert.Equal(new[] { "Liczymy:20", "Wycinanki:30" }, hours[0]["SelectedExercises"].Select(x => x["ExercisesName"] + ":" + x["EstimatedTime"]).OrderBy(x => x));
            // e3 has no estimated time and is expected to read as 0.
            Assert.Equal(new[] { "Piosenka:0" }, hours[1]["SelectedExercises"].Select(x => x["ExercisesName"] + ":" + x["EstimatedTime"]));

            // The first hour is kept with one exercise more, the second is left out; the hour's time follows its exercises.
            Guid first = Guid.Parse((string)hours[0]["ScheduleDaysHourID"]), second = Guid.Parse((string)hours[1]["ScheduleDaysHourID"]);
            // Posting a list that holds only the first hour, under its own ID, updates that hour
            // and removes any hour not listed.
            new ScheduleDaysController(Database.NewRepository()).As(teacher).EditJson(day, "Dzień liczenia",
                new List<ScheduleHourViewModel> { new ScheduleHourViewModel { ID = first, SelectedExercisesGuids = new[] { e1, e2, e3 } } });
            hours = EditJson(day)["SelectedHours"].ToList();
            Assert.Equal(first.ToString(), (string)hours.Single()["ScheduleDaysHourID"]);
            Assert.Equal(3, hours.Single()["SelectedExercises"].Count());
            // The hour's time is the sum of its exercises: 20 + 30 + 0 = 50 minutes.
            Assert.Equal(50, Database.NewRepository().First<ScheduleDaysHour>(x => x.ScheduleDaysHourID == first).EstimatedTime);
            // The left-out hour is gone from the store, not just flagged.
            Assert.Null(Database.NewRepository().First<ScheduleDaysHour>(x => x.ScheduleDaysHourID == second));
        }

        [Fact]
        public void Teacher_AdoptsAPlannedScheduleForTheirClass()
        {
            // The admin's two-day schedule serves as the template the teacher adopts; only its day
            // 1 is planned.
            Guid template = NewSchedule(admin, 2);
            Plan(Day(template, 1), "Liczenie", new[] { e1 });

            // The GET form offers the teacher the template among the schedules and only the
            // student class they teach.
            var form = (ViewResult)new SchedulesController(Database.NewRepository()).As(teacher).CreateScheduleForTeacher();
            Assert.Equal("_ScheduleTeacherClassForm", form.ViewName);
            var model = (TeacherScheduleViewModel)form.Model;
            Assert.Contains(model.ListOfSchedule, x => x.Value == template.ToString());
            Assert.Equal(new[] { studentClass.ToString() }, model.ListOfStudentClasses.Select(x => x.Value));

            // Adopting posts the new name, the class and the template id as strings, as the select
            // lists carry them; success is reported as JSON with value set to true.
            var adopt = new SchedulesController(Database.NewRepository()).As(teacher).CreateScheduleForTeacher(
                new TeacherScheduleViewModel { Name = "Plan 1a", SelectedStudentClass = studentClass.ToString(), SelectedSchedule = template.ToString() });
            Assert.True((bool)JObject.FromObject(((JsonResult)adopt).Data)["value"]);
            // The adopted schedule is a new Schedule owned by the teacher and bound to the student
            // class, with the template's day count.
            var adopted = Database.NewRepository().First<Schedule>(x => x.TeacherID == teacherId && x.Name == "Plan 1a");
            Assert.Equal(studentClass, adopted.StudentClassID);
            Assert.Equal(2, adopted.NumberOfDays);
            // Day 1 is copied with its name and the exercise of its hour.
            var day = adopted.ScheduleDays.Single(x => x.DayNumber == 1);
            Assert.Equal("Liczenie", day.Name);
            Assert.Equal(new[] { e1 }, day.ScheduleDaysHours.SelectMany(x => x.Exercises).Select(x => x.ExercisesID));
            // The teacher's index filtered by the student class lists only the adopted schedule.
            Assert.Equal(new[] { adopted.ScheduleID }, ((List<Schedule>)((ViewResult)new SchedulesController(Database.NewRepository()).As(teacher).Index(studentClass)).Model).Select(x => x.ScheduleID));
            // Reloading the form with the model returns the same view name as a partial.
            Assert.Equal("_ScheduleTeacherClassForm", ((PartialViewResult)new SchedulesController(Database.NewRepository()).As(teacher).LoadTeacherScheduleForClass(model)).ViewName);
        }

        [Fact]
        public void ExerciseDone_MarksTheExerciseInItsHourOnly()
        {
            Guid day = Day(NewSchedule(teacher, 1), 1);
            Plan(day, "Dzień", new[] { e1, e2 });
            // Plan made one hour, so the first hour of the day is the only one.
            Guid hour = Database.NewRepository().First<ScheduleDaysHour>(x => x.ScheduleDayID == day).ScheduleDaysHourID;

            // Marking e1 done returns true as the JSON data; the flag sits on the hour-to-exercise
            // row, so e2 in the same hour stays undone.
            Assert.Equal(true, ((JsonResult)new SchedulesController(Database.NewRepository()).As(teacher).ExerciseDone(e1, hour, true)).Data);
            var done = Database.NewRepository().GetAll<HoursToExercises>(x => x.ScheduleDaysHourID == hour).ToList();
            Assert.True(done.Single(x => x.ExercisesID == e1).IsDone);
            Assert.False(done.Single(x => x.ExercisesID == e2).IsDone);
            // The admin did not plan this schedule and gets null back.
            Assert.Null(new SchedulesController(Database.NewRepository()).As(admin).ExerciseDone(e1, hour, false));
        }

        [Fact]
        public void Share_ToOneOfTwoStudents_IsListedEditedAndDeleted()
        {
            // The share actions need a schedule tied to the teacher and a student class;
            // ClassSchedule sets both.
            Guid day = Day(ClassSchedule(), 1);
            Plan(day, "Dzień", new[] { e1, e2 });

            // The GET Create returns an empty share model listing the class's two students and the
            // day's exercises, each with its files.
            var empty = (ShareExerciseToStudentsModel)((JsonResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).Create(day)).Data;
            Assert.Equal(new[] { "Ala", "Ola" }, empty.Students.Select(x => x.FirstName).OrderBy(x => x));
            Assert.Equal(new[] { f1 }, empty.Exercises.Single(x => x.ExerciseID == e1).ExerciseFiles.Select(x => x.FileID));

            // Shares e1 and its file f1 with one student only, with a note on the exercise and an
            // instruction on the file.
            var created = new ScheduleDaysController(Database.NewRepository()).As(teacher).Create(new ShareExerciseToStudentsModel
            {
                ScheduleDayID = day, Name = "Na poniedziałek", ShowDate = new DateTime(2030, 9, 2),
                Students = new List<ShareStudents> { new ShareStudents { ID = ala, IsShared = true } },
                Exercises = new List<ShareExercise> { new ShareExercise { ExerciseID = e1, IsShared = true, Note = "Policz",
                    ExerciseFiles = new List<ExerciseShareFiles> { new ExerciseShareFiles { FileID = f1, ExerciseID = e1, IsShared = true, Instruction = "Wydrukuj" } } } }
            });
            // Success is reported as JSON with success set to true.
            Assert.True((bool)JObject.FromObject(((JsonResult)created).Data)["success"]);
            var share = Database.NewRepository().First<ShareExercises>(x => x.ScheduleDayID == day);
            Assert.Equal(new[] { ala }, share.Students.Select(x => x.StudentID));
            Assert.Equal("Policz", share.ShareExercisesToExercise.Single().Note);
            // The file's Instruction is stored as the Note of its share row.
            Assert.Equal("Wydrukuj", share.ShareExercisesToExerciseFile.Single(x => x.FileID == f1).Note);
            // The day's list of shares holds just this one.
            Assert.Equal(share.ID, (Guid)JArray.FromObject(((JsonResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).GetAllShares(day)).Data).Single()["ID"]);

            // The teacher's overview, schedule -> day -> share.
            Assert.IsType<ViewResult>(new TeachersController(Database.NewRepository()).As(teacher).TeacherShares());
            // The overview JSON nests the teacher's schedules, their days and the days' shares
            // under data.
            var overview = JObject.FromObject(((JsonResult)new TeachersController(Database.NewRepository()).As(teacher).GetAllShares()).Data);
            Assert.Equal(share.ID, (Guid)overview["data"].Single()["Days"].Single()["Shares"].Single()["ID"]);

            // Editing loads the share with students and files marked by IsShared.
            var edit = (ShareExerciseToStudentsModel)((JsonResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).EditShare(share.ID, day)).Data;
            Assert.Equal(new[] { "Ala" }, edit.Students.Where(x => x.IsShared).Select(x => x.FirstName));
            Assert.True(edit.Exercises.Single(x => x.ExerciseID == e1).ExerciseFiles.Single().IsShared);

            // Another teacher can neither edit nor delete it.
            string other = Web.CreateTeacher();
            // Both calls are made by the other teacher; their results are ignored and the share
            // must come back unchanged below.
            new ScheduleDaysController(Database.NewRepository()).As(other).EditShare(new ShareExerciseToStudentsModel { ID = share.ID, Name = "Cudzy" });
            new ScheduleDaysController(Database.NewRepository()).As(other).DeleteShare(share.ID);
            share = Database.NewRepository().First<ShareExercises>(x => x.ID == share.ID);
            // Name, DelFlg and the count of shared exercises are checked together against the
            // values from the first create.
            Assert.Equal(new object[] { "Na poniedziałek", false, 1 }, new object[] { share.Name, share.DelFlg, share.ShareExercisesToExercise.Count });

            // Now to Ola, with the other exercise (its file not shared) in place of the first.
            new ScheduleDaysController(Database.NewRepository()).As(teacher).EditShare(new ShareExerciseToStudentsModel
            {
                ID = share.ID, Name = "Na wtorek",
                Students = new List<ShareStudents> { new ShareStudents { ID = ola, IsShared = true } },
                Exercises = new List<ShareExercise> { new ShareExercise { ExerciseID = e2, IsShared = true,
                    ExerciseFiles = new List<ExerciseShareFiles> { new ExerciseShareFiles { FileID = f2, ExerciseID = e2, IsShared = false } } } }
            });
            share = Database.NewRepository().First<ShareExercises>(x => x.ID == share.ID);
            Assert.Equal("Na wtorek", share.Name);
            Assert.Equal(new[] { ola }, share.Students.Select(x => x.StudentID));
            Assert.Equal(new[] { e2 }, share.ShareExercisesToExercise.Select(x => x.ExercisesID));
            // An unticked file leaves no file row, so the share holds no files.
            Assert.Empty(share.ShareExercisesToExerciseFile);

            // Unticked, the exercise is no longer shared.
            new ScheduleDaysController(Database.NewRepository()).As(teacher).EditShare(new ShareExerciseToStudentsModel
            {
                ID = share.ID, Name = "Na wtorek",
                Exercises = new List<ShareExercise> { new ShareExercise { ID = share.ShareExercisesToExercise.Single().ID, ExerciseID = e2, IsShared = false } }
            });
            Assert.Empty(Database.NewRepository().First<ShareExercises>(x => x.ID == share.ID).ShareExercisesToExercise);

            // After deletion the day's list of shares is empty.
            new ScheduleDaysController(Database.NewRepository()).As(teacher).DeleteShare(share.ID);
            Assert.Empty(JArray.FromObject(((JsonResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).GetAllShares(day)).Data));
        }

        [Fact]
        public void Zip_HoldsTheFilesOfTheDayRangeOnly()
        {
            // Three days: e2 on day 1, e1 and e3 on day 2, e2 on day 3, so f2 would appear under
            // two days if day 1 were included.
            Guid id = NewSchedule(teacher, 3);
            Plan(Day(id, 1), "Pierwszy", new[] { e2 });
            Plan(Day(id, 2), "Drugi", new[] { e1, e3 });
            Plan(Day(id, 3), "Trzeci", new[] { e2 });
            // The files must exist in the upload folder under their Url names for the ZIP to read
            // them.
            File.WriteAllText(Path.Combine(FilesPath(), f1 + ".txt"), "karta");
            File.WriteAllText(Path.Combine(FilesPath(), f2 + ".txt"), "obrazki");
            var controller = new SchedulesController(Database.NewRepository()).As(teacher);

            // The ZIP options offer each day number from 1 to 3 as a start page.
            var options = (ZipViewModel)((PartialViewResult)controller.GetFileInZip(id)).Model;
            Assert.Equal(new[] { "1", "2", "3" }, options.StartPages.Select(x => x.Value));
            // Asks for days 2 to 3; the download name is built from both numbers.
            var zip = controller.GetFilesInZip(new ZipViewModel { ID = id, SelectedStartPage = "2", SelectedEndPage = "3" });
            Assert.Equal("Paczka_dni_2-3.zip", zip.FileName);

            // The result writes into ZipResponse, so the body can be read back after
            // ExecuteResult.
            var response = new ZipResponse();
            zip.ExecuteResult(new ControllerContext(new ZipContext(response), new RouteData(), controller));
            var entries = new Dictionary<string, string>();
            using (var stream = new ZipInputStream(new MemoryStream(response.Body.ToArray())))
            {
                for (var entry = stream.GetNextEntry(); entry != null; entry = stream.GetNextEntry())
                {
                    // The reader is not disposed, since that would close the ZIP stream;
                    // ZipInputStream ends reading at the end of each entry, so ReadToEnd reads one
                    // entry.
                    entries[entry.Name] = new StreamReader(stream).ReadToEnd();
                }
            }
            // Entry names join day name, exercise name and file name with its extension: day 2
            // gives f1 under its exercise, e3 has no file, day 3 gives f2, and day 1 is left out.
            Assert.Equal(new Dictionary<string, string> { { "Drugi/Liczymy/Karta pracy.txt", "karta" }, { "Trzeci/Wycinanki/Obrazki.txt", "obrazki" } }, entries);
        }

        [Fact]
        public void Statistics_CountWhatTheTeacherPlanned()
        {
            // The admin's schedule must not appear in the teacher's statistics.
            Guid id = NewSchedule(teacher, 2), other = NewSchedule(admin, 1);
            Plan(Day(id, 1), "Jeden", new[] { e1, e2 });
            Plan(Day(id, 2), "Dwa", new[] { e3 });

            var list = ((IEnumerable<ScheduleStatistics>)((ViewResult)new SchedulesController(Database.NewRepository()).As(teacher).Statistics()).Model).ToList();
            Assert.DoesNotContain(list, x => x.ID == other);
            var stats = list.Single(x => x.ID == id);
            Assert.Equal(2, stats.DaysCount);
            // Worked through: day 1 has one hour with e1 and e2, day 2 one hour with e3, giving 3
            // exercises in 2 lesson hours; only e1 is flagged as new technology.
            Assert.Equal(3, stats.ExercisesCount);
            Assert.Equal(2, stats.LessonHours);
            Assert.Equal(1, stats.NewTechnologyCount);
            // Scope minutes add the exercises' times: Matematyka has e1 (20) and e3 (0), giving 2
            // exercises and 20 minutes; Plastyka has e2, giving 1 and 30.
            Assert.Equal(new[] { "Matematyka 2 20", "Plastyka 1 30" }, stats.Scopes.Select(x => x.Name + " " + x.ExercisesCount + " " + x.TotalMinutes).OrderBy(x => x));
        }

        /// <summary>
        /// Creates a schedule for schoolClass with the given number of working days by posting the
        /// create form as the given user, and returns the new id from the JSON result.
        /// </summary>
        private Guid NewSchedule(string user, int days)
        {
            var create = Web.Ajax(new SchedulesController(Database.NewRepository()).As(user,
                "ScheduleModel.Name", "Plan " + days, "SelectedSchoolClass", schoolClass.ToString(), "SelectedWorkDay", days.ToString()));
            var result = (JsonResult)create.Create(Web.Bind<ScheduleCoEViewModel>(create));
            // The JSON data's type is not known to the test, so its value property is read by
            // reflection.
            return (Guid)result.Data.GetType().GetProperty("value").GetValue(result.Data);
        }

        /// <summary>
        /// A teacher's schedule for the class with two students (as adopting makes it).
        /// </summary>
        private Guid ClassSchedule()
        {
            Guid id = NewSchedule(teacher, 1);
            var r = Database.NewRepository();
            var schedule = r.First<Schedule>(x => x.ScheduleID == id);
            // Sets the class and teacher directly on the stored schedule instead of going through
            // adoption.
            schedule.StudentClassID = studentClass;
            schedule.TeacherID = teacherId;
            r.SaveChanges();
            return id;
        }

        /// <summary>
        /// Saves one day: each params array becomes one hour with those exercises, and ID
        /// Guid.Empty marks every hour as new; the save must return true.
        /// </summary>
        private void Plan(Guid day, string name, params Guid[][] hours)
        {
            var saved = new ScheduleDaysController(Database.NewRepository()).As(teacher).EditJson(day, name,
                hours.Select(x => new ScheduleHourViewModel { ID = Guid.Empty, SelectedExercisesGuids = x }).ToList());
            Assert.Equal(true, ((JsonResult)saved).Data);
        }

        /// <summary>
        /// Reads a day back through the JSON the edit page loads.
        /// </summary>
        private JObject EditJson(Guid day)
        {
            return JObject.FromObject(((JsonResult)new ScheduleDaysController(Database.NewRepository()).As(teacher).EditJson(day)).Data);
        }

        /// <summary>
        /// First returns null when nothing matches, so an unknown day number throws here on reading
        /// ScheduleDayID.
        /// </summary>
        private static Guid Day(Guid schedule, int number)
        {
            return Database.NewRepository().First<ScheduleDay>(x => x.ScheduleID == schedule && x.DayNumber == number).ScheduleDayID;
        }

        /// <summary>
        /// The unfiltered index as the given user.
        /// </summary>
        private static List<Schedule> Index(string user)
        {
            return (List<Schedule>)((ViewResult)new SchedulesController(Database.NewRepository()).As(user).Index(null)).Model;
        }

        /// <summary>
        /// The folder the ZIP test writes the exercise files into.
        /// </summary>
        private static string FilesPath()
        {
            return FileManager.UPLOAD_MAIN_PATH;
        }

        /// <summary>
        /// A response whose body is kept, for the ZIP result to write to.
        /// </summary>
        private class ZipResponse : HttpResponseBase
        {
            /// <summary>
            /// Keeps everything written to OutputStream in memory.
            /// </summary>
            public readonly MemoryStream Body = new MemoryStream();
            public override Stream OutputStream { get { return Body; } }
            public override string ContentType { get; set; }
            /// <summary>
            /// Headers are dropped; only the body is checked.
            /// </summary>
            public override void AppendHeader(string name, string value) { }
        }

        /// <summary>
        /// Supplies only Response; other HttpContextBase members, like unoverridden
        /// HttpResponseBase members, throw NotImplementedException if the result reaches them.
        /// </summary>
        private class ZipContext : HttpContextBase
        {
            private readonly HttpResponseBase response;
            public ZipContext(HttpResponseBase response) { this.response = response; }
            public override HttpResponseBase Response { get { return response; } }
        }
    }
}

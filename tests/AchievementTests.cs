/*
 * Drives AchievementGWKController against a live repository. Each test first writes its own rows
 * (classes, scopes, types, exercises, schedules) through a repository it disposes. It then builds
 * a fresh controller for every action, passes the model that Web.Bind gives for that controller,
 * and reads the outcome back through yet another new repository. Every code and name starts with a
 * random per-instance prefix, so searches on that prefix see only this test's rows.
 * NewAchievement, NewScope and NewExercise write rows; List calls the DataTables action and turns
 * its Data into a JObject. The percent tests check how exercise link percents add up per
 * achievement and, for a class, over past schedule days.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Achievements (GWK) kept by an admin, their paged list and search with the percents
    /// their exercises reach, and the achievements a teacher's class has reached in its schedules.
    /// </summary>
    public class AchievementTests
    {
        private readonly string admin;
        private readonly Guid adminId;
        /// <summary>
        /// "g" plus 8 hex digits. xUnit builds a new instance per test, so each test has its own
        /// prefix. Hex digits never contain "K", so a search on prefix + "K" can only match class
        /// names.
        /// </summary>
        private readonly string prefix = "g" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public AchievementTests()
        {
            // The admin's ProviderUserKey is a Guid, used as CreatedBy for every row the tests
            // write.
            var user = Web.CreateUser("Admins");
            admin = user.UserName;
            adminId = (Guid)user.ProviderUserKey;
        }

        [Fact]
        public void Admin_CreatesAnAchievementForClassesAndScopes_EditsAndDeletesIt()
        {
            // The ids are saved and the repository is disposed before any controller runs, so the
            // controllers see the rows through their own repositories.
            Guid c1, c2, scope, type;
            using (var repository = Database.NewRepository())
            {
                c1 = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), prefix + "K1", DateTime.Now, adminId, false)).ClassID;
                c2 = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), prefix + "K2", DateTime.Now, adminId, false)).ClassID;
                scope = repository.Create(Scope.CreateScope(Guid.NewGuid(), prefix + "Z", DateTime.Now, adminId, false)).ScopeID;
                type = repository.Create(AchievementsType.CreateAchievementsType(Guid.NewGuid(), prefix + "T", DateTime.Now, adminId, false)).AchivementTypeID;
                repository.SaveChanges();
            }
            var form = new AchievementGWKController(Database.NewRepository()).As(admin);
            // The empty Create form must already list the new class and the new type.
            var model = (AchievementGWKCoEViewModel)((ViewResult)form.Create()).Model;
            Assert.Contains(model.Classes.ListOfItems, x => x.Value == c2.ToString());
            Assert.Contains(model.SelectedAchivementType.Items, x => x.Value == type.ToString());

            // SelectedClasses is listed twice, and the checks below expect both class ids on the
            // saved achievement.
            var create = new AchievementGWKController(Database.NewRepository()).As(admin, "Code", prefix, "Name", "Czyta ze zrozumieniem",
                "SelectedAchivementType.ItemGuid", type.ToString(), "IsAdditional", "true",
                "SelectedClasses", c1.ToString(), "SelectedClasses", c2.ToString(), "SelectedScopes", scope.ToString());
            Assert.IsType<RedirectToRouteResult>(create.Create(Web.Bind<AchievementGWKCoEViewModel>(create)));
            var gwk = Database.NewRepository().First<AchievementGWK>(x => x.Code == prefix);
            // Both sides are sorted, so only the set of classes is compared, not the order they
            // are stored in.
            Assert.Equal(new[] { c1, c2 }.OrderBy(x => x), gwk.Classes.Select(x => x.ClassID).OrderBy(x => x));
            Assert.Equal(new[] { scope }, gwk.Scopes.Select(x => x.ScopeID));
            Assert.Equal(type, gwk.AchivementTypeID);
            Assert.True(gwk.IsAdditional);
            Assert.Equal(adminId, gwk.CreatedBy);

            // The edit sends one class, no scopes and an empty type.
            var edit = new AchievementGWKController(Database.NewRepository()).As(admin, "ID", gwk.GwkID.ToString(), "Code", prefix,
                "Name", "Czyta płynnie", "SelectedAchivementType.ItemGuid", "", "IsAdditional", "false", "SelectedClasses", c2.ToString());
            Assert.IsType<RedirectToRouteResult>(edit.Edit(Web.Bind<AchievementGWKCoEViewModel>(edit)));
            var edited = Database.NewRepository().First<AchievementGWK>(x => x.GwkID == gwk.GwkID);
            Assert.Equal("Czyta płynnie", edited.Name);
            // The edit replaces the classes, drops the scopes and sets the type to null. The lists
            // are not merged with the old ones.
            Assert.Equal(new[] { c2 }, edited.Classes.Select(x => x.ClassID));
            Assert.Empty(edited.Scopes);
            Assert.Null(edited.AchivementTypeID);

            var details = (AchievementGWKViewModel)((ViewResult)new AchievementGWKController(Database.NewRepository()).As(admin).Details(gwk.GwkID)).Model;
            Assert.Equal(new[] { prefix + "K2" }, details.Classes.ListOfItems.Select(x => x.Text));
            new AchievementGWKController(Database.NewRepository()).As(admin).DeleteConfirmed(gwk.GwkID);
            // DeleteConfirmed only sets DelFlg, so the row can still be read back.
            Assert.True(Database.NewRepository().First<AchievementGWK>(x => x.GwkID == gwk.GwkID).DelFlg);
        }

        [Fact]
        public void AnEmptyCodeOrName_IsRefused_AndTheFormComesBackWithItsLists()
        {
            // An empty Code must fail validation. Name is set to the prefix so the check below can
            // show that nothing was saved.
            var create = new AchievementGWKController(Database.NewRepository()).As(admin, "Code", "", "Name", prefix, "SelectedAchivementType.ItemGuid", "");
            var created = (ViewResult)create.Create(Web.Bind<AchievementGWKCoEViewModel>(create));
            Assert.False(create.ModelState.IsValid);
            // The refused form comes back with its select lists filled again.
            Assert.NotNull(((AchievementGWKCoEViewModel)created.Model).Classes.ListOfItems);
            Assert.Null(Database.NewRepository().First<AchievementGWK>(x => x.Name == prefix));

            Guid id = NewAchievement(prefix, "Opis", null).GwkID;
            var edit = new AchievementGWKController(Database.NewRepository()).As(admin, "ID", id.ToString(), "Code", prefix, "Name", "", "SelectedAchivementType.ItemGuid", "");
            var edited = (ViewResult)edit.Edit(Web.Bind<AchievementGWKCoEViewModel>(edit));
            Assert.False(edit.ModelState.IsValid);
            // The refused edit returns the same achievement id, and the stored name stays Opis.
            Assert.Equal(id, ((AchievementGWKCoEViewModel)edited.Model).ID);
            Assert.Equal("Opis", Database.NewRepository().First<AchievementGWK>(x => x.GwkID == id).Name);
        }

        [Fact]
        public void PagedList_SearchesSortsAndPages_WithTheTotals()
        {
            SchoolClass klasa;
            using (var repository = Database.NewRepository())
            {
                klasa = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), prefix + "K", DateTime.Now, adminId, false));
                repository.SaveChanges();
            }
            NewAchievement(prefix + "b", "Liczy", klasa.ClassID);
            NewAchievement(prefix + "a", "Pisze", null);
            NewAchievement(prefix + "c", "Śpiewa", klasa.ClassID);
            // Achievement d is deleted before listing, so it counts in neither total.
            Guid deleted = NewAchievement(prefix + "d", "Usunięte", null).GwkID;
            new AchievementGWKController(Database.NewRepository()).As(admin).DeleteConfirmed(deleted);

            // Column 1 sorts by code. sEcho is passed back as given, as DataTables needs to match
            // answers to requests.
            var all = List("sEcho=1&sSearch=" + prefix + "&iDisplayStart=0&iDisplayLength=10&iSortCol_0=1&sSortDir_0=asc");
            Assert.Equal("1", (string)all["sEcho"]);
            // Three of the four rows match, because d is deleted. iTotalRecords counts every
            // undeleted achievement in the database, not only this test's.
            Assert.Equal(3, (int)all["iTotalDisplayRecords"]);
            Assert.Equal(Database.NewRepository().GetAll<AchievementGWK>(x => x.DelFlg == false).Count(), (int)all["iTotalRecords"]);
            Assert.Equal(new[] { "a", "b", "c" }, all["data"].Select(x => ((string)x["Code"]).Substring(prefix.Length)));
            // Each class name is followed by <br/>. Row 1 is b, the only row here with a class
            // besides c.
            Assert.Equal(prefix + "K<br/>", (string)all["data"][1]["Classes"]);

            // Column 2 sorts by name. Descending gives Śpiewa (c), Pisze (a), Liczy (b); start 1
            // with length 1 leaves a alone.
            var page = List("sEcho=2&sSearch=" + prefix + "&iDisplayStart=1&iDisplayLength=1&iSortCol_0=2&sSortDir_0=desc");
            Assert.Equal(new[] { prefix + "a" }, page["data"].Select(x => (string)x["Code"]));

            // The prefix + "K" search matches through the class name, so only b and c come back,
            // in descending code order.
            var byClass = List("sEcho=3&sSearch=" + prefix + "K&iDisplayStart=0&iDisplayLength=10&iSortCol_0=1&sSortDir_0=desc");
            Assert.Equal(new[] { prefix + "c", prefix + "b" }, byClass["data"].Select(x => (string)x["Code"]));
        }

        [Fact]
        public void ThePercentOfAnAchievement_SumsItsExercisesTimesTheirRepetitions()
        {
            var gwk = NewAchievement(prefix, "Skacze", null);
            var other = NewAchievement(prefix + "x", "Inne", null);
            using (var repository = Database.NewRepository())
            {
                NewExercise(repository, prefix + "E1", 3, false, gwk.GwkID, 20);
                NewExercise(repository, prefix + "E2", null, false, gwk.GwkID, 10);
                NewExercise(repository, prefix + "E3", null, true, gwk.GwkID, 50);
                NewExercise(repository, prefix + "E4", null, false, other.GwkID, 5);
                repository.SaveChanges();
            }
            // Row 0 is gwk, because its code (the bare prefix) sorts before prefix + "x".
            var row = List("sEcho=1&sSearch=" + prefix + "&iDisplayStart=0&iDisplayLength=10&iSortCol_0=1&sSortDir_0=asc")["data"][0];
            Assert.Equal(70, (int)row["Procent"]);
            Assert.Equal(2, (int)row["ExercisesCount"]);

            var exercises = (PartialViewResult)new AchievementGWKController(Database.NewRepository()).As(admin).GwkInExercise(gwk.GwkID);
            // GwkInExercise names only the achievement's undeleted exercises.
            Assert.Equal(new[] { prefix + "E1", prefix + "E2" }, ((List<string>)exercises.Model).OrderBy(x => x));

            // Neither a class nor a type chosen: every achievement, with the same percents as the list.
            var search = Web.Ajax(new AchievementGWKController(Database.NewRepository()).As(admin, "SchoolClasses.ItemGuid", "", "AchievementsTypes.ItemGuid", ""));
            var found = (PartialViewResult)search.Search(Web.Bind<AchievementSearchModel>(search));
            Assert.Equal("_Search", found.ViewName);
            Assert.Contains((List<AchievementGWK>)found.Model, x => x.GwkID == gwk.GwkID);
            // ViewBag.Percents carries one entry per achievement, and gwk's entry must equal the
            // 70 from the list.
            Assert.Equal(70, ((List<AchivementPercentModel>)found.ViewBag.Percents).Single(x => x.ID == gwk.GwkID).Percent);
        }

        [Fact]
        public void Search_FiltersByClassAndByNoScope()
        {
            Guid klasa, scope;
            using (var repository = Database.NewRepository())
            {
                klasa = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), prefix + "K", DateTime.Now, adminId, false)).ClassID;
                scope = repository.Create(Scope.CreateScope(Guid.NewGuid(), prefix + "Z", DateTime.Now, adminId, false)).ScopeID;
                repository.SaveChanges();
            }
            Guid withScope = NewAchievement(prefix + "1", "Ze zakresem", klasa, scope).GwkID;
            Guid noScope = NewAchievement(prefix + "2", "Bez zakresu", klasa).GwkID;
            // The third achievement has no class, so the class filter must leave it out.
            NewAchievement(prefix + "3", "Bez klasy", null);

            var search = Web.Ajax(new AchievementGWKController(Database.NewRepository()).As(admin, "SchoolClasses.ItemGuid", klasa.ToString(), "AchievementsTypes.ItemGuid", ""));
            var found = (List<AchievementGWK>)((PartialViewResult)search.Search(Web.Bind<AchievementSearchModel>(search))).Model;
            Assert.Equal(new[] { withScope, noScope }.OrderBy(x => x), found.Select(x => x.GwkID).OrderBy(x => x));

            // Adding Scopes.ItemGuids with an empty value narrows the same class search to the
            // achievement without a scope. Without that key, no scope filter applies.
            search = Web.Ajax(new AchievementGWKController(Database.NewRepository()).As(admin, "SchoolClasses.ItemGuid", klasa.ToString(), "AchievementsTypes.ItemGuid", "", "Scopes.ItemGuids", ""));
            found = (List<AchievementGWK>)((PartialViewResult)search.Search(Web.Bind<AchievementSearchModel>(search))).Model;
            Assert.Equal(new[] { noScope }, found.Select(x => x.GwkID));
        }

        [Fact]
        public void Teacher_SeesTheAchievementsHisClassReachedInPastLessons()
        {
            var teacherUser = Web.CreateUser("Teachers");
            Guid teacherUserId = (Guid)teacherUser.ProviderUserKey;
            var reached = NewAchievement(prefix + "r", "Osiągnięte", null);
            var scoped = NewAchievement(prefix + "s", "Ze zakresem", null, NewScope());
            Guid studentClassId = Guid.NewGuid();
            using (var repository = Database.NewRepository())
            {
                // The Teachers row ties the teacher's user id to a TeacherID, which the schedule
                // and the event below refer to.
                var teacher = repository.Create(Teachers.CreateTeachers(Guid.NewGuid(), teacherUserId, DateTime.Now, adminId, false, true));
                var schoolClass = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), prefix + "K", DateTime.Now, adminId, false));
                repository.Create(StudentClass.CreateStudentClass(studentClassId, prefix + "1a", DateTime.Now, adminId, false, schoolClass.ClassID));
                // One exercise counts 30 % to one achievement and 50 % to the other.
                var exercise = NewExercise(repository, prefix + "E", null, false, reached.GwkID, 30);
                var link = ExercisesToAchievementsGWK.CreateExercisesToAchievementsGWK(Guid.NewGuid(), exercise.ExercisesID, scoped.GwkID);
                link.Percent = 50;
                repository.Create(link);
                var schedule = repository.Create(Schedule.CreateSchedule(Guid.NewGuid(), prefix, DateTime.Now, adminId, false, 1));
                schedule.TeacherID = teacher.TeacherID;
                schedule.StudentClassID = studentClassId;
                var day = repository.Create(ScheduleDay.CreateScheduleDay(Guid.NewGuid(), "Dzień 1", false, DateTime.Now, adminId, false, 1));
                day.ScheduleID = schedule.ScheduleID;
                var hour = repository.Create(ScheduleDaysHour.CreateScheduleDaysHour(Guid.NewGuid(), "Godzina 1", 45, false, DateTime.Now, adminId, false));
                hour.ScheduleDayID = day.ScheduleDayID;
                repository.Create(HoursToExercises.CreateHoursToExercises(exercise.ExercisesID, hour.ScheduleDaysHourID, false));
                // The event took place yesterday, so the lesson counts as past.
                repository.Create(ScheduleEvent.CreateScheduleEvent(Guid.NewGuid(), DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1).AddHours(1),
                    day.ScheduleDayID, DateTime.Now, adminId, false, hour.ScheduleDaysHourID, studentClassId, teacher.TeacherID));
                repository.SaveChanges();
            }

            var index = (ViewResult)new AchievementGWKController(Database.NewRepository()).As(teacherUser.UserName).IndexTeacher(studentClassId);
            var rows = (List<AchivementDataTableModel>)index.Model;
            // One past lesson with one exercise gives each achievement exactly its link percent:
            // 30 and 50.
            Assert.Equal(30, rows.Single(x => x.ID == reached.GwkID).Procent);
            Assert.Equal(50, rows.Single(x => x.ID == scoped.GwkID).Procent);
            // IndexTeacher also fills the class menu for the teacher's page.
            Assert.NotNull(index.ViewData["TeacherClassMenu"]);

            var controls = (PartialViewResult)new AchievementGWKController(Database.NewRepository()).As(teacherUser.UserName).Search(studentClassId);
            Assert.Equal(studentClassId, ((AchievementForClassSearchModel)controls.Model).StudentClassID);

            // "-- BRAK --" among the scopes keeps the achievements without a scope.
            var search = Web.Ajax(new AchievementGWKController(Database.NewRepository()).As(teacherUser.UserName, "StudentClassID", studentClassId.ToString(),
                "SchoolClasses.ItemGuid", "", "AchievementsTypes.ItemGuid", "", "Scopes.ItemGuids", ""));
            var found = (PartialViewResult)search.SearchForClass(Web.Bind<AchievementForClassSearchModel>(search));
            // The scoped achievement has a scope, so the empty scope choice drops it and leaves
            // only reached.
            Assert.Equal(new[] { reached.GwkID }, ((List<AchivementDataTableModel>)found.Model).Select(x => x.ID));
        }

        [Fact]
        public void TheClassPercent_SumsEveryPastDayAndEveryExerciseOfTheAchievement()
        {
            var teacherUser = Web.CreateUser("Teachers");
            var a = NewAchievement(prefix + "a", "A", null);
            var b = NewAchievement(prefix + "b", "B", null);
            Guid studentClassId = Guid.NewGuid();
            using (var repository = Database.NewRepository())
            {
                var teacher = repository.Create(Teachers.CreateTeachers(Guid.NewGuid(), (Guid)teacherUser.ProviderUserKey, DateTime.Now, adminId, false, true));
                var schoolClass = repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), prefix + "K", DateTime.Now, adminId, false));
                repository.Create(StudentClass.CreateStudentClass(studentClassId, prefix + "1a", DateTime.Now, adminId, false, schoolClass.ClassID));
                // Exercise 1 gives A 30 % and B 20 %, exercise 2 A 25 % and B 10 %.
                var exercises = new[] { NewExercise(repository, prefix + "E1", null, false, a.GwkID, 30), NewExercise(repository, prefix + "E2", null, false, a.GwkID, 25) };
                for (int i = 0; i < 2; i++)
                {
                    var link = repository.Create(ExercisesToAchievementsGWK.CreateExercisesToAchievementsGWK(Guid.NewGuid(), exercises[i].ExercisesID, b.GwkID));
                    link.Percent = i == 0 ? 20 : 10;
                }
                var schedule = repository.Create(Schedule.CreateSchedule(Guid.NewGuid(), prefix, DateTime.Now, adminId, false, 2));
                schedule.TeacherID = teacher.TeacherID;
                schedule.StudentClassID = studentClassId;
                // Day 1 (exercises 1 and 2) was held 3 days ago, day 2 (exercise 1) 2 days ago.
                for (int number = 1; number <= 2; number++)
                {
                    var day = repository.Create(ScheduleDay.CreateScheduleDay(Guid.NewGuid(), "Dzień " + number, false, DateTime.Now, adminId, false, number));
                    day.ScheduleID = schedule.ScheduleID;
                    var hour = repository.Create(ScheduleDaysHour.CreateScheduleDaysHour(Guid.NewGuid(), "Godzina 1", 45, false, DateTime.Now, adminId, false));
                    hour.ScheduleDayID = day.ScheduleDayID;
                    // Take(3 - number) gives day 1 both exercises and day 2 only the first.
                    foreach (var exercise in exercises.Take(3 - number))
                        repository.Create(HoursToExercises.CreateHoursToExercises(exercise.ExercisesID, hour.ScheduleDaysHourID, false));
                    // AddDays(number - 4) puts day 1 at 3 days ago and day 2 at 2 days ago, so
                    // both days are past.
                    repository.Create(ScheduleEvent.CreateScheduleEvent(Guid.NewGuid(), DateTime.Now.AddDays(number - 4), DateTime.Now.AddDays(number - 4).AddHours(1),
                        day.ScheduleDayID, DateTime.Now, adminId, false, hour.ScheduleDaysHourID, studentClassId, teacher.TeacherID));
                }
                repository.SaveChanges();
            }

            var rows = (List<AchivementDataTableModel>)((ViewResult)new AchievementGWKController(Database.NewRepository()).As(teacherUser.UserName).IndexTeacher(studentClassId)).Model;
            // A = day 1 (30 + 25) + day 2 (30) = 85; B = day 1 (20 + 10) + day 2 (20) = 50. The
            // first exercise therefore counts once for each day it was held.
            Assert.Equal(new[] { 85, 50 }, new[] { rows.Single(x => x.ID == a.GwkID).Procent, rows.Single(x => x.ID == b.GwkID).Procent });
        }

        /// <summary>
        /// Each achievement is written and saved in its own repository. Callers use the returned
        /// entity only for its ids and codes after that repository is disposed.
        /// </summary>
        private AchievementGWK NewAchievement(string code, string name, Guid? classId, Guid? scopeId = null)
        {
            using (var repository = Database.NewRepository())
            {
                var gwk = repository.Create(AchievementGWK.CreateAchievementGWK(Guid.NewGuid(), name, false, DateTime.Now, adminId, false));
                gwk.Code = code;
                // The class and scope are loaded through the same repository, so the links are
                // saved in the same SaveChanges.
                if (classId.HasValue) gwk.Classes.Add(repository.First<SchoolClass>(x => x.ClassID == classId.Value));
                if (scopeId.HasValue) gwk.Scopes.Add(repository.First<Scope>(x => x.ScopeID == scopeId.Value));
                repository.SaveChanges();
                return gwk;
            }
        }

        private Guid NewScope()
        {
            using (var repository = Database.NewRepository())
            {
                var scope = repository.Create(Scope.CreateScope(Guid.NewGuid(), prefix + "Z", DateTime.Now, adminId, false));
                repository.SaveChanges();
                return scope.ScopeID;
            }
        }

        /// <summary>
        /// Writes into the caller's repository and does not save, so the caller must call
        /// SaveChanges. The deleted flag goes in as CreateExercise's second argument, and the
        /// percent tests expect such exercises to be left out.
        /// </summary>
        private Exercise NewExercise(HopscotchRepository repository, string name, int? repetitions, bool deleted, Guid gwkId, int percent)
        {
            var exercise = repository.Create(Exercise.CreateExercise(Guid.NewGuid(), deleted, DateTime.Now, adminId, false));
            exercise.Name = name;
            exercise.NumberOfRepetitions = repetitions;
            var link = ExercisesToAchievementsGWK.CreateExercisesToAchievementsGWK(Guid.NewGuid(), exercise.ExercisesID, gwkId);
            link.Percent = percent;
            repository.Create(link);
            return exercise;
        }

        /// <summary>
        /// AchievementsList as DataTables asks for it: the parameters in the query string.
        /// </summary>
        private JObject List(string query)
        {
            // Only four fields go into the model. The sort column and direction travel solely in
            // the query given to the controller, and the sort checks depend on them.
            var controller = Web.WithQuery(new AchievementGWKController(Database.NewRepository()).As(admin), query);
            var values = HttpUtility.ParseQueryString(query);
            var param = new jQueryDataTableParamModel
            {
                sEcho = values["sEcho"], sSearch = values["sSearch"],
                iDisplayStart = int.Parse(values["iDisplayStart"]), iDisplayLength = int.Parse(values["iDisplayLength"])
            };
            // JObject.FromObject turns the JsonResult's Data into a JObject, so the tests can read
            // fields such as iTotalRecords and data[n]["Code"] by name.
            return JObject.FromObject(controller.AchievementsList(param).Data);
        }
    }
}

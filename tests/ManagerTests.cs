using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using Path = System.IO.Path;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// The exercises manager (Exercises/Manager) and its attachments (Exercises/UploadFile) on PostgreSQL.
    /// </summary>
    public class ManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own prefix, users and
        /// fixture rows. Example: "m" plus 8 hex digits plus a space is 10 characters.
        /// </summary>
        private readonly string prefix = "m" + Guid.NewGuid().ToString("N").Substring(0, 8) + " ";
        private readonly string admin = Web.CreateUser("Admins").UserName;
        private readonly string teacher, otherTeacher;
        /// <summary>
        /// Ids are fixed up front so forms and assertions can refer to the rows before they are
        /// saved.
        /// </summary>
        private readonly Guid classA = Guid.NewGuid(), classB = Guid.NewGuid(), scope = Guid.NewGuid(), method = Guid.NewGuid(),
            otherMethod = Guid.NewGuid(), technic = Guid.NewGuid(), otherTechnic = Guid.NewGuid(), level = Guid.NewGuid(),
            achievement = Guid.NewGuid(), additional = Guid.NewGuid();

        public ManagerTests()
        {
            teacher = Web.CreateTeacher();
            otherTeacher = Web.CreateTeacher();
            var by = Web.UserId(admin);
            using (var repository = Database.NewRepository())
            {
                var a = repository.Create(new SchoolClass { ClassID = classA, Name = prefix + "A", CreateDate = DateTime.Now, CreatedBy = by });
                repository.Create(new SchoolClass { ClassID = classB, Name = prefix + "B", CreateDate = DateTime.Now, CreatedBy = by });
                var s = repository.Create(new Scope { ScopeID = scope, Name = prefix + "S", CreateDate = DateTime.Now, CreateBy = by });
                var m = repository.Create(new Method { MethodID = method, Name = prefix + "M", CreateDate = DateTime.Now, CreatedBy = by });
                var m2 = repository.Create(new Method { MethodID = otherMethod, Name = prefix + "M2", CreateDate = DateTime.Now, CreatedBy = by });
                // Each technic is linked to one method, so asking for method M must offer only
                // technic T.
                repository.Create(new Technics { TechnicID = technic, Name = prefix + "T", CreateDate = DateTime.Now, CreatedBy = by }).Methods.Add(m);
                repository.Create(new Technics { TechnicID = otherTechnic, Name = prefix + "T2", CreateDate = DateTime.Now, CreatedBy = by }).Methods.Add(m2);
                repository.Create(new ControlLevel { ControlLevelID = level, Name = prefix + "L", CreateDate = DateTime.Now, CreatedBy = by });
                // Two achievements, one marked additional. Both are linked only to class A and
                // scope S, so a query for class B finds neither.
                foreach (var g in new[] { achievement, additional })
                {
                    var gwk = repository.Create(new AchievementGWK { GwkID = g, Code = "K", Name = prefix + "G", IsAdditional = g == additional, CreateDate = DateTime.Now, CreatedBy = by });
                    gwk.Classes.Add(a);
                    gwk.Scopes.Add(s);
                }
                repository.SaveChanges();
            }
        }

        private static ManagerController Manager(string user)
        {
            return new ManagerController(Database.NewRepository()).As(user);
        }

        /// <summary>
        /// The form as the page posts it: the chosen lists, and both achievement lists as
        /// GetAchievements / GetAdditionalAchievements gave them (with the given ones ticked).
        /// </summary>
        private ExerciseCoEViewModel Form(string name, Guid? exerciseId = null, int percent = 40)
        {
            var model = new ExerciseCoEViewModel
            {
                Name = prefix + name, Code = "C" + name, EstimatedTime = TimeSpan.FromMinutes(30), IsRepeated = true, HowManyRepeat = 2,
                SelectedControlLevel = new SelectOneViewModel { ItemGuid = level.ToString() },
                PrimaryScope = new SelectOneViewModel { ItemGuid = scope.ToString() },
                SelectedClasses = new[] { classA.ToString() }, SelectedScopes = new[] { scope.ToString() },
                SelectedMethods = new[] { method.ToString() }, SelectedTechnics = new[] { technic.ToString() },
                AchievementGWKs = new CheckboxListExerciseToAchievementGWKViewModel(),
                AditionalAchievementGWKs = new CheckboxListExerciseToAchievementGWKViewModel()
            };
            // The lists come from the controller rather than being built here. With an exerciseId,
            // each item carries the id of its existing link.
            foreach (var additionals in new[] { false, true })
            {
                var view = (PartialViewResult)(additionals ? Manager(admin).GetAdditionalAchievements(new[] { classA }, new[] { scope }, null, exerciseId)
                                                           : Manager(admin).GetAchievements(new[] { classA }, new[] { scope }, null, exerciseId));
                var list = additionals ? ((ExerciseCoEViewModel)view.Model).AditionalAchievementGWKs : ((ExerciseCoEViewModel)view.Model).AchievementGWKs;
                // Each list holds only its own kind, so the filter ticks whichever of the two it
                // contains. Main items get percent (40 by default), additional ones 10.
                foreach (var item in list.ListOfEtAItems.Where(i => i.Checkbox.Value == achievement.ToString() || i.Checkbox.Value == additional.ToString()))
                {
                    item.Checkbox.Selected = true;
                    item.Percent = (additionals ? 10 : percent).ToString();
                }
                (additionals ? model.AditionalAchievementGWKs : model.AchievementGWKs).ListOfEtAItems = list.ListOfEtAItems.ToList();
            }
            return model;
        }

        private Guid Create(string user, string name)
        {
            var form = Form(name);
            var result = (RedirectToRouteResult)Manager(user).Create(form, null);
            // A successful Create redirects to Edit with the new exercise's id.
            Assert.Equal("Edit", result.RouteValues["action"]);
            return (Guid)result.RouteValues["id"];
        }

        private static Exercise Read(Guid id)
        {
            return Database.NewRepository().First<Exercise>(x => x.ExercisesID == id);
        }

        /// <summary>
        /// A serialize and deserialize round trip turns the anonymous result data into
        /// dictionaries, with numbers as int and arrays as ArrayList.
        /// </summary>
        private static IDictionary<string, object> Json(JsonResult result)
        {
            var serializer = new JavaScriptSerializer();
            return serializer.Deserialize<Dictionary<string, object>>(serializer.Serialize(result.Data));
        }

        [Fact]
        public void CreateSavesTheExerciseWithItsChosenListsAndAchievements()
        {
            var id = Create(teacher, "new");

            var exercise = Read(id);
            Assert.Equal(prefix + "new", exercise.Name);
            Assert.Equal(Web.UserId(teacher), exercise.CreatedBy);
            // HowManyRepeat = 2 from the form is stored as NumberOfRepetitions.
            Assert.Equal(2, exercise.NumberOfRepetitions);
            Assert.Equal(level, exercise.ControlLevelID);
            Assert.Equal(scope, exercise.ScopeID);
            Assert.Equal(new[] { classA }, exercise.Classes.Select(x => x.ClassID));
            Assert.Equal(new[] { scope }, exercise.Scope.Select(x => x.ScopeID));
            Assert.Equal(new[] { method }, exercise.Methods.Select(x => x.MethodID));
            Assert.Equal(new[] { technic }, exercise.Technics.Select(x => x.TechnicID));
            // Percents come from Form: 40 for the main achievement and 10 for the additional one.
            Assert.Equal(new[] { achievement + ":40", additional + ":10" }.OrderBy(x => x), exercise.ExercisesToAchievementsGWK.Select(x => x.GwkID + ":" + x.Percent).OrderBy(x => x));
        }

        [Fact]
        public void FormHelpersOfferTheTechnicsOfTheChosenMethodsAndTheAchievementsOfTheChosenClassesAndScopes()
        {
            var technics = (ExerciseCoEViewModel)((PartialViewResult)Manager(teacher).GetTechnics(new[] { method }, null, null)).Model;
            Assert.Equal("SelectedTechnics", technics.Name);
            Assert.Equal(new[] { technic.ToString() }, technics.Technics.ListOfItems.Select(x => x.Checkbox.Value));

            var id = Create(teacher, "helpers");
            var achievements = (ExerciseCoEViewModel)((PartialViewResult)Manager(teacher).GetAchievements(new[] { classA }, new[] { scope }, null, id)).Model;
            var item = achievements.AchievementGWKs.ListOfEtAItems.Single();
            // The item is ticked with 40 because the saved exercise already links it.
            Assert.Equal(new[] { achievement.ToString(), "True", "40" }, new[] { item.Checkbox.Value, item.Checkbox.Selected.ToString(), item.Percent });
            Assert.Equal(Read(id).ExercisesToAchievementsGWK.Single(x => x.GwkID == achievement).ID.ToString(), item.ID);
            // Both achievements are linked only to class A, so class B yields an empty list.
            var none = (ExerciseCoEViewModel)((PartialViewResult)Manager(teacher).GetAdditionalAchievements(new[] { classB }, new[] { scope }, null, null)).Model;
            Assert.Empty(none.AditionalAchievementGWKs.ListOfEtAItems);
        }

        [Fact]
        public void AnInvalidFormIsShownAgainWithItsLists()
        {
            var form = Form("");
            var controller = Manager(admin);
            // Called directly, the action runs no model validation, so the error is added by hand.
            controller.ModelState.AddModelError("Name", "to pole jest wymagane");
            var view = (ViewResult)controller.Create(form, null);
            Assert.NotNull(((ExerciseCoEViewModel)view.Model).Classes);
        }

        [Fact]
        public void TheOwnerEditsAndKeepsBothAchievementListsAnotherTeacherIsRefused()
        {
            var id = Create(teacher, "edit");
            // Another teacher gets null rather than a view, while an unknown id gets
            // HttpNotFoundResult.
            Assert.Null(Manager(otherTeacher).Edit(id));
            Assert.IsType<HttpNotFoundResult>(Manager(admin).Edit(Guid.NewGuid()));
            // The form opens with the exercise's primary scope and its achievements, percent and link id.
            var opened = (ExerciseCoEViewModel)((ViewResult)Manager(admin).Edit(id)).Model;
            Assert.Equal(new[] { scope.ToString() }, opened.PrimaryScope.Items.Where(x => x.Selected).Select(x => x.Value));
            var linked = opened.AchievementGWKs.ListOfEtAItems.Single(x => x.Checkbox.Value == achievement.ToString());
            Assert.Equal(new[] { "True", "40", Read(id).ExercisesToAchievementsGWK.Single(x => x.GwkID == achievement).ID.ToString() }, new[] { linked.Checkbox.Selected.ToString(), linked.Percent, linked.ID });

            // Passing the id makes the items carry their link ids, so the edit changes the
            // existing links.
            var form = Form("edited", id, percent: 75);
            form.ID = id;
            var result = (RedirectToRouteResult)Manager(teacher).Edit(form, null);

            Assert.Equal(id, result.RouteValues["id"]);
            var exercise = Read(id);
            Assert.Equal(prefix + "edited", exercise.Name);
            Assert.Equal(Web.UserId(teacher), exercise.UpdatedBy);
            Assert.Equal(new[] { achievement + ":75", additional + ":10" }.OrderBy(x => x), exercise.ExercisesToAchievementsGWK.Select(x => x.GwkID + ":" + x.Percent).OrderBy(x => x));

            // A linked achievement whose percent is cleared keeps its link at 0.
            form = Form("edited", id);
            form.ID = id;
            form.AchievementGWKs.ListOfEtAItems.Single(x => x.Checkbox.Value == achievement.ToString()).Percent = "";
            Manager(teacher).Edit(form, null);
            Assert.Equal(0, Read(id).ExercisesToAchievementsGWK.Single(x => x.GwkID == achievement).Percent);
        }

        [Fact]
        public void DeleteFlagsTheOwnersExerciseOnly()
        {
            var id = Create(teacher, "delete");
            // A refused delete returns null and leaves DelFlg false.
            Assert.Null(Manager(otherTeacher).DeleteConfirmed(id));
            Assert.False(Read(id).DelFlg);

            Assert.Equal("Index", ((RedirectToRouteResult)Manager(teacher).DeleteConfirmed(id)).RouteValues["action"]);
            Assert.True(Read(id).DelFlg);
            Assert.DoesNotContain(((ExerciseListViewModel)((ViewResult)Manager(teacher).Index()).Model).ExercisesList, x => x.ExercisesID == id);
        }

        [Fact]
        public void CopyAddsAKopiaWithTheSameLinksForTheCopier()
        {
            var id = Create(teacher, "copy");
            // The ajax request makes Copy answer with the _RefreshTable partial.
            var controller = Web.Ajax(Manager(otherTeacher));

            var view = (PartialViewResult)controller.Copy(id);

            Assert.Equal("_RefreshTable", view.ViewName);
            var copy = Database.NewRepository().First<Exercise>(x => x.Name == prefix + "copy KOPIA");
            Assert.Equal(Web.UserId(otherTeacher), copy.CreatedBy);
            Assert.Equal(new[] { classA }, copy.Classes.Select(x => x.ClassID));
            Assert.Equal(new[] { technic }, copy.Technics.Select(x => x.TechnicID));
            // Both achievement links are copied.
            Assert.Equal(2, copy.ExercisesToAchievementsGWK.Count);
            Assert.Contains(((ExerciseListViewModel)view.Model).ExercisesList, x => x.ExercisesID == copy.ExercisesID);
        }

        [Fact]
        public void SearchFindsTheExercisesOfAClassAndOfAnAchievement()
        {
            var first = Create(teacher, "s1");
            var second = Create(admin, "s2");
            using (var repository = Database.NewRepository())
            {
                var exercise = repository.First<Exercise>(x => x.ExercisesID == second);
                // Moves the second exercise from class A to class B.
                exercise.Classes.Remove(exercise.Classes.Single());
                exercise.Classes.Add(repository.First<SchoolClass>(x => x.ClassID == classB));
                repository.SaveChanges();
            }

            Func<ExerciseSearchModel, IEnumerable<Guid>> search = model =>
            {
                model.ControlLevel = new SelectOneViewModel();
                var view = (PartialViewResult)Manager(teacher).Search(model);
                Assert.Equal("_RefreshTable", view.ViewName);
                return ((ExerciseListViewModel)view.Model).ExercisesList.Select(x => x.ExercisesID);
            };
            Assert.Equal(new[] { second }, search(new ExerciseSearchModel { SchoolClasses = new SelectOneViewModel { ItemGuid = classB.ToString() } }));
            // Both exercises link the achievement, whoever owns them.
            Assert.Equal(new[] { first, second }.OrderBy(x => x), search(new ExerciseSearchModel { Achievements = new MultiSelectViewModel { ItemGuids = new[] { achievement.ToString() } } }).OrderBy(x => x));
            var unused = Guid.NewGuid();
            using (var repository = Database.NewRepository())
            {
                // An achievement that no exercise links must give an empty result.
                repository.Create(new AchievementGWK { GwkID = unused, Code = "K", Name = prefix + "unused", CreateDate = DateTime.Now, CreatedBy = Web.UserId(admin) });
                repository.SaveChanges();
            }
            Assert.Empty(search(new ExerciseSearchModel { Achievements = new MultiSelectViewModel { ItemGuids = new[] { unused.ToString() } } }));
        }

        [Fact]
        public void ThePagedListSearchesSortsAndPages()
        {
            // Created in the order p2, p10, p1. The assertions expect p1, p2, p10 ascending by
            // name.
            foreach (var name in new[] { "p2", "p10", "p1" }) Create(teacher, name);
            Func<string, string, int, IDictionary<string, object>> list = (user, dir, start) => Json(Manager(user).ExercisesList(new DataTableParams
            {
                Param = new jQueryDataTableParamModel { sEcho = "7", sSearch = prefix + "p", iDisplayStart = start, iDisplayLength = 2, sColumns = "Image,Code,Name,Classes,Played,Actions", iSortCol_ = 2, sSortDir_ = dir }
            }));
            Func<IDictionary<string, object>, IEnumerable<IDictionary<string, object>>> rows = page => ((ArrayList)page["aaData"]).Cast<IDictionary<string, object>>();

            // Ascending from row 2 leaves one row, p10. Descending from row 0 gives p10 then p2.
            var last = list(teacher, "asc", 2);
            Assert.Equal("7", last["sEcho"]);
            Assert.Equal(3, last["iTotalDisplayRecords"]);
            // The total covers every exercise in the shared database, so it is only bounded below.
            Assert.True((int)last["iTotalRecords"] >= 3);
            var row = rows(last).Single();
            Assert.Equal(new object[] { prefix + "p10", "Cp10", true, true, 0 }, new[] { row["Name"], row["Code"], row["IsOwner"], row["CanBeEdited"], row["PlayedTimes"] });
            Assert.Equal(new[] { prefix + "p10", prefix + "p2" }, rows(list(teacher, "desc", 0)).Select(x => x["Name"]));
            // Another teacher's rows are listed but are not editable.
            Assert.All(rows(list(otherTeacher, "asc", 0)), x => Assert.False((bool)x["CanBeEdited"]));
        }

        [Fact]
        public void IndexAndDetailsShowTheExercisesFromTheDatabase()
        {
            var id = Create(teacher, "details");

            var index = (ExerciseListViewModel)((ViewResult)Manager(admin).Index()).Model;
            // The index spans all live exercises in the shared database, not only this test's.
            var all = Database.NewRepository().GetAll<Exercise>(x => !x.DelFlg).ToList();
            Assert.Equal(all.Count, index.ExercisesList.Count);
            // Minutes times repetitions (at least 1), untimed ones counting 0, summed and divided
            // by 45. Example: 30 min × 2 = 60, and 60 / 45 → 1.
            Assert.Equal((int)all.Sum(x => x.EstimatedTime.HasValue ? x.EstimatedTime.Value.TotalMinutes * Math.Max(x.NumberOfRepetitions ?? 1, 1) : 0) / 45, index.HowManyLessonHours);

            var details = Manager(admin).Details(id);
            var model = (ExerciseViewModel)details.Model;
            Assert.Equal(prefix + "details", model.ExerciseModel.Name);
            Assert.Equal(new[] { prefix + "A" }, model.Classes.ListOfItems.Select(x => x.Text));
            Assert.Equal(new[] { prefix + "G" }, model.AditionalAchievementGWKs.ListOfEtAItems.Select(x => x.Checkbox.Text));
            Assert.Equal(teacher, details.ViewData["UserNameCreate"]);
        }

        [Fact]
        public void TheScheduleDaySearchAnswersJsonWithAnEmptyPrimaryScopeForAnExerciseWithoutOne()
        {
            var form = Form("unscoped");
            // An empty selection leaves the exercise without a primary scope.
            form.PrimaryScope = new SelectOneViewModel();
            var id = (Guid)((RedirectToRouteResult)Manager(teacher).Create(form, null)).RouteValues["id"];
            var schedule = Guid.NewGuid();
            using (var repository = Database.NewRepository())
            {
                repository.Create(new Schedule { ScheduleID = schedule, Name = prefix, CreateDate = DateTime.Now, CreatedBy = Web.UserId(teacher), NumberOfDays = 1, SchoolClassID = classA });
                repository.SaveChanges();
            }
            var controller = Manager(teacher);
            // Switches this controller to the schedule-day region, which makes the model search
            // answer JSON.
            controller.Search(SearchRegions.ScheduleDayRegion, schedule);

            var json = Json((JsonResult)controller.Search(new ExerciseSearchModel { SchoolClasses = new SelectOneViewModel { ItemGuid = classA.ToString() }, ControlLevel = new SelectOneViewModel() }));
            var entry = ((ArrayList)json["Model"]).Cast<IDictionary<string, object>>().Single(x => (string)x["guid"] == id.ToString());
            // A missing primary scope is sent as an empty string.
            Assert.Equal("", entry["primaryScopeWeight"]);
        }

        [Fact]
        public void TheManagersSearchAnswersTheTableAfterTheScheduleDayEditorAskedForItsForm()
        {
            var dayEditor = Manager(teacher);
            dayEditor.Search(SearchRegions.ScheduleDayRegion, Guid.NewGuid());
            var manager = Manager(teacher);
            // The region lives in TempData, so the manager starts with what the day editor stored
            // there.
            manager.TempData = dayEditor.TempData;

            // Switching back to the manager's region must override the stored schedule-day state.
            manager.Search(SearchRegions.ExerciseManagerRegion, null);

            Assert.Equal("_RefreshTable", ((PartialViewResult)manager.Search(new ExerciseSearchModel { ControlLevel = new SelectOneViewModel() })).ViewName);
        }

        [Fact]
        public void TheExercisesOfAScheduleCountHowOftenTheScheduleUsesThem()
        {
            var used = Create(teacher, "used");
            var foreign = Create(otherTeacher, "foreign");
            var untimed = Form("untimed");
            // An exercise with no estimated time must appear in the JSON with 0.
            untimed.EstimatedTime = null;
            Manager(teacher).Create(untimed, null);
            var schedule = Guid.NewGuid();
            var by = Web.UserId(teacher);
            using (var repository = Database.NewRepository())
            {
                // Two days with one hour each, and each hour uses "used", so it counts 2.
                repository.Create(new Schedule { ScheduleID = schedule, Name = prefix, CreateDate = DateTime.Now, CreatedBy = by, NumberOfDays = 2, SchoolClassID = classA });
                for (int day = 1; day <= 2; day++)
                {
                    var dayId = Guid.NewGuid();
                    var hourId = Guid.NewGuid();
                    repository.Create(new ScheduleDay { ScheduleDayID = dayId, Name = "d" + day, ScheduleID = schedule, CreateDate = DateTime.Now, CreatedBy = by, DayNumber = day });
                    repository.Create(new ScheduleDaysHour { ScheduleDaysHourID = hourId, Name = "1", ScheduleDayID = dayId, EstimatedTime = 45, CreateDate = DateTime.Now, CreatedBy = by });
                    repository.Create(new HoursToExercises { ExercisesID = used, ScheduleDaysHourID = hourId, CreateDate = DateTime.Now });
                }
                repository.SaveChanges();
            }

            var view = (PartialViewResult)Manager(teacher).ExercisesForSchedule(schedule);
            var exercises = (List<ScheduleExercise>)view.Model;
            Assert.Equal(2, exercises.Single(x => x.ExerciseModel.ExercisesID == used).HowManyUses);
            // The other teacher's exercise is left out even though it has class A.
            Assert.DoesNotContain(exercises, x => x.ExerciseModel.ExercisesID == foreign);

            var json = new JavaScriptSerializer().Serialize(((JsonResult)Manager(teacher).ExercisesForScheduleJson(schedule)).Data);
            var entries = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(json);
            var entry = entries.Single(x => (string)x["id"] == used.ToString());
            // 30 comes from the form's 30 minutes, 2 from the two hours.
            Assert.Equal(new object[] { 30, 2 }, new[] { entry["estimatedTime"], entry["used"] });
            Assert.Contains(entries, x => (string)x["name"] == prefix + "untimed" && (int)x["estimatedTime"] == 0);
            Assert.DoesNotContain(entries, x => (string)x["id"] == foreign.ToString());
        }

        /// <summary>
        /// Upload reads size, name and type from these overrides; SaveAs writes a short file
        /// whatever Length says.
        /// </summary>
        private class PostedFile : HttpPostedFileBase
        {
            public int Length;
            public string Name = "plan.txt";
            public override int ContentLength { get { return Length; } }
            public override string FileName { get { return Name; } }
            public override string ContentType { get { return "text/plain"; } }
            public override void SaveAs(string filename) { File.WriteAllText(filename, "plan"); }
        }

        [Fact]
        public void UploadTakesAFileUpToFiveMegabytesAndRefusesALargerOne()
        {
            var controller = new UploadFileController(Database.NewRepository()).As(admin);
            // Exactly 5 × 1024 × 1024 = 5,242,880 bytes is accepted into the temporary folder,
            // while one byte more is refused.
            var accepted = (PartialViewResult)controller.Upload(new PostedFile { Length = 5 * 1024 * 1024 });
            var file = (Areas.Exercises.ViewModels.UploadFilesViewModels.UploadFileViewModel)accepted.Model;
            Assert.True(file.IsTemporary);
            Assert.True(File.Exists(Path.Combine(Helpers.UploadFiles.FileManager.UPLOAD_TEMP_PATH, file.Url)));
            Assert.Equal("text/plain", file.Type);

            var refused = Json((JsonResult)controller.Upload(new PostedFile { Length = 5 * 1024 * 1024 + 1 }));
            Assert.Equal("Błędny plik prosze o wybranie innego pliku", refused["error"]);
            // A page the server would run is not taken.
            Assert.Equal("Błędny plik prosze o wybranie innego pliku", Json((JsonResult)controller.Upload(new PostedFile { Length = 4, Name = "plan.aspx" }))["error"]);
        }
    }
}

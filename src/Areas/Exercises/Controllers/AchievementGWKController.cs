/*
 * Serves the admin and teacher screens for achievements: listing, viewing, creating, editing,
 * soft-deleting and filtering them. All reads and writes go through the injected repository, and
 * every query drops rows whose DelFlg is set. The admin list is fed to a jQuery DataTables grid by
 * AchievementsList, which reads paging, sorting and search values from the request. The teacher
 * views build their rows in memory with getAchivementsForClass, walking a class's schedules down
 * to exercise links. getTeacher gates those views by returning null for a user with no teacher
 * record. InsertDataIntoModel builds the create and edit forms, and the POST actions map the form
 * back onto the entity before SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Helpers;
using LinqKit;
namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class AchievementGWKController : Controller
    {
        /// <summary>
        /// Set once in the constructor; every data access in the controller uses it, so each
        /// request's reads and writes share one repository instance.
        /// </summary>
        private readonly IRepository _repository;

        public AchievementGWKController(IRepository repository)
        {
            _repository = repository;
        }

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Only users in the Admins role get the partial list; Index itself carries no role check.
        /// </summary>
        [Authorize(Roles = "Admins")]
        public ActionResult PartialIndex()
        {
            return PartialView("_Index");
        }

        /// <summary>
        /// Answers a DataTables server-side request and returns JSON with the echoed sEcho, the
        /// count of all non-deleted achievements, the count after the search filter, and one page
        /// of rows.
        /// </summary>
        public JsonResult AchievementsList(jQueryDataTableParamModel param)
        {
            int totalRecords = _repository.GetAll<AchievementGWK>(x => x.DelFlg == false).Count();
            // A missing iSortCol_0 value reaches Convert.ToInt32 as null and becomes 0, so it
            // falls through to the last branch and sorts by the IsAdditional text.
            int sortColumnIndex = Convert.ToInt32(Request["iSortCol_0"]);
            string sortDirection = Request["sSortDir_0"];

            var predicate = PredicateBuilder.True<AchievementGWK>();

            // Chooses the sort key per column: 1 is Code, 2 is Name, 5 is the class names joined
            // with <br/>, and any other index sorts by the "Tak"/"Nie" text of IsAdditional.
            // Columns 3 and 4 are handled just below.
            Func<AchievementGWK, object> orderingFunction = (c => sortColumnIndex == 1 ? c.Code :
                                                               sortColumnIndex == 2 ? c.Name :
                                                               sortColumnIndex == 5 ? Helpers.Utilities.ConvertListStringToString(c.Classes.Where(x => !x.DelFlg).Select(x => x.Name).ToList(), "<br/>") :
                                                               (c.IsAdditional ? "Tak" : "Nie"));

            if (sortColumnIndex == 3 || sortColumnIndex == 4)
            {
                // Column 3 sorts by link count and column 4 by the weighted percent sum. For
                // example, links with Percent 10 at 3 repetitions and Percent 5 with null
                // repetitions give 10*3 + 5*1 = 35. A repetition count that is null or not above
                // zero counts as 1.
                orderingFunction = x => sortColumnIndex == 3 ? (int?)x.ExercisesToAchievementsGWK.Count : x.ExercisesToAchievementsGWK.ToList().Sum(p => p.Percent.Value * (p.Exercises.NumberOfRepetitions > 0 && p.Exercises.NumberOfRepetitions != null ? p.Exercises.NumberOfRepetitions : 1));
            }
            if (!string.IsNullOrEmpty(param.sSearch))
            {
                // Name and Code match on a substring, but the class check needs an exact class
                // name, because Contains there runs on the sequence of names, not on each string.
                predicate = predicate.And(b =>
                    b.Name.Contains(param.sSearch) ||
                    b.Code.Contains(param.sSearch) ||
                    b.Classes.Select(x => x.Name).Contains(param.sSearch));
            }

            // The soft-delete filter is added after the search terms so that both displayResult
            // and the page query exclude deleted achievements.
            predicate = predicate.And(x => x.DelFlg == false);
            int displayResult = _repository.Search(predicate).Count();
            // Any direction other than exactly "asc", including a missing value, sorts descending.
            var orderType = sortDirection == "asc" ? OrderType.Asc : OrderType.Desc;

            // Fetches only the requested page, starting at iDisplayStart and taking iDisplayLength
            // rows, with the filter and ordering applied.
            var achievements = _repository.DataTable(predicate, orderType, orderingFunction, param.iDisplayStart, param.iDisplayLength);

            // The page is materialized first, so the helper calls and the weighted sums below run
            // in memory on the loaded rows. The percent here skips links to deleted exercises and
            // uses the same repetition weighting as the sort key.
            var result = achievements.ToList().Select(x =>
                new AchivementDataTableModel
                {
                    ID = x.GwkID,
                    TempID = x.GwkID,
                    Code = x.Code,
                    Name = x.Name,
                    ExercisesCount = x.ExercisesToAchievementsGWK.Where(z => z.Exercises.DelFlg == false).Count(),
                    Procent = Convert.ToInt32(x.ExercisesToAchievementsGWK.Where(z => z.Exercises.DelFlg == false).ToList().Sum(p => p.Percent * (p.Exercises.NumberOfRepetitions > 0 && p.Exercises.NumberOfRepetitions != null ? p.Exercises.NumberOfRepetitions : 1))),
                    IsAdditional = x.IsAdditional == true ? "Tak" : "Nie",
                    Classes = (Helpers.Utilities.ConvertListStringToString(x.Classes.Where(c => !c.DelFlg).Select(c => c.Name).ToList(), "<br/>"))
                }).ToList();

            return Json(new
            {
                sEcho = param.sEcho,
                iTotalRecords = totalRecords,
                iTotalDisplayRecords = displayResult,
                data = result
            }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Teacher view of the achievements reached through one student class's schedules. id is
        /// the student class, and the request gets no view when the user is not a teacher.
        /// </summary>
        public ActionResult IndexTeacher(Guid id)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
            {
                return null;
            }

            // Both menus are marked as the Schedules section, the first for the teacher and the
            // second for the class given by id.
            ViewData["TeacherMenu"] = School.Controllers.TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            ViewData["TeacherClassMenu"] = School.Controllers.TeachersController.SetTeacherClassMenuViewModel(id, School.ViewModels.TeacherViewModels.TeacherClassMenuType.Schedules);

            var teacherItems = getAchivementsForClass(id, teacher);

            return View(teacherItems);
        }

        /// <summary>
        /// Walks every non-deleted schedule of this teacher for the class, then its days, hours,
        /// non-deleted exercises and their achievement links. It keeps the first row seen for each
        /// achievement and skips later duplicates.
        /// </summary>
        private List<AchivementDataTableModel> getAchivementsForClass(Guid id, Teachers teacher)
        {
            var schedules = _repository.GetAll<Schedule>(x => x.TeacherID == teacher.TeacherID && x.StudentClassID == id && x.DelFlg == false).ToList();

            var model = new List<AchivementDataTableModel>();
            // All days across all of these schedules are collected once, so each achievement's
            // Procent is summed over every day of the class, not just the day where it was first
            // found.
            var days = schedules.SelectMany(x => x.ScheduleDays).ToList();
            foreach(var schedule in schedules)
            {
                foreach(var day in schedule.ScheduleDays)
                {
                    foreach (var hour in day.ScheduleDaysHours)
                    {
                        foreach (var exercise in hour.Exercises.Where(x => !x.Exercises.DelFlg))
                        {
                            foreach (var gwk in exercise.Exercises.ExercisesToAchievementsGWK)
                            {
                                // Duplicates are detected by the achievement's GwkID, which is
                                // what ID is filled with below. TempID keeps the ID of the link
                                // that was found first.
                                if(!model.Any(x => x.ID == gwk.AchievementsGWK.GwkID))
                                {
                                    // Classes and Scopes are comma-joined GUID strings, and Type
                                    // is the type GUID as text. SearchForClass filters on these
                                    // strings. With no type, the Nullable<Guid> ToString gives an
                                    // empty string.
                                    model.Add(new AchivementDataTableModel
                                    {
                                        ID = gwk.GwkID,
                                        TempID = gwk.ID,
                                        Code = gwk.AchievementsGWK.Code,
                                        Name = gwk.AchievementsGWK.Name,
                                        Procent = days.Sum(x => getProcentForAchivements(gwk, x)),
                                        Classes = String.Join(",", gwk.AchievementsGWK.Classes.Where(x => !x.DelFlg).Select(x => x.ClassID.ToString())),
                                        Scopes = String.Join(",", gwk.AchievementsGWK.Scopes.Where(x => !x.DelFlg).Select(x => x.ScopeID.ToString())),
                                        Type = gwk.AchievementsGWK.AchivementTypeID.ToString(),
                                        IsAdditional = gwk.AchievementsGWK.IsAdditional ? "Tak" : "Nie"
                                    });
                                }
                            }
                        }
                    }
                }
            }
            return model;
        }


        /// <summary>
        /// Adds up the link percents for one achievement over the events of one schedule day. For
        /// example, two past events whose hours each hold one exercise linking this achievement at
        /// Percent 20 give 40. Unlike the admin list, no repetition weighting is applied.
        /// </summary>
        private int getProcentForAchivements(ExercisesToAchievementsGWK achievementLink, ScheduleDay day)
        {
            int procent = 0;
            // Counts only non-deleted events whose start date falls strictly before today. An
            // event scheduled for today does not count until the next day.
            var events = day.hopscotch_Schedule_Events.Where(x => !x.DelFlg && x.StartDate.Date < DateTime.Now.Date);
            if (events.Count() > 0)
                procent = Convert.ToInt32(events.Sum(x => x.ScheduleDaysHour.Exercises.Where(z => !z.Exercises.DelFlg).Sum(z => z.Exercises.ExercisesToAchievementsGWK.Where(p => p.GwkID == achievementLink.GwkID).Sum(p => p.Percent.Value))));

            return procent;
        }

        private DataTableJsonModel getDataTableJson(jQueryDataTableParamModel param)
        {
            DataTableJsonModel json = new DataTableJsonModel();
            return json;
        }

        /// <summary>
        /// Returns the partial view with the names of the non-deleted exercises linked to the
        /// achievement given by id.
        /// </summary>
        public ActionResult GwkInExercise(Guid id)
        {
            List<string> exercies = new List<string>();
            // First is expected to find the achievement. The chain follows each link to its
            // exercise and keeps only the names.
            exercies = _repository.First<AchievementGWK>(x => x.GwkID == id).ExercisesToAchievementsGWK.Where(x => !x.Exercises.DelFlg).Select(x => x.Exercises).Select(x => x.Name).ToList();
            return PartialView("_GwkInExercise",exercies);
        }

        /// <summary>
        /// Read-only details page. The teacher menu is added only when the current user maps to a
        /// teacher, so admins who are not teachers see the page without it.
        /// </summary>
        public ActionResult Details(Guid id)
        {
            var gwk = _repository.First<AchievementGWK>(x => x.GwkID == id);
            var model = new AchievementGWKViewModel();

            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = School.Controllers.TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }

            model.Gwk = gwk;
            // Only the achievement's own non-deleted classes are listed, all pre-checked. The
            // scope list below follows the same pattern. A fresh AccordionID gives each rendered
            // list its own id.
            model.Classes = new Hopscotch.ViewModels.TemplatesViewModels.CheckboxListViewModel
            {
                AccordionID = Guid.NewGuid().ToString(),
                Name = "SelectedClasses",
                Header = "Klasy",
                ListOfItems = gwk.Classes.Where(x => !x.DelFlg).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ClassID.ToString(), Selected = true })
            };       
            model.Scopes = new Hopscotch.ViewModels.TemplatesViewModels.CheckboxListViewModel
            {
                AccordionID = Guid.NewGuid().ToString(),
                Name = "SelectedScopes",
                Header = "Zakresy przedmiotowe",
                ListOfItems = gwk.Scopes.Where(x => !x.DelFlg).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ScopeID.ToString(), Selected = true })
            };

            // The creator is looked up by provider user key. The updater lookup runs only when
            // UpdatedBy has a value, and otherwise the name is empty.
            ViewBag.UserNameCreate = Membership.GetUser(gwk.CreatedBy).UserName;
            ViewBag.UserNameUpdate = gwk.UpdatedBy.HasValue ? Membership.GetUser(gwk.UpdatedBy).UserName : String.Empty;
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Create()
        {
            var model = InsertDataIntoModel(null);
            return View(model);
        }

        /// <summary>
        /// Saves a new achievement from the form and redirects to Index with a message in TempData.
        /// </summary>
        [Authorize(Roles = "Admins")]
        [HttpPost]
        public ActionResult Create(AchievementGWKCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                var gwk = new AchievementGWK();
                // The key is generated here, before the related classes and scopes are attached.
                gwk.GwkID = Guid.NewGuid();

                // An empty type selection, such as the "-- BRAK --" entry, stores no type instead
                // of parsing an empty GUID.
                if (!string.IsNullOrEmpty(model.SelectedAchivementType.ItemGuid))
                {
                    gwk.AchivementTypeID = Guid.Parse(model.SelectedAchivementType.ItemGuid);
                }
                else
                {
                    gwk.AchivementTypeID = null;
                }

                gwk.Name = model.Name;
                gwk.IsAdditional = model.IsAdditional;
                gwk.Code = model.Code;
                gwk.CreateDate = DateTime.Now;
                // The creator is the signed-in user's provider key, cast to Guid.
                gwk.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                // Each selected class id is parsed and resolved to its entity one by one. A value
                // that is not a GUID makes Guid.Parse throw a FormatException.
                if (model.SelectedClasses != null)
                {
                    foreach (var i in model.SelectedClasses)
                    {
                        var guid = Guid.Parse(i);
                        gwk.Classes.Add(_repository.First<SchoolClass>(x => x.ClassID == guid));
                    }
                }

                if (model.SelectedScopes != null)
                {
                    foreach (var z in model.SelectedScopes)
                    {
                        var guid = Guid.Parse(z);
                        gwk.Scopes.Add(_repository.First<Scope>(x => x.ScopeID == guid));
                    }
                }

                _repository.Create(gwk);
                _repository.SaveChanges();
                TempData["Message"] = "Osiągnięcie zostało pomyślnie dodane";
                return RedirectToAction("Index");
            }

            // On validation failure the form is rebuilt from an empty achievement, so it is shown
            // blank.
            return View(InsertDataIntoModel(null));
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var gwk = _repository.First<AchievementGWK>(x => x.GwkID == id);
            var model = InsertDataIntoModel(gwk);
            return View(model);
        }

        /// <summary>
        /// Updates an achievement by working out which class and scope links to add and which to
        /// remove, instead of clearing and refilling the collections.
        /// </summary>
        [Authorize(Roles = "Admins")]
        [HttpPost]
        public ActionResult Edit(AchievementGWKCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                var gwk = _repository.First<AchievementGWK>(x => x.GwkID == model.ID);

                // Candidate ids are all non-deleted classes and scopes as strings, so they can be
                // compared directly with the posted string values.
                var allClasses = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => x.ClassID.ToString()); 
                var allScopes = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList().Select(x => x.ScopeID.ToString());
                var classes = gwk.Classes.Where(x => !x.DelFlg).Select(x => x.ClassID.ToString()).ToList();
                var scopes = gwk.Scopes.Where(x => !x.DelFlg).Select(x => x.ScopeID.ToString()).ToList();

                var guid = new Guid();
                var removeClasses = new List<string>();
                var addClasses = new List<string>();
                var removeScopes = new List<string>();
                var addScopes = new List<string>();

                // For each candidate class: if it is selected and not yet linked, it goes to
                // addClasses; if it is linked and not selected, it goes to removeClasses. Example:
                // current links {A, B} and selection {B, C} give add {C} and remove {A}. Links to
                // deleted classes are never candidates, so they stay as they are.
                foreach (var classGuid in allClasses)
                {
                    if (model.SelectedClasses != null)
                    {
                        if (model.SelectedClasses.FirstOrDefault(x => x == classGuid) != null && !classes.Contains(classGuid))
                        {
                            addClasses.Add(classGuid);
                            continue;
                        }

                        //Delete class
                        if (model.SelectedClasses.FirstOrDefault(x => x == classGuid) == null && classes.Contains(classGuid))
                        {
                            removeClasses.Add(classGuid);
                            continue;
                        }
                    }
                    else
                    {
                        // With no class selected at all, every current non-deleted class link is
                        // removed here.
                        foreach (var i in classes)
                        {
                            guid = Guid.Parse(i);
                            gwk.Classes.Remove(_repository.First<SchoolClass>(x => x.ClassID == guid));
                        }
                    }
                }

                // Scopes follow exactly the same add and remove rules as the classes above.
                foreach (var scopeGuid in allScopes)
                {
                    if (model.SelectedScopes != null)
                    {
                        if (model.SelectedScopes.FirstOrDefault(x => x == scopeGuid) != null && !scopes.Contains(scopeGuid)) {
                            addScopes.Add(scopeGuid);
                            continue;
                        }


                        if (model.SelectedScopes.FirstOrDefault(x => x == scopeGuid) == null && scopes.Contains(scopeGuid))
                        {
                            removeScopes.Add(scopeGuid);
                            continue;
                        }
                    }
                    else
                    {
                        foreach (var z in scopes)
                        {
                            guid = Guid.Parse(z);
                            gwk.Scopes.Remove(_repository.First<Scope>(x => x.ScopeID == guid));
                        }
                    }
                }


                // The changes are applied only after both diff loops finish, so the lists compared
                // above still reflect the state that was loaded.
                if (addClasses.Count > 0)
                {
                    foreach (var i in addClasses)
                    {
                        guid = Guid.Parse(i);
                        gwk.Classes.Add(_repository.First<SchoolClass>(x => x.ClassID == guid));
                    }
                }

                if (removeClasses.Count > 0)
                {
                    foreach (var i in removeClasses)
                    {
                        guid = Guid.Parse(i);
                        gwk.Classes.Remove(_repository.First<SchoolClass>(x => x.ClassID == guid));
                    }
                }

                if (addScopes.Count > 0)
                {
                    foreach(var z in addScopes)
                    {
                        guid = Guid.Parse(z);
                        gwk.Scopes.Add(_repository.First<Scope>(x => x.ScopeID == guid));
                    }
                }

                if (removeScopes.Count > 0)
                {
                    foreach(var z in removeScopes)
                    {
                        guid = Guid.Parse(z);
                        gwk.Scopes.Remove(_repository.First<Scope>(x => x.ScopeID == guid));
                    }
                }

                gwk.Name = model.Name;
                gwk.Code = model.Code;

                // As in Create, an empty type selection clears the type.
                if (!string.IsNullOrEmpty(model.SelectedAchivementType.ItemGuid))
                {
                    gwk.AchivementTypeID = Guid.Parse(model.SelectedAchivementType.ItemGuid);
                }
                else
                {
                    gwk.AchivementTypeID = null;
                }
                gwk.IsAdditional = model.IsAdditional;
                gwk.UpdateDate = DateTime.Now;
                gwk.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                _repository.Update(gwk);
                _repository.SaveChanges();
                TempData["Message"] = "Osiągnięcie zostało pomyślnie edytowane";
                return RedirectToAction("Index");
            }
            // On validation failure the form is rebuilt from the stored record, not from the
            // posted values.
            return View(InsertDataIntoModel(_repository.First<AchievementGWK>(x => x.GwkID == model.ID)));
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<AchievementGWK>(x => x.GwkID == id));
        }

        /// <summary>
        /// The ActionName lets the confirming POST share the Delete URL with the GET confirmation
        /// page.
        /// </summary>
        [Authorize(Roles = "Admins")]
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var gwk = _repository.First<AchievementGWK>(x => x.GwkID == id);
            // A soft delete: the row stays and only DelFlg is set, so the list and search queries
            // here stop showing it.
            gwk.DelFlg = true;
            _repository.Update(gwk);
            _repository.SaveChanges();
            TempData["Message"] = "Osiągnięcie zostało pomyślnie usunięte";
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Method that is responsible for inseting values into model
        /// </summary>
        /// <param name="item">AchievementGWK</param>
        /// <returns>The AchievementGWKCoEViewModel</returns>
        private AchievementGWKCoEViewModel InsertDataIntoModel(AchievementGWK item)
        {
            IEnumerable<SelectListItem> selectListItemClasses, selectListItemScopes;
            var model = new AchievementGWKCoEViewModel();

            var classes = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList();
            var scopes = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList();

            if (item != null)
            {
                var itemClasses = item.Classes.Where(x => !x.DelFlg);
                var itemScopes = item.Scopes.Where(x => !x.DelFlg);
                // Pre-selection checks whether each class or scope is among the achievement's own
                // non-deleted links. These Select calls are lazy, so they run only when the view
                // enumerates them.
                selectListItemClasses = classes.Select(x => new SelectListItem { Text = x.Name, Value = x.ClassID.ToString(), Selected = itemClasses.Contains(x) });
                selectListItemScopes = scopes.Select(x => new SelectListItem { Text = x.Name, Value = x.ScopeID.ToString(), Selected = itemScopes.Contains(x) });
            }
            else
            {
                // A blank entity stands in for the new record, so GwkID is Guid.Empty and the type
                // list below takes its no-selection branch.
                item = new AchievementGWK();
                selectListItemClasses = classes.Select(x => new SelectListItem { Text = x.Name, Value = x.ClassID.ToString() });
                selectListItemScopes = scopes.Select(x => new SelectListItem { Text = x.Name, Value = x.ScopeID.ToString()});
            }

            model.ID = item.GwkID;
            model.Name = item.Name;
            model.Code = item.Code;
            model.IsAdditional = item.IsAdditional;
            model.Classes = new Hopscotch.ViewModels.TemplatesViewModels.CheckboxListViewModel()
            {
                AccordionID = Guid.NewGuid().ToString(),
                Name = "SelectedClasses",
                Header = "Klasy",
                ListOfItems = selectListItemClasses
            };
            model.Scopes = new Hopscotch.ViewModels.TemplatesViewModels.CheckboxListViewModel()
            {
                AccordionID = Guid.NewGuid().ToString(),
                Name = "SelectedScopes",
                Header = "Zakresy przedmiotowe",
                ListOfItems = selectListItemScopes
            };
            // A stored achievement gets its type marked as selected, and ItemGuid is its type GUID
            // as text, which is empty when it has none. A new one gets an unselected list and an
            // empty ItemGuid.
            model.SelectedAchivementType = item.GwkID != Guid.Empty ? new ViewModels.TemplatesViewModels.SelectOneViewModel() { Items = _repository.GetAll<AchievementsType>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.AchivementTypeID.ToString(), Selected = item.AchivementTypeID == x.AchivementTypeID }), ItemGuid = item.AchivementTypeID.ToString() } :
                                                                       new ViewModels.TemplatesViewModels.SelectOneViewModel() { Items = _repository.GetAll<AchievementsType>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.AchivementTypeID.ToString() }), ItemGuid = "" } ;

            return model;
        }

        /// <summary>
        /// Builds the admin filter controls. Each list gets a "-- BRAK --" entry with an empty
        /// value at the end, which the POST handler reads as "has none".
        /// </summary>
        [ActionName("AchievementsSearch")]
        public ActionResult Search()
        {
            var model = new AchievementSearchModel();
            var classes = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ClassID.ToString() }).ToList();
            classes.Add(new SelectListItem { Text = "-- BRAK --", Value = ""});
            model.SchoolClasses = new ViewModels.TemplatesViewModels.SelectOneViewModel() { Items = classes, ItemGuid = "" };

            var achievementsTypes = _repository.GetAll<AchievementsType>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.AchivementTypeID.ToString() }).ToList();
            achievementsTypes.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.AchievementsTypes = new ViewModels.TemplatesViewModels.SelectOneViewModel() { Items = achievementsTypes, ItemGuid = "" };

            var scopes = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ScopeID.ToString() }).ToList();
            scopes.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Scopes = new ViewModels.TemplatesViewModels.MultiSelectViewModel() { Items = scopes };

            return PartialView("_SearchControls", model);
        }

        /// <summary>
        /// Same controls as the admin filter, plus the student class id, so the POST can rebuild
        /// that class's achievements.
        /// </summary>
        [ActionName("AchievementsForClassSearch")]
        public ActionResult Search(Guid id)
        {
            var model = new AchievementForClassSearchModel();
            model.StudentClassID = id;
            var classes = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ClassID.ToString() }).ToList();
            classes.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.SchoolClasses = new ViewModels.TemplatesViewModels.SelectOneViewModel() { Items = classes, ItemGuid = "" };

            var achievementsTypes = _repository.GetAll<AchievementsType>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.AchivementTypeID.ToString() }).ToList();
            achievementsTypes.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.AchievementsTypes = new ViewModels.TemplatesViewModels.SelectOneViewModel() { Items = achievementsTypes, ItemGuid = "" };

            var scopes = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ScopeID.ToString() }).ToList();
            scopes.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Scopes = new ViewModels.TemplatesViewModels.MultiSelectViewModel() { Items = scopes };

            return PartialView("_SearchForClassControls", model);
        }

        /// <summary>
        /// Filters achievements for AJAX callers only. A plain request gets a null result.
        /// </summary>
        [HttpPost]
        [ActionName("AchievementsSearch")]
        public ActionResult Search(AchievementSearchModel model)
        {
            if (!Request.IsAjaxRequest())
            {
                return null;
            }

            bool addPredicate = false;
            var predicate = PredicateBuilder.True<AchievementGWK>();
            var guid = Guid.Empty;

            // A class GUID keeps achievements linked to that class. An empty string, the "-- BRAK
            // --" value, keeps those with no classes. A null ItemGuid adds no class filter.
            if (!string.IsNullOrEmpty(model.SchoolClasses.ItemGuid))
            {
                guid = Guid.Parse(model.SchoolClasses.ItemGuid);
                var c = _repository.First<SchoolClass>(x => x.ClassID == guid);
                predicate = predicate.And(x => x.Classes.Contains(c));
                addPredicate = true;
            } else if(model.SchoolClasses.ItemGuid == string.Empty)
            {
                predicate = predicate.And(x => x.Classes.Count == 0);
                addPredicate = true;
            }

            // The type filter uses the same three cases: a GUID, empty for no type, or null for no
            // filter.
            if (!string.IsNullOrEmpty(model.AchievementsTypes.ItemGuid))
            {
                var typeGuid = Guid.Parse(model.AchievementsTypes.ItemGuid);
                predicate = predicate.And(x => x.AchivementTypeID == typeGuid);
                addPredicate = true;
            } else if(model.AchievementsTypes.ItemGuid == string.Empty)
            {
                predicate = predicate.And(x => x.AchievementsTypes == null);
                addPredicate = true;
            }
            if (model.Scopes != null)
            {
                // Every scope value is combined with And, so an achievement must have all the
                // chosen scopes. Choosing a scope together with "-- BRAK --" asks for a scope and
                // for no scopes at once, so nothing matches.
                foreach (var i in model.Scopes.ItemGuids)
                {
                    if (!string.IsNullOrEmpty(i))
                    {
                        guid = Guid.Parse(i);
                        var c = _repository.First<Scope>(x => x.ScopeID == guid);
                        predicate = predicate.And(x => x.Scopes.Contains(c));
                        addPredicate = true;
                    }
                    else if (i == string.Empty)
                    {
                        predicate = predicate.And(x => x.Scopes.Count == 0);
                        addPredicate = true;
                    }
                }
            }
            
            var result = new List<AchievementGWK>();
            // The soft-delete condition is added only on the filtered path. The other path queries
            // non-deleted rows directly.
            if (addPredicate)
            {
                predicate = predicate.And(x => x.DelFlg.Equals(false));
                result = _repository.Search(predicate).ToList();
            }
            else
            {
                result = _repository.Search<AchievementGWK>(x => x.DelFlg == false).ToList();
            }
            // The view gets the weighted percent of every achievement to show next to the results.
            ViewBag.Percents = PercentsDictionary();
            return PartialView("_Search", result);
        }

        /// <summary>
        /// Applies the same filters as the admin search to the in-memory rows of the teacher's
        /// class. The checks are string comparisons on the joined GUID fields built by
        /// getAchivementsForClass.
        /// </summary>
        [HttpPost]
        [ActionName("AchievementsForClassSearch")]
        public ActionResult SearchForClass(AchievementForClassSearchModel model)
        {
            if (!Request.IsAjaxRequest())
            {
                return null;
            }
            var teacher = getTeacher();
            if(teacher == null)
            {
                return null;
            }

            var classAchievements = getAchivementsForClass(model.StudentClassID, teacher);

            bool addPredicate = false;
            var predicate = PredicateBuilder.True<AchivementDataTableModel>();
            var guid = Guid.Empty;

            if (!string.IsNullOrEmpty(model.SchoolClasses.ItemGuid))
            {
                // This is a substring test on the comma-joined class GUIDs. An empty Classes
                // string means the achievement has no classes.
                predicate = predicate.And(x => x.Classes.Contains(model.SchoolClasses.ItemGuid));
                addPredicate = true;
            }
            else if (model.SchoolClasses.ItemGuid == string.Empty)
            {
                predicate = predicate.And(x => x.Classes == string.Empty);
                addPredicate = true;
            }

            if (!string.IsNullOrEmpty(model.AchievementsTypes.ItemGuid))
            {
                guid = Guid.Parse(model.AchievementsTypes.ItemGuid);
                // Type holds a single GUID string, or an empty one when there is no type, which
                // the empty-string branch below matches.
                predicate = predicate.And(x => x.Type.Contains(model.AchievementsTypes.ItemGuid));
                addPredicate = true;
            }
            else if (model.AchievementsTypes.ItemGuid == string.Empty)
            {
                predicate = predicate.And(x => x.Type == string.Empty);
                addPredicate = true;
            }

            if (model.Scopes != null)
            {
                foreach (var i in model.Scopes.ItemGuids)
                {
                    if (!string.IsNullOrEmpty(i))
                    {
                        // Each chosen scope must appear in the joined Scopes string, so all chosen
                        // scopes are required, as in the admin search.
                        predicate = predicate.And(x => x.Scopes.Contains(i));
                        addPredicate = true;
                    }
                    else if (i == string.Empty)
                    {
                        predicate = predicate.And(x => x.Scopes == string.Empty);
                        addPredicate = true;
                    }
                }
            }

            var result = new List<AchivementDataTableModel>();
            if (addPredicate)
            {
                // AsQueryable lets the same LinqKit predicate type run over the list already
                // loaded in memory.
                result = classAchievements.AsQueryable().Where(predicate).ToList();
            }
            else
            {
                result = classAchievements;
            }
            return PartialView("_SearchForClass", result);
        }

        /// <summary>
        /// Computes the weighted percent for each achievement with the same rule as the admin list:
        /// the link Percent times the exercise repetitions, or times 1, with deleted exercises
        /// skipped.
        /// </summary>
        private List<AchivementPercentModel> PercentsDictionary()
        {
            var model = new List<AchivementPercentModel>();
            // Loads every achievement, deleted ones included, because the filter on GwkID keeps
            // all rows.
            var achievements = _repository.GetAll<AchievementGWK>(x => x.GwkID != null).ToList();

            model = achievements.Select(x => new AchivementPercentModel
            {
                ID = x.GwkID,
                Percent = Convert.ToInt32(x.ExercisesToAchievementsGWK.Where(z => z.Exercises.DelFlg == false).ToList().Sum(p => p.Percent * (p.Exercises.NumberOfRepetitions > 0 && p.Exercises.NumberOfRepetitions != null ? p.Exercises.NumberOfRepetitions : 1)))
            }).ToList();

            return model;
        }

        /// <summary>
        /// Returns the non-deleted teacher record linked to the signed-in user, or null when nobody
        /// is signed in or the user has no such record. Callers use null to stop teacher-only
        /// views.
        /// </summary>
        private Teachers getTeacher()
        {
            var user = Membership.GetUser();

            if (user == null)
                return null;

            var teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null)
                return null;
            return teacher;
        }
        
    }
}

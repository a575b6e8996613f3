/*
 * Manages teaching schedules. Each schedule holds day rows, each day holds hours, and each hour
 * links to exercises. Creating a schedule always writes 365 day rows and soft-deletes the ones
 * past the chosen day count, so a later Edit only flips DelFlg flags through
 * ScheduleDaysManipulation. Teachers copy a template schedule, with its days, hours and exercise
 * links, into one of their own classes. getTeacher maps the logged-in membership user to a
 * Teachers row; when it returns null, the list actions show every non-deleted schedule. Every read
 * and write goes through the one repository, and SaveChanges calls are batched inside the day
 * loops.
 */
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Helpers.Results;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.UI;
using ZendaLio.Web.Hopscotch.Repositories;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using System.Data;
using System.Data.Entity.Core.Objects.DataClasses;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.PdfGenerator;
using ZendaLio.Web.Hopscotch.Helpers.UploadFiles;
using System.IO;
using System.Text.RegularExpressions;
using ZendaLio.Web.Hopscotch.Helpers.Logs;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Models;
using Path = System.IO.Path;
using TeacherViewModels = ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    /// <summary>
    /// PdfViewController supplies the ViewPdf call used by PrintPdfView to return the day printout
    /// as a PDF file.
    /// </summary>
    public class SchedulesController : PdfViewController
    {
        /// <summary>
        /// Every action stages its Create, Update and Delete calls on this repository, and they are
        /// persisted by the SaveChanges calls that follow them.
        /// </summary>
        private readonly IRepository _repository;

        /// <summary>
        /// The repository is supplied from outside and kept for the controller's lifetime; no
        /// action creates its own.
        /// </summary>
        public SchedulesController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Lists schedules according to who is logged in. A null teacher, meaning no user or no
        /// active Teachers row, sees every non-deleted schedule. A teacher sees only the schedules
        /// they created, optionally narrowed to one of their classes.
        /// </summary>
        public ActionResult Index(Guid? classId)
        {
            Teachers teacher = getTeacher();

            List<Schedule> list = new List<Schedule>();

            // getTeacher returns null both for anonymous requests and for users without a Teachers
            // row, so both fall into this unfiltered branch.
            if (teacher == null)
            {
                list = _repository.GetAll<Schedule>(x => x.DelFlg == false).ToList(); ;
            }
            else
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherViewModels.TeacherMenuType.Schedules);
                // An empty Guid is treated like a missing classId, so the teacher gets all of
                // their schedules and no class menu.
                if (classId != null && classId != System.Guid.Empty)
                {
                    // The class filter matches StudentClassID, which holds the teacher's own
                    // class; templates copied by CreateScheduleForTeacher set this field.
                    list = _repository.GetAll<Schedule>(x => x.DelFlg == false && x.CreatedBy == teacher.UserID && x.StudentClassID == classId).ToList();
                    ViewData["TeacherClassMenu"] = TeachersController.SetTeacherClassMenuViewModel(classId.Value, TeacherViewModels.TeacherClassMenuType.Schedules);

                }
                else
                {
                    list = _repository.GetAll<Schedule>(x => x.DelFlg == false && x.CreatedBy == teacher.UserID).ToList();
                }
            }

            return View(list);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create()
        {
            // Prepares the empty form. The work-day choices run from 1 to 365, matching the 365
            // day rows that the POST always creates.
            ScheduleCoEViewModel model = new ScheduleCoEViewModel();
            //klasy szkolne
            model.SchoolClassList = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ClassID.ToString()
            }).ToList();
            //dni pracy
            model.WorkDaysList = Enumerable.Range(1, 365).Select(x => new SelectListItem
            {
                Text = x.ToString(),
                Value = x.ToString()
            });

            // The view is shared with Edit, and this flag tells it which mode to render.
            ViewData["IsCreate"] = true;

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult Create(ScheduleCoEViewModel model)
        {
            // Only Ajax posts are processed. A plain post is redirected to Index without saving, a
            // valid Ajax post returns the new schedule id as JSON, and an invalid one re-renders
            // the form.
            if (Request.IsAjaxRequest())
            {
                if (ModelState.IsValid)
                {
                    //zapisanie planu zajęć
                    Schedule schedule = new Schedule();
                    schedule.ScheduleID = Guid.NewGuid();
                    schedule.Name = model.ScheduleModel.Name;
                    // The selected class and day count arrive as strings. Guid.Parse and int.Parse
                    // throw FormatException on anything unparseable, so the model state check does
                    // not cover them.
                    schedule.SchoolClassID = Guid.Parse(model.SelectedSchoolClass);
                    schedule.CreateDate = DateTime.Now;
                    // The cast assumes the membership provider keys users by Guid; the same cast
                    // is repeated for every row this controller creates.
                    schedule.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                    int selectedWorkDay = int.Parse(model.SelectedWorkDay);
                    schedule.NumberOfDays = selectedWorkDay;

                    // The schedule is saved on its own before the day loop, so it stays stored
                    // even if a later day save fails.
                    _repository.Create(schedule);
                    _repository.SaveChanges();

                    //zapisanie 365 dni pracy, z flagą usunięcia
                    for (int index = 0; index < 365; index++)
                    {
                        // Day N gets DayNumber N. Rows whose zero-based index reaches the chosen
                        // count are soft-deleted. With selectedWorkDay = 20, days 1–20 are active
                        // and days 21–365 are flagged, ready to be re-enabled by
                        // ScheduleDaysManipulation.
                        ScheduleDay workDay = new ScheduleDay
                        {
                            ScheduleDayID = Guid.NewGuid(),
                            DayNumber = index + 1,
                            Name = string.Format("{0} dzień", index + 1),
                            CreateDate = DateTime.Now,
                            CreatedBy = (Guid)Membership.GetUser().ProviderUserKey,
                            ScheduleID = schedule.ScheduleID,
                            DelFlg = index >= selectedWorkDay ? true : false
                        };

                        _repository.Create(workDay);
                        // Saves are batched. While index + 2 < selectedWorkDay, a save happens
                        // only at index 10, 20, 30 and so on; from then on every iteration saves.
                        // With 20 days, that is one save at index 10 and then one per row from
                        // index 18 to 364, so the last row is always committed.
                        if (index + 2 < selectedWorkDay)
                        {
                            if (index % 10 == 0 && index > 0)
                            {
                                _repository.SaveChanges();
                            }
                        }
                        else
                        {
                            _repository.SaveChanges();
                        }
                    }

                    // The Ajax caller receives the new ScheduleID, presumably to go on to editing
                    // the days.
                    return Json(new
                    {
                        value = schedule.ScheduleID
                    });
                }

                // Invalid input re-renders the form with the posted model.
                return View(model);
            }

            return RedirectToAction("Index");

        }

        /// <summary>
        /// Loads one schedule for editing and prepares the class list and the day-count list with
        /// the current values preselected. When the caller is a teacher and a class is given, the
        /// teacher and class menus are also added.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id, Guid? classId)
        {
            Teachers teacher = getTeacher();

            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherViewModels.TeacherMenuType.Schedules);
                if (classId != null && classId != System.Guid.Empty)
                {
                    ViewData["TeacherClassMenu"] = TeachersController.SetTeacherClassMenuViewModel(classId.Value, TeacherViewModels.TeacherClassMenuType.Schedules);
                }
            }

            ScheduleCoEViewModel model = new ScheduleCoEViewModel();

            // First is used with the raw id, so the rest of the method relies on the schedule
            // existing.
            Schedule schedule = _repository.First<Schedule>(x => x.ScheduleID == id);

            model.ScheduleModel = schedule;//zapis modelu
            // The active-day list below is ordered by DayNumber in memory and capped at
            // NumberOfDays, so any extra active rows are never shown.
            model.ID = schedule.ScheduleID;

            //lista dni pracy
            model.ScheduleWorkDays = schedule.ScheduleDays.Where(x => x.DelFlg == false).ToList().OrderBy(x => x.DayNumber).Take(schedule.NumberOfDays).ToList();

            //lista klas
            model.SchoolClassList = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ClassID.ToString(),
                Selected = schedule.SchoolClassID == x.ClassID ? true : false
            }).ToList();

            // The day count currently stored is preselected; with NumberOfDays = 30, the item "30"
            // is marked Selected.
            model.WorkDaysList = Enumerable.Range(1, 365).Select(x => new SelectListItem
            {
                Text = x.ToString(),
                Value = x.ToString(),
                Selected = x == schedule.NumberOfDays ? true : false
            });

            // Tells the shared view to render edit mode.
            ViewData["IsCreate"] = false;

            return View(model);
        }

        /// <summary>
        /// Returns the schedule's active days as the _WorkingDays partial, optionally filtered by a
        /// search word, and always capped at NumberOfDays after ordering by DayNumber.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult GetScheduleWorkDays(Guid id, string word)
        {
            List<ScheduleDay> definedDays = new List<ScheduleDay>();

            //dni pracy
            Schedule schedule = _repository.First<Schedule>(x => x.ScheduleID == id);

            // An unknown id leaves the list empty, so the partial renders with no days instead of
            // failing.
            if (schedule != null)
            {
                // With a word, a day is kept only if at least one of its hours links a non-deleted
                // exercise whose name contains the word, compared with OrdinalIgnoreCase.
                // Searching "math" matches an exercise named "Mathematics".
                if (String.IsNullOrEmpty(word))
                {
                    definedDays = schedule.ScheduleDays.Where(x => x.DelFlg == false).ToList().OrderBy(x => x.DayNumber).Take(schedule.NumberOfDays).ToList();
                }
                else
                {
                    //jak nie jest pusty 
                    //filtr dla dni pracy
                    definedDays = schedule.ScheduleDays.Where(x => x.DelFlg == false && x.ScheduleDaysHours.Any(y => y.Exercises.Any(z => z.Exercises.Name.Contains(word, StringComparison.OrdinalIgnoreCase) && z.Exercises.DelFlg == false))).ToList().OrderBy(x => x.DayNumber).Take(schedule.NumberOfDays).ToList();
                }
            }

            return PartialView("_WorkingDays", definedDays);
        }

        /// <summary>
        /// Ajax-only update. The schedule fields are saved first, then ScheduleDaysManipulation
        /// enables or disables day rows to match the new count, and finally the reloaded active
        /// days are rendered to HTML and returned as JSON.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(ScheduleCoEViewModel model)
        {
            if (Request.IsAjaxRequest())
            {
                // The schedule is loaded before validation because both branches below read its
                // days.
                Schedule schedule = _repository.First<Schedule>(x => x.ScheduleID == model.ID);

                // On invalid input, the branch below rebuilds the day list ordered by CreateDate
                // and preselects the number of active days as the day count.
                if (ModelState.IsValid)
                {
                    //zmiana 
                    schedule.NumberOfDays = int.Parse(model.SelectedWorkDay);
                    schedule.UpdateDate = DateTime.Now;
                    schedule.Name = model.ScheduleModel.Name;
                    schedule.SchoolClassID = Guid.Parse(model.SelectedSchoolClass);
                    schedule.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                    //zapisanie planu zajęć
                    _repository.Update(schedule);
                    // The new NumberOfDays is saved before the flags change;
                    // ScheduleDaysManipulation receives the count as a parameter and counts active
                    // rows itself.
                    _repository.SaveChanges();

                    //logika do manipulacji dni pracy
                    ScheduleDaysManipulation(schedule, int.Parse(model.SelectedWorkDay));

                    //dni pracy ponowne pobranie
                    var workDays = _repository.First<Schedule>(x => x.ScheduleID == model.ID).ScheduleDays.Where(x => x.DelFlg == false).OrderBy(x => x.DayNumber);

                    // The reload picks up the flag changes just made. The HTML is built on the
                    // server so the client can swap the day list in place.
                    var returnValue = RenderPartialViewToString("_WorkingDays", workDays);

                    return Json(new
                    {
                        value = returnValue
                    });
                }
                else
                {
                    //dni pracy
                    model.ScheduleWorkDays = schedule.ScheduleDays.Where(x => x.DelFlg == false).OrderBy(x => x.CreateDate).ToList();
                    //ilość dni do wyboru
                    model.WorkDaysList = Enumerable.Range(1, 365).Select(x => new SelectListItem
                    {
                        Text = x.ToString(),
                        Value = x.ToString(),
                        Selected = x == model.ScheduleWorkDays.Count() ? true : false
                    });

                    return View(model);
                }
            }

            // A plain non-Ajax post is redirected to Index without any change.
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Shows the delete confirmation for one schedule and adds the teacher menu for teachers.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Delete(Guid id)
        {

            Schedule schedule = _repository.First<Schedule>(x => x.ScheduleID == id);

            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherViewModels.TeacherMenuType.Schedules);
            }

            return View(schedule);
        }

        /// <summary>
        /// Soft-deletes a schedule by setting DelFlg. Its day rows keep their own flags.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            Schedule schedule = _repository.First<Schedule>(x => x.ScheduleID == id);

            Teachers teacher = getTeacher();
            // Only teachers are limited to their own schedules; a user without a Teachers row,
            // such as an admin, can delete any schedule.
            if (teacher != null && schedule.CreatedBy != teacher.UserID)
            {
                return null; //Teacher can't delete schedules of other teachers
            }

            schedule.DelFlg = true;
            _repository.Update(schedule);
            _repository.SaveChanges();

            // TempData keeps the message across the redirect so Index can show it.
            TempData["Message"] = String.Format("Plan zajęć {0} został usunięty.", schedule.Name);

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Builds the form for copying a template into one of the teacher's classes. Templates are
        /// non-deleted schedules with no TeacherID whose SchoolClassID matches one of the teacher's
        /// active classes.
        /// </summary>
        [Authorize(Roles = "Teachers")]
        public ActionResult CreateScheduleForTeacher()
        {
            Teachers teacher = getTeacher();
            // Without a teacher there are no classes to offer, so the action returns no result.
            if (teacher == null)
                return null;

            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherViewModels.TeacherMenuType.Schedules);

            }

            TeacherScheduleViewModel model = new TeacherScheduleViewModel();

            // The predicate starts as False and is OR-ed once per class. If the teacher has no
            // active classes it stays False, so no templates are listed.
            var predicate = PredicateBuilder.False<Schedule>();

            foreach (var item in teacher.StudentClasses.Where(x => x.DelFlg == false))
            {
                // Copying the property into a local makes each OR clause capture a plain Guid
                // value rather than the loop item.
                var id = item.SchoolClassID;
                predicate = predicate.Or(x => x.SchoolClassID == id);
            }

            // The AND wraps the whole OR chain: (class A OR class B) AND active AND TeacherID is
            // null.
            predicate = predicate.And(x => x.DelFlg == false && x.TeacherID == (Guid?)null);

            //lista schedule
            model.ListOfSchedule = _repository.Search<Schedule>(predicate).OrderBy(x => x.Name).ToList().OrderBy(x => x.Name).Select(x => new SelectListItem
                         {
                             Text = x.Name,
                             Value = x.ScheduleID.ToString()
                         }).ToList();

            //lista klas
            model.ListOfStudentClasses = teacher.StudentClasses.Where(x => x.DelFlg == false).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.StudentClassID.ToString()
            }).ToList();


            // The class options use StudentClassID values, while the templates above were matched
            // on SchoolClassID.
            return View("_ScheduleTeacherClassForm", model);
        }

        /// <summary>
        /// Copies the chosen template into a new schedule for the teacher's selected class. Every
        /// day row is copied, including its flag, along with each day's hours and exercise links.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Teachers, Teachers")]
        public ActionResult CreateScheduleForTeacher(TeacherScheduleViewModel model)
        {
            // Both ids arrive as strings and are parsed with Guid.Parse, which throws on malformed
            // input.
            Guid scheduleGuid = Guid.Parse(model.SelectedSchedule);

            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            //pobranie class id
            Guid classGuid = Guid.Parse(model.SelectedStudentClass);

            var scheduleExist = _repository.First<Schedule>(x => x.DelFlg == false && x.StudentClassID == classGuid && x.TeacherID == teacher.TeacherID);

            // A missing template returns no result, and nothing is created.
            Schedule scheduleTmp = _repository.First<Schedule>(x => x.ScheduleID == scheduleGuid);

            if (scheduleTmp == null)
            {
                return null;
            }

            Schedule schedule = new Schedule();

            schedule.ScheduleID = Guid.NewGuid();
            schedule.Name = model.Name;
            // The day count and school class come from the template, while the student class and
            // TeacherID tie the copy to this teacher.
            schedule.NumberOfDays = scheduleTmp.NumberOfDays;
            schedule.SchoolClassID = scheduleTmp.SchoolClassID;
            schedule.StudentClassID = Guid.Parse(model.SelectedStudentClass);
            schedule.TeacherID = teacher.TeacherID;
            schedule.CreateDate = DateTime.Now;
            schedule.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

            // Taking a snapshot of the template's days keeps the loop below independent of the
            // rows being added.
            List<ScheduleDay> workDays = scheduleTmp.ScheduleDays.ToList();

            // The new schedule is saved before its days so that they are written after it.
            _repository.Create(schedule);
            _repository.SaveChanges();

            // Soft-deleted days are copied with their flag, so the copy keeps the same 365-row
            // layout and can later be extended through Edit.
            foreach (ScheduleDay item in workDays)
            {
                ScheduleDay workDay = new ScheduleDay();

                workDay.ScheduleDayID = Guid.NewGuid();
                workDay.ScheduleID = schedule.ScheduleID;
                workDay.CreateDate = DateTime.Now;
                workDay.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                workDay.DayNumber = item.DayNumber;
                workDay.Name = item.Name;
                // DayNumber and Name are copied as they are, keeping the template's numbering.
                workDay.DelFlg = item.DelFlg;

                _repository.Create(workDay);

                // Hours keep their name and estimated time, but each gets a new id and points at
                // the new day.
                foreach (var hourTmp in item.ScheduleDaysHours.ToList())
                {
                    ScheduleDaysHour hour = new ScheduleDaysHour();

                    hour.ScheduleDaysHourID = Guid.NewGuid();
                    hour.ScheduleDayID = workDay.ScheduleDayID;
                    hour.EstimatedTime = hourTmp.EstimatedTime;
                    hour.Name = hourTmp.Name;
                    hour.CreateDate = DateTime.Now;
                    hour.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                    // Links point at the same Exercise rows as the template; the exercises
                    // themselves are not duplicated. IsDone is not copied, so the new links start
                    // with its default value.
                    foreach (var exercise in hourTmp.Exercises.ToList())
                    {
                        HoursToExercises hoursToExercises = new HoursToExercises();

                        // Each linked exercise is loaded through the repository by id, and its id
                        // is used for the new link.
                        Exercise exerciseTmp = _repository.First<Exercise>(x => x.ExercisesID == exercise.ExercisesID);

                        hoursToExercises.ExercisesID = exerciseTmp.ExercisesID;
                        hoursToExercises.ScheduleDaysHourID = hour.ScheduleDaysHourID;
                        hoursToExercises.CreateDate = DateTime.Now;

                        hour.Exercises.Add(hoursToExercises);
                    }


                    // Each hour is saved right after it is created, so its exercise links are
                    // committed with it.
                    _repository.Create(hour);
                    _repository.SaveChanges();
                }

                // This final save per day commits any day that has no hours.
                _repository.SaveChanges();
            }
            // The JSON reports success together with a user-facing message.
            return Json(new 
            {
                value=true,
                message="Pomyślnie dodano plan zajęć do klasy"
            });
        }

        /// <summary>
        /// Re-renders the copy form from whatever model was posted, without touching the
        /// repository.
        /// </summary>
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult LoadTeacherScheduleForClass(TeacherScheduleViewModel model)
        {
            return PartialView("_ScheduleTeacherClassForm", model);
        }

        /// <summary>
        /// Shows per-schedule statistics using the same visibility rule as Index, without the class
        /// filter.
        /// </summary>
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult Statistics()
        {
            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherViewModels.TeacherMenuType.Schedules);
            }


            List<Schedule> list = new List<Schedule>();

            if (teacher == null)
            {
                list = _repository.GetAll<Schedule>(x => x.DelFlg == false).ToList();
            }
            else
            {
                list = _repository.GetAll<Schedule>(x => x.DelFlg == false && x.CreatedBy == teacher.UserID).ToList();
            }



            // Select is lazy, so setStatistics runs for each schedule as the view enumerates the
            // result.
            IEnumerable<ScheduleStatistics> result = list.Select(x => setStatistics(x));


            return View(result);
        }

        /// <summary>
        /// Sets or clears the IsDone flag on one hour-to-exercise link and echoes the new value as
        /// JSON.
        /// </summary>
        [Authorize(Roles = "Teachers")]
        [HttpPost]
        public ActionResult ExerciseDone(Guid exercisesID, Guid scheduleDaysHourID, bool value)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
            {
                return null;
            }

            // The link is identified by the pair of exercise id and hour id; if no link matches,
            // nothing is changed and no result is returned.
            HoursToExercises exercise = _repository.First<HoursToExercises>(x => x.ExercisesID == exercisesID && x.ScheduleDaysHourID == scheduleDaysHourID);

            if (exercise == null)
            {
                return null;
            }

            exercise.IsDone = value;

            _repository.Update(exercise);
            _repository.SaveChanges();

            return Json(value, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Offers the day range for PDF printing. Both lists run from 1 to NumberOfDays, with the
        /// maximum preselected at the last day.
        /// </summary>
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult PdfOptions(Guid id)
        {
            DaysPdfOptionsViewModel result = new DaysPdfOptionsViewModel();
            Schedule scheduleModel = _repository.First<Schedule>(x => x.ScheduleID == id);

            // Nothing is preselected here, so the view starts on its first item, day 1.
            result.MinDayNumnerList = Enumerable.Range(1, scheduleModel.NumberOfDays).Select(x => new SelectListItem { Text = x.ToString(), Value = x.ToString() }).ToList();
            result.MaxDayNumnerList = Enumerable.Range(1, scheduleModel.NumberOfDays).Select(x => new SelectListItem { Text = x.ToString(), Value = x.ToString(), Selected = x == scheduleModel.NumberOfDays }).ToList();
            result.ScheduleID = id;

            return PartialView("_PdfOptions", result);

        }

        /// <summary>
        /// Posted under the action name DaysPdfPrint. Renders the _PrintDays view to a PDF named
        /// after the schedule.
        /// </summary>
        [Authorize(Roles = "Admins,Teachers")]
        [HttpPost, ActionName("DaysPdfPrint")]
        public ActionResult PrintPdfView(DaysPdfOptionsViewModel model)
        {
            DaysPdfPrintViewModel pdfModel = new DaysPdfPrintViewModel();
            pdfModel.ScheduleModel = _repository.First<Schedule>(x => x.ScheduleID == model.ScheduleID);
            pdfModel.Options = model;

            // Disabling caching makes each request produce a fresh PDF.
            Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            Request.MapPath("/Content/img/logoGWK.png");

            // The black-and-white option switches to the background image papier1.jpg; otherwise
            // papier.jpg is used.
            string paper = model.PrintBlackAndWhite ? "papier1" : "papier";

            //generowanie pdf dla dni

            const string pattern = @"[\~#%&*,(){}/:!<>?.|""-]";
            string replacement = "";
            Regex rgx = new Regex(pattern);

            // The listed characters are removed, and then runs of whitespace become underscores.
            // "Plan: klasa 1 (A)" becomes "Plan_klasa_1_A", and ".pdf" is appended below.
            String scheduleName = Regex.Replace(rgx.Replace(pdfModel.ScheduleModel.Name, replacement), @"\s+", "_");

            // Besides the view, model and file name, this passes the font file, the background
            // image and the two layout options chosen in the form.
            return ViewPdf("", "_PrintDays", pdfModel, scheduleName + ".pdf",
                                                       "~/Content/fonts/cambria.ttc",
                                                       "~/Content/img/" + paper + ".jpg", model.PrintPageNumbers, model.ExerciseOnNextPage);

        }

        /// <summary>
        /// Prepares the day-range form for the zip download, preselecting day 1 as start and the
        /// last day as end.
        /// </summary>
        public ActionResult GetFileInZip(Guid id)
        {
            var schedule = _repository.First<Schedule>(x => x.ScheduleID == id);

            ZipViewModel model = new ZipViewModel();
            model.ID = schedule.ScheduleID;

            // Both lists run from 1 to NumberOfDays.
            model.StartPages = Enumerable.Range(1, schedule.NumberOfDays).Select(x => new SelectListItem
            {
                Text = x.ToString(),
                Value = x.ToString(),
                Selected = x == 1
            }).ToList();

            model.EndPages = Enumerable.Range(1, schedule.NumberOfDays).Select(x => new SelectListItem
            {
                Text = x.ToString(),
                Value = x.ToString(),
                Selected = x == schedule.NumberOfDays
            }).ToList();


            return PartialView("_ZipView", model);
        }

        /// <summary>
        /// Builds a zip of the files attached to the exercises of a range of days. The result is
        /// grouped by day, then by exercise.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Admins,Teachers")]
        public ZipResult GetFilesInZip(ZipViewModel model)
        {
            Schedule schedule = _repository.First<Schedule>(x => x.ScheduleID == model.ID);

            List<ScheduleZipModel> daysExercises = new List<ScheduleZipModel>();
            // The page values are strings; int.Parse throws on anything else.
            int start = int.Parse(model.SelectedStartPage);
            int end = int.Parse(model.SelectedEndPage);

            // Range selection works by position after sorting all days, including soft-deleted
            // ones. Start 3 and end 5 give Skip(2).Take(3), which is days 3 to 5. When end is
            // below start, Take gets zero or a negative count and returns no days.
            List<ScheduleDay> items = schedule.ScheduleDays.ToList().OrderBy(x => x.DayNumber).Skip(start - 1).Take(end - start + 1).ToList();

            string fileName = string.Empty;

            // Start 3 and end 5 give "Paczka_dni_3-5.zip".
            fileName = string.Format("Paczka_dni_{0}-{1}.zip", model.SelectedStartPage, model.SelectedEndPage);
            
            // This pattern differs from the PDF one: a comma is kept here, and matches are
            // replaced with a space rather than removed.
            const string pattern = @"[\~#%&*(){}/:!<>?.|""-]";
            string replacement = " ";
            Regex rgx = new Regex(pattern);

            string cleanName = string.Empty;

            // Every selected day becomes a zip entry even if it has no files; only exercises
            // without uploads are skipped.
            foreach (var item in items)
            {
                //tworzenie nazwy dnia
                ScheduleZipModel day = new ScheduleZipModel();
                day.DayName = item.Name;

                //dodawanie plików do dnia
                foreach (var exercise in item.ScheduleDaysHours)
                {
                    foreach (var exerciseItem in exercise.Exercises)
                    {
                        if (exerciseItem.Exercises.UploadFiles.Count > 0)
                        {
                            ExerciseZipModel exerciseModel = new ExerciseZipModel();

                            // Forbidden characters become spaces, whitespace runs collapse to one
                            // space, and the result is trimmed. "Zadanie: (1)" becomes "Zadanie
                            // 1".
                            cleanName = Regex.Replace(rgx.Replace(exerciseItem.Exercises.Name, replacement), @"\s+", " ");
                            exerciseModel.Name = cleanName.Trim();

                            foreach (var file in exerciseItem.Exercises.UploadFiles)
                            {
                                cleanName = Regex.Replace(rgx.Replace(file.Name, replacement), @"\s+", " ");
                                // The extension is the text after the last dot of the stored Url.
                                // If the Url has no dot, LastIndexOf returns -1, so the whole Url
                                // is used as the extension. Only the first file with a given name
                                // is kept within one exercise.
                                String newName = String.Format("{0}.{1}", cleanName.Trim(), file.Url.Substring(file.Url.LastIndexOf('.') + 1));
                                //sprawdzenie czy takie plik już istnieje
                                if (!exerciseModel.Files.Any(x => x.Name == newName))
                                {
                                    // The source path is the upload folder combined with the
                                    // file-name part of the stored Url.
                                    exerciseModel.Files.Add(new FileZipModel { Path = Path.Combine(FileManager.UPLOAD_MAIN_PATH, Path.GetFileName(file.Url)), Name = newName });
                                }
                            }
                            // The same exercise linked in two hours of one day is added twice.
                            day.Exercises.Add(exerciseModel);
                        }
                    }
                }

                daysExercises.Add(day);
            }


            // Logs the zip creation before the ZipResult is returned.
            LogHelper.GetLog().Info(String.Format("Tworzenie zip result"));

            return new ZipResult(fileName, daysExercises);
        }

        /// <summary>
        /// Computes one schedule's statistics by flattening days into hours, hours into exercise
        /// links, and links into exercises. All days are included, soft-deleted ones too. An
        /// exercise linked several times is counted once per link.
        /// </summary>
        private ScheduleStatistics setStatistics(Schedule s)
        {
            ScheduleStatistics result = new ScheduleStatistics();

            // No DelFlg filter is applied, so hours on soft-deleted days still count.
            List<ScheduleDay> scheduleDays = s.ScheduleDays.ToList();

            List<ScheduleDaysHour> hours = new List<ScheduleDaysHour>();
            List<Exercise> exercises = new List<Exercise>();
            List<StatisticScopes> scopes = new List<StatisticScopes>();

            int totalEstimatedTime = 0;

            //zbieranie wszsytkich godzin
            scheduleDays.ForEach(x =>
            {
                x.ScheduleDaysHours.ToList().ForEach(y =>
                {
                    hours.Add(y);
                });
            });

            // One entry is added per link, so exercises may contain duplicates, which then weigh
            // repeatedly in every total below.
            hours.ForEach(x =>
            {
                x.Exercises.ToList().ForEach(y =>
                {
                    exercises.Add(y.Exercises);
                });
            });

            //pobranie podstwowych informacji
            exercises.ForEach(x =>
            {
                x.Scope.ToList().ForEach(y =>
                {
                    // Each exercise adds itself to every scope it belongs to.
                    setScope(ref scopes, x, y);
                });

            });

            //obliczanie minut ćwiczeń

            totalEstimatedTime = (int)Math.Ceiling(exercises.Sum(x => ((decimal)x.EstimatedTime.GetValueOrDefault().TotalMinutes)) / 45);

            result.ID = s.ScheduleID;
            result.Name = s.Name;
            result.DaysCount = s.NumberOfDays;
            // This counts links, which equals exercises.Count.
            result.ExercisesCount = s.ScheduleDays.Sum(z => z.ScheduleDaysHours.Sum(y => y.Exercises.Count));
            // LessonHours is the total exercise time in 45-minute units, rounded up. Exercises of
            // 30, 40 and 20 minutes total 90, giving 2; a total of 100 gives 2.22 and then 3. A
            // missing EstimatedTime counts as zero.
            result.LessonHours = totalEstimatedTime;
            result.Scopes = scopes;
            // These counts are per link. Innovative means at least one of the exercise's methods
            // has IsInnovative set.
            result.InnovativeMethodsCount = exercises.Where(x => x.Methods.Any(y => y.IsInnovative)).Count();
            result.NewTechnologyCount = exercises.Where(x => x.Moderntechnology == true).Count();


            return result;

        }

        /// <summary>
        /// Adds one exercise to the per-scope totals, keyed by ScopeID: an existing entry is
        /// incremented, otherwise a new entry with count 1 is appended.
        /// </summary>
        private void setScope(ref List<StatisticScopes> scopes, Exercise e, Scope s)
        {
            StatisticScopes result = new StatisticScopes();

            if (scopes.Any(x => x.ID == s.ScopeID))
            {
                scopes.Find(x => x.ID == s.ScopeID).ExercisesCount += 1;
                // Minutes are truncated per exercise, so 12.5 minutes adds 12. Scope totals can
                // therefore differ from the decimal sum used for LessonHours.
                scopes.Find(x => x.ID == s.ScopeID).TotalMinutes += (int)e.EstimatedTime.GetValueOrDefault().TotalMinutes;
            }
            else
            {
                result.ID = s.ScopeID;
                result.Name = s.Name;
                result.ExercisesCount = 1;
                result.TotalMinutes = (int)e.EstimatedTime.GetValueOrDefault().TotalMinutes;
                scopes.Add(result);
            }
        }

        /// <summary>
        /// Usuwa lub dodaje dni znajdujące się w planie dni
        /// </summary>
        private void ScheduleDaysManipulation(Schedule schedule, int selectedDays)
        {
            //sprawdzenie czy zmieniła się ilość dni, wszytkie dni są z flagą usunięcia=1
            int definedDaysCount = schedule.ScheduleDays.Where(x => x.DelFlg == false).ToList().Count;

            // Matches the active day rows to the requested count by flipping DelFlg instead of
            // inserting or deleting days. A positive difference re-enables flagged days and a
            // negative one disables active days; equal counts do nothing.
            bool needToAdd = (selectedDays - definedDaysCount) > 0 ? true : false;
            bool needToremove = (selectedDays - definedDaysCount) < 0 ? true : false;

            // Going from 20 active days to 25 gives a difference of 5 to add; going from 25 to 20
            // gives 5 to remove.
            int difference = Math.Abs((selectedDays - definedDaysCount));

            if (needToAdd)
            {
                // The lowest-numbered flagged days come back first; from 20 to 25, days 21–25 are
                // re-enabled. The loop indexes this list up to difference, so it expects that many
                // flagged rows, and the 365-row layout made by Create provides them.
                List<ScheduleDay> itemsToRemoveDelFlag = schedule.ScheduleDays.Where(x => x.DelFlg == true).OrderBy(x => x.DayNumber).Take(difference).ToList();

                for (int index = 0; index < difference; index++)
                {
                    // Re-enabled days come back empty, because their hours were deleted when they
                    // were disabled.
                    itemsToRemoveDelFlag[index].DelFlg = false;
                    _repository.Update(itemsToRemoveDelFlag[index]);

                    // Same batching as Create: a save at index 10, 20 and so on, then every
                    // iteration once index + 2 reaches difference. With 5 days to add, indexes 3
                    // and 4 save, which commits everything.
                    if (index + 2 < difference)
                    {
                        if (index % 10 == 0 && index > 0)
                        {

                            _repository.SaveChanges();
                        }
                    }
                    else
                    {
                        _repository.SaveChanges();
                    }

                }
            }

            if (needToremove)
            {
                // The highest-numbered active days are disabled first; from 25 to 20, days 25 down
                // to 21 are flagged.
                List<ScheduleDay> itemsToAddDelFlag = schedule.ScheduleDays.Where(x => x.DelFlg == false).OrderByDescending(x => x.DayNumber).Take(difference).ToList();

                for (int index = 0; index < itemsToAddDelFlag.Count; index++)
                {
                    itemsToAddDelFlag[index].DelFlg = true;

                    // The day and hour collections are copied with ToList because items are
                    // removed from the underlying collections inside these loops.
                    List<ScheduleDaysHour> tempList = itemsToAddDelFlag[index].ScheduleDaysHours.ToList();

                    foreach (var item in tempList)
                    {
                        List<HoursToExercises> exercises = item.Exercises.ToList();
                        foreach (var exercise in exercises)
                        {
                            // Each hour's exercise links are removed from its collection before
                            // the hour itself is deleted.
                            item.Exercises.Remove(exercise);
                        }

                        // Every deleted hour is saved right away, separately from the batched
                        // saves of the day flags.
                        _repository.Delete(item);
                        _repository.SaveChanges();
                    }

                    //zmiana flagi
                    _repository.Update(itemsToAddDelFlag[index]);

                    // The threshold here is index + 1, so only the final day, plus every tenth
                    // index, triggers a save. With 5 days to remove, the save at index 4 commits
                    // all five flags.
                    if (index + 1 < difference)
                    {
                        if (index % 10 == 0 && index > 0)
                        {

                            _repository.SaveChanges();
                        }
                    }
                    else
                    {
                        _repository.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Używana w przypadku gdy chcemy dodać lub usunąć element
        /// </summary>
        private string RenderPartialViewToString(string viewName, object model)
        {
            // Renders a partial view into a string for JSON responses. With no name given, it
            // falls back to the current action's name.
            if (string.IsNullOrEmpty(viewName))
                viewName = ControllerContext.RouteData.GetRequiredString("action");

            // Assigning the model replaces the controller's own ViewData.Model, which the
            // rendering below reads.
            ViewData.Model = model;

            using (StringWriter sw = new StringWriter())
            {
                // The partial is resolved through the registered view engines with the current
                // controller context.
                ViewEngineResult viewResult = ViewEngines.Engines.FindPartialView(ControllerContext, viewName);

                ViewContext viewContext = new ViewContext(
                                                          ControllerContext,
                                                          viewResult.View,
                                                          ViewData,
                                                          TempData,
                                                          sw
                                                         );
                // Rendering writes into the StringWriter, whose buffered text is returned.
                viewResult.View.Render(viewContext, sw);

                return sw.GetStringBuilder().ToString();
            }
        }

        /// <summary>
        /// Zwraca zalogowanego nauczyciela
        /// </summary>
        private Teachers getTeacher()
        {

            // No logged-in user gives null right away, and callers treat that as not a teacher.
            var user = Membership.GetUser();

            if (user == null)
            {
                return null;
            }

            // Only a non-deleted Teachers row whose UserID equals the membership key counts;
            // otherwise the result is null.
            Teachers result = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (result == null)
            {
                return null;
            }

            return result;
        }
    }
}

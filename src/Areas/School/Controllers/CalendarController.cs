/*
 * Serves a teacher's calendar. Each data action first resolves the signed-in membership user to a
 * non-deleted teacher record, and then returns views, partial views or JSON built from that
 * teacher's classes, schedules, schedule days and scheduled events. The calendar's working window
 * is read from the user's first calendar-settings row, and falls back to 7 to 16 when there is
 * none. The GET form for a working day computes a cumulative time offset for each hour slot. Its
 * POST turns the submitted slots into events, and GetEvents, DeleteWorkingDay and the PDF print
 * read or remove those stored events.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.PdfGenerator;
using System.Drawing;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    /// <summary>
    /// Inherits ViewPdf from PdfViewController; the PDF print action at the end returns its result.
    /// </summary>
    public class CalendarController : PdfViewController
    {
        /// <summary>
        /// Repository used for every query and write; changes stay pending until SaveChanges is
        /// called.
        /// </summary>
        private readonly IRepository _repository;

        /// <summary>
        /// Colour list that fillTableOfColors appends to; GetTeacherClassesForView and
        /// GetTeacherScheduleForClass empty it before building their models.
        /// </summary>
        List<Color> m_colors = new List<Color>();
        Random m_randonGen = new Random();

        /// <summary>
        /// The repository is supplied by whatever creates the controller and is kept for the
        /// lifetime of this instance.
        /// </summary>
        public CalendarController(IRepository repository)
        {
            _repository = repository;
        }
        
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult CalendarD3()
        {
            return View();
        }

        /// <summary>
        /// Returns the calendar's start and end hour as JSON for client-side setup. Only the first
        /// settings row counts, and both hours are read with .Value, so a row holding a null hour
        /// throws instead of falling back to the defaults.
        /// </summary>
        public ActionResult GetUserSettings()
        {
            Teachers teacher = getTeacher();
            // A null ActionResult is turned by MVC into an empty response, so callers without a
            // teacher record get an empty body rather than an error.
            if (teacher == null)
                return null;
            List<CallendarSettings> settings = teacher.aspnet_Users.hopscotch_CallendarSettings.ToList();
            // These defaults apply only when the user has no settings row; the same block is
            // repeated in both CreateWorkingDay actions.
            int startHour = 7, endHour = 16;
            if (settings != null && settings.Count > 0)
            {
                CallendarSettings setting = settings[0];
                startHour = setting.StartHour.Value;
                endHour = setting.EndHour.Value;
            }

            // AllowGet is required because MVC's Json refuses GET requests by default.
            return Json(new { startHour = startHour, endHour = endHour }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists the teacher's non-deleted classes as select items, all preselected and sorted by
        /// name, for the _TeacherClasses partial.
        /// </summary>
        public ActionResult GetTeacherClasses()
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            // The query is deferred and is enumerated only when the partial view renders it.
            var classes = teacher.StudentClasses
                                 .Where(x => x.DelFlg == false)
                                 .Select(x => new SelectListItem()
                                 {
                                     Value = x.StudentClassID.ToString(),
                                     Text = x.Name,
                                     Selected = true
                                 })
                                 .OrderBy(x => x.Text);
            return PartialView("_TeacherClasses", classes);
        }

        /// <summary>
        /// Builds the same class list, but pairs each class with the colour the teacher stored for
        /// it in TeacherToClassStudentColors.
        /// </summary>
        public ActionResult GetTeacherClassesForView()
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            m_colors.Clear();

            var colors = teacher.TeacherToClassStudentColors;

            var classes = teacher.StudentClasses
                         .Where(x => x.DelFlg == false)
                         .Select(x => new ClassesWithColor()
                         {
                             SLI = new SelectListItem()
                             {
                                 Value = x.StudentClassID.ToString(),
                                 Text = x.Name,
                                 Selected = true
                             },
                             Color = fillColor((colors.FirstOrDefault(z => z.StudentClassId == x.StudentClassID)))
                         })
                         .OrderBy(x => x.SLI.Text);
            return PartialView("_TeacherClassesForView", classes);
        }

        /// <summary>
        /// Turns a missing colour row into null instead of dereferencing it.
        /// </summary>
        private string fillColor(TeacherToClassStudentColor color)
        {
            if (color == null)
                return null;
            return color.Color;
        }

        /// <summary>
        /// Appends six fixed RGB colours on every call without clearing first, so calling it twice
        /// yields twelve entries.
        /// </summary>
        private void fillTableOfColors()
        {
            m_colors.Add(Color.FromArgb(80, 232, 249));
            m_colors.Add(Color.FromArgb(80, 148, 249));
            m_colors.Add(Color.FromArgb(255, 183, 74));
            m_colors.Add(Color.FromArgb(212, 146, 245));
            m_colors.Add(Color.FromArgb(129, 168, 218));
            m_colors.Add(Color.FromArgb(166, 216, 245));
        }

        /// <summary>
        /// Builds one entry per non-deleted schedule the teacher owns for class id. The days are
        /// sorted by DayNumber and cut to the schedule's NumberOfDays; for example, NumberOfDays 3
        /// with days numbered 1 to 5 keeps days 1, 2 and 3.
        /// </summary>
        public ActionResult GetTeacherScheduleForClass(Guid id)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;
            List<TeacherScheduleForClassViewModel> model = new List<TeacherScheduleForClassViewModel>();
            var schedules = _repository.GetAll<Schedule>(x => x.TeacherID == teacher.TeacherID &&
                                                              x.StudentClassID == id && x.DelFlg == false);
            m_colors.Clear();
            foreach (var schedule in schedules)
            {
                int numberOfDays = schedule.NumberOfDays;
               
                model.Add(new TeacherScheduleForClassViewModel()
                    {
                        Id = schedule.ScheduleID,
                        ScheduleName = schedule.Name,
                        WorkingDays = schedule.ScheduleDays
                                              .OrderBy(x=> x.DayNumber)
                                              .Take(numberOfDays)
                                              .Select(x => new WorkingDay()
                                              {
                                                  ScheduleDayModel = x,
                                                  Visibility = x.hopscotch_Schedule_Events.Count == 0 ? true : false
                                              }).ToList(),
                        Color = schedule.Color
                    });
          
            }
            return PartialView("_TeacherScheduleForClass", model);
        }           

        /// <summary>
        /// Sets the colour of one of the teacher's non-deleted schedules and saves. The TeacherID
        /// filter keeps the change to schedules this teacher owns.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateScheduleColor(Guid scheduleId, string color)
        {
             Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            var schedule = _repository.First<Schedule>(x => x.TeacherID == teacher.TeacherID &&
                                                                            x.ScheduleID == scheduleId &&
                                                                            x.DelFlg == false);
            schedule.Color = color;
            _repository.SaveChanges();
            // An empty JSON string only tells the client that the request completed.
            return Json("");
        }

        /// <summary>
        /// Upserts the teacher's colour for a class. A new row with a fresh Guid is created when
        /// none exists for classId; otherwise the existing row's colour is overwritten. A single
        /// SaveChanges commits either case.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateClassColor(Guid classId, string color)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            var colors = teacher.TeacherToClassStudentColors;
            var classFind = colors.FirstOrDefault(x => x.StudentClassId == classId);

            if (classFind == null)
            {
                classFind = new TeacherToClassStudentColor()
                {
                    Id = Guid.NewGuid(),
                    StudentClassId = classId,
                    TeacherId = teacher.TeacherID,
                    Color = color
                };

                _repository.Create<TeacherToClassStudentColor>(classFind);
            }
            else
            {
                classFind.Color = color;
            }
            _repository.SaveChanges();

            return Json("");
        }

        /// <summary>
        /// Moves an event to new start and end times. Any exception, including one from the lookup,
        /// is reported back as success false with its message instead of propagating.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateEvent(Guid eventId, DateTime startDate, DateTime endDate)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;
            bool result = true;
            string message = string.Empty;
            try
            {
                // Matching on TeacherID as well means only the signed-in teacher's own events can
                // be moved.
                var scheduleEvent = _repository.First<ScheduleEvent>(x => x.ScheduleEventID == eventId && x.TeacherID == teacher.TeacherID);
                scheduleEvent.StartDate = startDate;
                scheduleEvent.EndDate = endDate;
                _repository.Update<ScheduleEvent>(scheduleEvent);
                _repository.SaveChanges();
            }
            catch (Exception ex)
            {
                message = ex.Message;
                result = false;
            }
            return Json(new { success = result, message = message });
        }

        /// <summary>
        /// Prepares the form for placing a schedule day on a date. Every hour slot of the day gets
        /// a time offset equal to the summed estimated times of the slots before it, and CanEdit
        /// records whether all of the day's exercises fit inside the calendar window.
        /// </summary>
        public ActionResult CreateWorkingDay(Guid id, DateTime date,Guid studentclassid)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            // Sorting by UpdateDate, then CreateDate, fixes the slot sequence, and the offsets
            // below are accumulated in exactly this order.
            var hours = _repository.First<ScheduleDay>(x => x.ScheduleDayID == id).ScheduleDaysHours.OrderBy(x => x.UpdateDate).ThenBy(x => x.CreateDate).ToList();

            var events = new ScheduleEventsCoEViewModel();
            events.Date = date;
            events.ScheduleHours = new List<ScheduleHourEventModel>();

            List<CallendarSettings> settings = teacher.aspnet_Users.hopscotch_CallendarSettings.ToList();
            int startHour = 7, endHour = 16;
            if (settings != null && settings.Count > 0)
            {
                CallendarSettings setting = settings[0];
                startHour = setting.StartHour.Value;
                endHour = setting.EndHour.Value;
            }
            // The window length in whole hours; with 7 and 16 it is 9, which the CanEdit check
            // turns into 540 minutes.
            int possibleWorkingHours = endHour - startHour;
            int exercisesHourHours = 0;
            int exercisesHourMinutes = 0;
            int index = 0;
            TimeSpan exercisesHourDuration = TimeSpan.Zero;
            TimeSpan addDuration;
            foreach (var hour in hours)
            {
                
                // Slots without a ScheduleDayID are skipped and do not advance index, which is
                // also used to read the previous entry of hours.
                if (hour.ScheduleDayID != null)
                {
                    // The first slot starts at offset zero, because both hour and minute counters
                    // are still 0.
                    if (index == 0)
                    {
                        exercisesHourHours = 0;
                    }
                    else
                    {
                        
                        // EstimatedTime is taken as minutes and converted to ticks (10^7 ticks per
                        // second). For example, 45 gives 45*60*10^7 ticks, which is 45 minutes.
                        // With earlier slots of 45 and 30 minutes, the third slot's running total
                        // is 1:15, so it gets hours 1 and minutes 15.
                        addDuration = new TimeSpan((long)(hours[index - 1].EstimatedTime * 60 * Math.Pow(10,7)));
                        exercisesHourDuration = exercisesHourDuration.Add(addDuration);
                        // Only the Hours and Minutes components are passed on, so a running total
                        // of 24 hours or more loses its whole days.
                        exercisesHourHours = exercisesHourDuration.Hours;
                        exercisesHourMinutes = exercisesHourDuration.Minutes;
                    }
                    // The slot receives the hour range startHour to endHour-1, its exercises and
                    // its offset. The IDs set here are posted back by the form to the POST action.
                    events.ScheduleHours.Add(new ScheduleHourEventModel(startHour, endHour - 1, hour.Exercises.Select(x => x.Exercises).ToList(),
                                                                        exercisesHourHours,exercisesHourMinutes)
                                                 {
                                                     ScheduleHourID = hour.ScheduleDaysHourID,
                                                     ScheduleDayID = hour.ScheduleDayID.Value,
                                                     TeacherID = teacher.TeacherID,
                                                     StudentClassID = studentclassid
                                                 });
                    index++;
                }
            }
            // Missing estimated times count as zero. For example, with a 540-minute window, slots
            // totalling 560 minutes of non-deleted exercises set CanEdit to false.
            events.CanEdit = events.ScheduleHours.Sum(x => x.Exercises
                                                            .Where(z => z.DelFlg == false)
                                                            .Sum(z => z.EstimatedTime.GetValueOrDefault().TotalMinutes))
                                                            <= possibleWorkingHours * 60;
            return PartialView("_CreateWorkingDay", events);
        }
        
        /// <summary>
        /// Turns the submitted slots into ScheduleEvent rows on model.Date and returns them as
        /// JSON. Events are built first and saved only after every slot passes its checks.
        /// </summary>
        [Authorize]
        [HttpPost]
        public ActionResult CreateWorkingDay(ScheduleEventsCoEViewModel model)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;
            string error = null;

            List<CallendarSettings> settings = teacher.aspnet_Users.hopscotch_CallendarSettings.ToList();
            int startHour = 7, endHour = 16;
            if (settings != null && settings.Count > 0)
            {
                CallendarSettings setting = settings[0];
                startHour = setting.StartHour.Value;
                endHour = setting.EndHour.Value;
            }
            List<ScheduleEventModel> newScheduleEventsList = new List<ScheduleEventModel>();

            
            var dateTime = model.Date;
            var scheduleEvents = new List<ScheduleEvent>();
            foreach (var hour in model.ScheduleHours)
            {
                // A slot naming a class the teacher does not have ends the request with null;
                // nothing has been saved at this point.
                if (!teacher.StudentClasses.Any(x => x.StudentClassID == hour.StudentClassID))
                    return null;
                var scheduleEventHour = _repository.First<ScheduleDaysHour>(x => x.ScheduleDaysHourID == hour.ScheduleHourID);

                var scheduleEvent = new ScheduleEvent();
                scheduleEvent.ScheduleEventID = Guid.NewGuid();
                // SelectedHour and SelectedMinute are parsed with int.Parse, which throws on empty
                // or non-numeric input.
                scheduleEvent.StartDate = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, int.Parse(hour.SelectedHour), int.Parse(hour.SelectedMinute), 0);
                // The end time is the start plus the summed minutes of the slot's non-deleted
                // exercises.
                scheduleEvent.EndDate =
                    scheduleEvent.StartDate.AddMinutes(scheduleEventHour.Exercises.Where(x => x.Exercises.DelFlg == false).Sum(x => x.Exercises.EstimatedTime.GetValueOrDefault().TotalMinutes));

                // Only the end hour is compared. With endHour 16, a 15:00 start plus 60 minutes
                // ends at 16:00 and is rejected, while a 15:00 start plus 59 minutes ends at 15:59
                // and passes.
                if (scheduleEvent.EndDate.Hour >= endHour)
                {
                    // This fixed message reaches the client in the error field, and the loop stops
                    // so that later slots are not built.
                    error = "Godziny podanych lekcji wykraczają poza ustawione ramy czasowe kalendarza.";
                    break;
                }

                scheduleEvent.ScheduleDayID = hour.ScheduleDayID;
                scheduleEvent.ScheduleDaysHourID = hour.ScheduleHourID;
                scheduleEvent.StudentClassID = hour.StudentClassID;
                scheduleEvent.TeacherID = teacher.TeacherID;

                scheduleEvent.CreateDate = DateTime.Now;                
                // CreatedBy is filled from the membership key cast to Guid, and is left unset when
                // there is no user or key.
                MembershipUser currentUser = Membership.GetUser();
                if (currentUser != null)
                {
                    object userKey = currentUser.ProviderUserKey;
                    if (userKey != null)
                        scheduleEvent.CreatedBy = (Guid)userKey;
                }

                scheduleEvents.Add(scheduleEvent);

                // temp list without entityState
                newScheduleEventsList.Add(new ScheduleEventModel()
                {
                    ID = scheduleEvent.ScheduleEventID,
                    ScheduleDayHourID = scheduleEvent.ScheduleDaysHourID,
                    ScheduleDayID = scheduleEvent.ScheduleDayID,
                    DayNumber = scheduleEventHour.ScheduleDays.DayNumber,
                    TeacherID = scheduleEvent.TeacherID,
                    StudentClassID = scheduleEvent.StudentClassID,
                    StartDate = scheduleEvent.StartDate,
                    EndDate = scheduleEvent.EndDate,
                    EstimatedTime = (int)scheduleEventHour.Exercises.Where(x=>x.Exercises.DelFlg == false)
                                                                    .Sum(x => x.Exercises.EstimatedTime.GetValueOrDefault().TotalMinutes),
                    Exercises = scheduleEventHour.Exercises
                                 .Where(x => x.Exercises.DelFlg == false)
                                 .Select(x => new ExerciseJson()
                                 {
                                     Name = x.Exercises.Name,
                                     EstimatedTime = x.Exercises.EstimatedTime.GetValueOrDefault(),
                                     Goals = x.Exercises.Goals,
                                     Description = x.Exercises.Description,
                                     Details = x.Exercises.Details,
                                     Materials = x.Exercises.Materials,
                                     Files = x.Exercises.UploadFiles.Select(z => new ExerciseFiles()
                                     {
                                         ID = z.FileID,
                                         Name = z.Name + System.IO.Path.GetExtension(z.Url),
                                         Link = Url.Action("Download", "UploadFile",
                                                        new { area = "Exercises", id = z.FileID })
                                     }).ToList()
                                 }).ToList()
                });
            }

            // Events are persisted only when no slot failed. Each event is saved on its own, so if
            // a save throws partway, the events saved before it stay stored.
            if (string.IsNullOrEmpty(error))
            {
                foreach (var scheduleEvent in scheduleEvents)
                {
                    _repository.Create<ScheduleEvent>(scheduleEvent);
                    _repository.SaveChanges();
                }
            }

            // The expected-events list is returned even when error is set; it then holds only the
            // slots built before the failing one.
            return Json(new { error = error, expectedScheduleEvents = newScheduleEventsList });

        }

        /// <summary>
        /// Returns the teacher's events for one class that lie wholly inside the requested day
        /// range, together with their exercises and file links. calendartype does not affect the
        /// result.
        /// </summary>
        public ActionResult GetEvents(Guid studentclassid,DateTime startdate, DateTime enddate, CalendarType calendartype)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            // Both bounds are cut to midnight. An end bound on some day therefore becomes 00:00 of
            // that day, and events later that day fail the EndDate test.
            startdate = new DateTime(startdate.Year, startdate.Month, startdate.Day);
            enddate = new DateTime(enddate.Year, enddate.Month, enddate.Day);

            List<ScheduleEventModel> events = new List<ScheduleEventModel>();
            try
            {
                // Events whose schedule day is missing, or whose schedule is deleted, are left
                // out.
                var eventsList = _repository.GetAll<ScheduleEvent>
                                        (x => 
                                            x.StudentClassID == studentclassid &&
                                            x.TeacherID == teacher.TeacherID && 
                                            (x.StartDate >= startdate && x.EndDate <= enddate) &&
                                            x.ScheduleDay != null && x.ScheduleDay.Schedule.DelFlg == false).ToList();
                if (eventsList != null && eventsList.Count > 0)
                {
                    events = eventsList.Select(x => new ScheduleEventModel()
                    {
                        ID = x.ScheduleEventID,
                        ScheduleDayHourID = x.ScheduleDaysHourID,
                        ScheduleDayID = x.ScheduleDayID,
                        ScheduleID = x.ScheduleDay != null ? x.ScheduleDay.ScheduleID.Value : Guid.Empty,
                        DayNumber = x.ScheduleDay.DayNumber,
                        TeacherID = x.TeacherID,
                        StudentClassID = x.StudentClassID,
                        StartDate = x.StartDate,
                        EndDate = x.EndDate,
                        EstimatedTime = (int)x.ScheduleDaysHour.Exercises.Where(y => y.Exercises.DelFlg == false)
                                                                          .Sum(y => y.Exercises.EstimatedTime.GetValueOrDefault().TotalMinutes),
                        Exercises = x.ScheduleDaysHour.Exercises
                                 .Where(y => y.Exercises.DelFlg == false)
                                 .Select(y => new ExerciseJson()
                                 {
                                     Name = y.Exercises.Name,
                                     EstimatedTime = y.Exercises.EstimatedTime.GetValueOrDefault(),
                                     Goals = y.Exercises.Goals,
                                     Description = y.Exercises.Description,
                                     Details = y.Exercises.Details,
                                     Materials = y.Exercises.Materials,
                                     Files = y.Exercises.UploadFiles.Select(z => new ExerciseFiles()
                                     {
                                         ID = z.FileID,
                                         Name = z.Name + System.IO.Path.GetExtension(z.Url),
                                         Link = Url.Action("Download", "UploadFile",
                                                        new { area = "Exercises", id = z.FileID })
                                     }).ToList()
                                 }).ToList()
                    }).ToList();
                }
            }
            catch (Exception)
            {
            }

            return Json(new { events = events }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Deletes all of the teacher's events placed from one schedule day (id is a
        /// ScheduleDayID). A single SaveChanges commits every deletion together, and failures come
        /// back as success false with the exception message.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteWorkingDay(Guid id)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;
            string message = string.Empty;
            bool result = true;
            try
            {
                var scheduleEvents = _repository.GetAll<ScheduleEvent>(x => x.ScheduleDayID == id && x.TeacherID == teacher.TeacherID);

                foreach (var scheduleEvent in scheduleEvents)
                {
                    // Each foreign key is set to Guid.Empty before the delete is queued.
                    scheduleEvent.ScheduleDaysHourID = Guid.Empty;
                    scheduleEvent.ScheduleDayID = Guid.Empty;
                    scheduleEvent.TeacherID = Guid.Empty;                    
                    scheduleEvent.StudentClassID = Guid.Empty;
                    _repository.Delete<ScheduleEvent>(scheduleEvent);
                }
                _repository.SaveChanges();
            }
            catch (Exception ex)
            {
                message = ex.Message;
                result = false;
            }

            return Json(new { success = result, message = message }, JsonRequestBehavior.AllowGet);
        }
      
        /// <summary>
        /// Shows the PDF print options for a class, with the class id pre-filled for the later
        /// DaysPdfPrint post.
        /// </summary>
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult PdfOptions(Guid id)
        {
            EventsPdfOptionsViewModel model = new EventsPdfOptionsViewModel();
            model.StudentClassId = id;
            return PartialView("_PdfOptions", model);
        }

        /// <summary>
        /// ActionName routes posts for DaysPdfPrint to this method.
        /// </summary>
        [ActionName("DaysPdfPrint")]
        [HttpPost]
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult PrintPdfView(EventsPdfOptionsViewModel model)
        {
            Teachers teacher = getTeacher();
            if (teacher == null)
                return null;

            EventsPdfPrintViewModel pdfPrintViewModel = new EventsPdfPrintViewModel();

            // For each non-deleted schedule of the class, events of non-deleted days are collected
            // and grouped by the calendar date of their start, giving one group per day in the
            // printout.
            var schedules =_repository.GetAll<Schedule>(x => x.TeacherID == teacher.TeacherID &&
                                                             x.StudentClassID == model.StudentClassId &&
                                                             x.DelFlg == false);
            
            foreach (var schedule in schedules)
            {
                List<ScheduleEventDbo> sed = new List<ScheduleEventDbo>();
                var scheduleDays = schedule.ScheduleDays.Where(x => x.DelFlg == false);
                foreach (var day in scheduleDays)
                {
                    // Only the start time and hour slot of each event are copied; the print view
                    // works from these two values alone.
                    var scheduleEvents = day.hopscotch_Schedule_Events.Where(x => x.DelFlg == false);
                    foreach (var evt in scheduleEvents)
                    {
                        sed.Add(new ScheduleEventDbo()
                        {
                            StartDate = evt.StartDate,
                            ScheduleDaysHour = evt.ScheduleDaysHour
                        });
                    }
                }

                pdfPrintViewModel.Schedules.Add(new SchoolClassEventsCollections()
                {
                    ScheduleName = schedule.Name,
                    Events = new GroupedListCollection<ScheduleEventDbo, DateTime>(sed, x => x.StartDate.Date)
                });
            }

            pdfPrintViewModel.Options = model;
            // Private cacheability allows the browser to cache the generated PDF but not shared
            // caches.
            Response.Cache.SetCacheability(HttpCacheability.Private);

            // The black-and-white option selects one of two background images under ~/Content/img.
            string paper = model.PrintBlackAndWhite == true ? "papier1" : "papier";
            string fName = "Kalendarz";        

            // The Cambria font, the background image and the page-number and exercise-on-next-page
            // flags from the options are passed straight through to the base class's PDF renderer.
            return ViewPdf("", "_PrintDays", pdfPrintViewModel, fName + ".pdf",
                            "~/Content/fonts/cambria.ttc", "~/Content/img/" + paper + ".jpg", 
                            model.PrintPageNumbers, model.ExerciseOnNextPage);
        }        

        /// <summary>
        /// Maps the signed-in membership user to a non-deleted teacher record through the user's
        /// ProviderUserKey cast to Guid. It returns null when nobody is signed in or no matching
        /// teacher exists.
        /// </summary>
        private Teachers getTeacher()
        {
            MembershipUser user = Membership.GetUser();
            if (user == null)
                return null;

            Teachers teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null)
                return null;
            return teacher;
        }
    }
}

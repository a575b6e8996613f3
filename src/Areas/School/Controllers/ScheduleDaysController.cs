/*
 * Lets admins and teachers view and edit one schedule day's hours and the exercises in each hour,
 * and lets teachers share a day's exercises and their uploaded files with students of the day's
 * class. GET actions read the ScheduleDay graph and shape it into a view model or anonymous JSON.
 * POST actions take the state the client posts back, reconcile the stored hour, exercise, student
 * or file links against it, and persist through the injected repository with SaveChanges. Create
 * and EditShare GET produce the ShareExerciseToStudentsModel JSON that their POST counterparts
 * accept back with IsShared flags and link IDs. getTeacher maps the current membership user to a
 * Teachers row, which drives the teacher menu and the ownership checks on shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    public class ScheduleDaysController : Controller
    {
        /// <summary>
        /// Injected through the constructor; every read, create, update, delete and save in the
        /// actions below goes through this one object.
        /// </summary>
        private readonly IRepository _repository;

        public ScheduleDaysController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Renders the _EditKnockout view for one day. The teacher menu is added only when the
        /// current user maps to a Teachers row, so an admin without such a row gets the view
        /// without it. Unlike EditJson, this path does not filter out hours or exercises that have
        /// DelFlg set.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id)
        {
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            var model = _repository.First<ScheduleDay>(x => x.ScheduleDayID == id);

            var scheduleDayViewModel = new ScheduleDayViewModel {ScheduleDayModel = model};

            scheduleDayViewModel.SelectedHours = new List<ScheduleHourViewModel>();
            // Each item in x.Exercises is a link row whose Exercises property is the exercise
            // itself; Select(y => y.Exercises) unwraps the links into the plain exercise list the
            // view shows for that hour.
            scheduleDayViewModel.SelectedHours = model.ScheduleDaysHours.ToList().Select(x => new ScheduleHourViewModel
            {
                ID = x.ScheduleDaysHourID,
                ExerciseList = x.Exercises.Select(y => y.Exercises).ToList()
            }).ToList();

            return View("_EditKnockout", scheduleDayViewModel);
        }

        /// <summary>
        /// Returns the day as JSON for the client editor. List carries the day's IDs and name, and
        /// SelectedHours carries the hours with their exercises. GUIDs are turned into strings so
        /// the client receives them as text.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult EditJson(Guid id)
        {
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            var model = _repository.First<ScheduleDay>(x => x.ScheduleDayID == id);

            // Only hours without DelFlg that still hold at least one exercise without DelFlg are
            // sent, so an hour whose exercises have all been flagged disappears from the editor.
            // Hours are ordered by UpdateDate, then CreateDate; exercises within an hour are
            // ordered by the link's CreateDate. GetValueOrDefault turns a missing EstimatedTime
            // into a zero TimeSpan, so a 90-minute exercise sends 90 and one without a time sends
            // 0.
            var list = new
            {
                List = new
                {
                    ScheduleDayID = model.ScheduleDayID.ToString(),
                    ScheduleID = model.ScheduleID.ToString(),
                    Name = model.Name
                },
                SelectedHours = model.ScheduleDaysHours.ToList().Where(x => !x.DelFlg && x.Exercises.Where(z => !z.Exercises.DelFlg).Count() > 0).OrderBy(x => x.UpdateDate).ThenBy(x => x.CreateDate).Select(
                    x => new
                    {
                        ScheduleDaysHourID = x.ScheduleDaysHourID.ToString(),
                        SelectedExercises = x.Exercises.Where(z => !z.Exercises.DelFlg).ToList().OrderBy(z => z.CreateDate).Select(y => new
                        {
                            ExercisesID = y.ExercisesID.ToString(),
                            ExercisesName = y.Exercises.Name,
                            EstimatedTime = y.Exercises.EstimatedTime.GetValueOrDefault().TotalMinutes
                        })
                    }).ToList()

            };

            // AllowGet is required because this action answers a GET request; MVC refuses to
            // return JSON to a GET without it.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves the whole day from the editor's posted state. It renames the day, deletes stored
        /// hours that were not posted, creates posted hours the day lacks, and rebuilds the
        /// exercise links of the hours it already has. A null selectedHours means every hour of the
        /// day is removed. Nothing is caught here, so a failure surfaces as an exception rather
        /// than as a false result.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult EditJson(Guid id, string name, List<ScheduleHourViewModel> selectedHours)
        {
            var scheduleDay = _repository.First<ScheduleDay>(x => x.ScheduleDayID == id);
            scheduleDay.Name = name;
            scheduleDay.UpdateDate = DateTime.Now;
            // The cast requires the membership provider's user key to be a Guid; the same cast is
            // repeated wherever CreatedBy or UpdatedBy is stamped below.
            scheduleDay.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

            // Reused across loop iterations; each pass reassigns it before use.
            ScheduleDaysHour scheduleDaysHour = null;
            var list = new List<ScheduleDaysHour>();
            if (selectedHours != null)
            {
                // Stored hours whose ID matches no posted hour are the ones the user removed. For
                // example, if the day has hours A, B and C and the client posts A and C, this list
                // becomes [B].
                list = scheduleDay.ScheduleDaysHours.Where(x => !selectedHours.Any(y => y.ID == x.ScheduleDaysHourID)).ToList();
                // For each removed hour, its exercise links are cleared and its events deleted
                // first. Only then is the hour detached from the day and deleted, so nothing that
                // refers to it is left behind.
                list.ForEach(x =>
                    {
                        x.Exercises.Clear();
                        // ToList copies the events, so deleting them does not change the
                        // collection being enumerated.
                        x.hopscotch_Schedule_Events.ToList().ForEach(e => _repository.Delete(e));
                        scheduleDay.ScheduleDaysHours.Remove(x);
                        _repository.Delete(x);
                    });
                // Each posted hour is either new (its ID is not among the day's hours) or one the
                // day already has. The two branches below handle those cases.
                foreach (var hour in selectedHours)
                {
                    // The result of this lookup is used only in the else branch, where the hour
                    // already belongs to the day; the new-hour branch replaces it straight away.
                    scheduleDaysHour =
                        _repository.First<ScheduleDaysHour>(x => x.ScheduleDaysHourID == hour.ID);

                    if (!scheduleDay.ScheduleDaysHours.Any(x => x.ScheduleDaysHourID == hour.ID))
                    {
                        // A new hour gets a fresh server-side Guid, so the ID the client posted
                        // for it is not kept. The next EditJson GET returns the new ID.
                        scheduleDaysHour = new ScheduleDaysHour();
                        scheduleDaysHour.ScheduleDaysHourID = Guid.NewGuid();
                        scheduleDaysHour.Name = string.Empty;
                        scheduleDaysHour.CreateDate = DateTime.Now;
                        scheduleDaysHour.UpdateDate = DateTime.Now;
                        scheduleDaysHour.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                        scheduleDaysHour.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                        // The hour is created and saved before any link rows are added, so its row
                        // is stored before the links below refer to its ScheduleDaysHourID.
                        _repository.Create(scheduleDaysHour);
                        _repository.SaveChanges();


                        // Sums the minutes of the hour's exercises. Exercises without
                        // EstimatedTime add nothing, and the (int) cast drops fractions per
                        // exercise, so exercises of 10.5 and 20 minutes give 10 + 20 = 30.
                        int estimatedTime = 0;
                        // SelectedExercisesGuids is enumerated with no null check, so each posted
                        // hour must carry the list, even if it is empty.
                        foreach (var item in hour.SelectedExercisesGuids)
                        {
                            var exercise = _repository.First<Exercise>(x => x.ExercisesID == item);
                            if (exercise.EstimatedTime != null)
                            {
                                estimatedTime += (int)exercise.EstimatedTime.Value.TotalMinutes;
                            }

                            // Each selected exercise becomes one HoursToExercises link row; a GUID
                            // posted twice yields two links.
                            var htoe = new HoursToExercises();
                            htoe.ExercisesID = exercise.ExercisesID;
                            htoe.ScheduleDaysHourID = scheduleDaysHour.ScheduleDaysHourID;
                            htoe.CreateDate = DateTime.Now;
                            scheduleDaysHour.Exercises.Add(htoe);
                        }

                        // The hour is updated and saved again to store its links and
                        // EstimatedTime, and is then attached to the day, which is saved at the
                        // end of the action.
                        scheduleDaysHour.EstimatedTime = estimatedTime;
                        _repository.Update(scheduleDaysHour);
                        _repository.SaveChanges();
                        scheduleDay.ScheduleDaysHours.Add(scheduleDaysHour);

                    }
                    else
                    {
                        // For an existing hour, the audit fields are stamped and EstimatedTime is
                        // recomputed from the posted exercises in the same way as in the new-hour
                        // branch.
                        scheduleDaysHour.UpdateDate = DateTime.Now;
                        scheduleDaysHour.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                        int estimatedTime = 0;
                        foreach (var item in hour.SelectedExercisesGuids)
                        {
                            var exercise = _repository.First<Exercise>(x => x.ExercisesID == item);
                            if (exercise.EstimatedTime != null)
                            {
                                estimatedTime += (int)exercise.EstimatedTime.Value.TotalMinutes;
                            }

                            var htoe = new HoursToExercises();
                            htoe.ExercisesID = exercise.ExercisesID;
                            htoe.ScheduleDaysHourID = scheduleDaysHour.ScheduleDaysHourID;
                            htoe.CreateDate = DateTime.Now;
                            scheduleDaysHour.Exercises.Add(htoe);
                        }
                        scheduleDaysHour.EstimatedTime = estimatedTime;


                        // Clear drops every link the hour holds at this point, so the links it
                        // ends up with come only from the loop below, one per posted GUID. The
                        // loop above contributes the estimatedTime total.
                        scheduleDaysHour.Exercises.Clear();
                        foreach (var item in hour.SelectedExercisesGuids)
                        {
                            var exercise = _repository.First<Exercise>(x => x.ExercisesID == item);
                            var htoe = new HoursToExercises();
                            htoe.ExercisesID = exercise.ExercisesID;
                            htoe.ScheduleDaysHourID = scheduleDaysHour.ScheduleDaysHourID;
                            htoe.CreateDate = DateTime.Now;
                            scheduleDaysHour.Exercises.Add(htoe);
                        }




                    }
                }
            }
            else
            {

                // With no hours posted, every hour of the day is removed as above, with a
                // SaveChanges after each one and before the day itself is updated.
                list = scheduleDay.ScheduleDaysHours.ToList();
                list.ForEach(x =>
                    {

                        x.Exercises.Clear();
                        x.hopscotch_Schedule_Events.ToList().ForEach(e => _repository.Delete(e));
                        scheduleDay.ScheduleDaysHours.Remove(x);
                        _repository.Delete(x);
                        _repository.SaveChanges();
                    });




            }

            // Saves the day's name, its audit stamp and any hour changes not yet stored, in one
            // final SaveChanges.
            _repository.Update(scheduleDay);
            _repository.SaveChanges();
            // The message goes to TempData, so it is shown by the next request that reads it, not
            // in this JSON reply.
            TempData["Message"] = "Dzień został poprawnie zaktualizowany";
            return Json(true, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// Renders one hour row for the editor. The posted exercise GUIDs are resolved to Exercise
        /// entities with a Contains query, so unknown GUIDs drop out and the list follows the
        /// query's order, not necessarily the posted order.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult AddHourToDay(ScheduleHourViewModel model)
        {
            model.ExerciseList = _repository.GetAll<Exercise>(x => model.SelectedExercisesGuids.Contains(x.ExercisesID)).ToList();
            return PartialView("_AddHourToDay", model);
        }


        /// <summary>
        /// Only the day ID is passed to the view as its model; no share data is loaded here.
        /// </summary>
        [Authorize(Roles = "Teachers")]
        public ActionResult ShareExercisesToStudents(Guid id)
        {
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            return View(id);
        }


        /// <summary>
        /// Lists a day's shares that do not have DelFlg set, as ID and Name pairs. DeleteShare sets
        /// that flag, so deleted shares drop out of this list.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult GetAllShares(Guid id)
        {
            var shares = _repository.GetAll<ShareExercises>(x => x.DelFlg == false && x.ScheduleDayID == id).Select(x => new
            {
                x.ID,
                x.Name
            }).ToList();

            return Json(shares, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds an empty share form for a day. It lists every student of the day's class without
        /// DelFlg, sorted by last name and then first name, and every exercise without DelFlg in
        /// each hour, together with its uploaded files. Every entry has IsShared false and ID
        /// Guid.Empty, because no stored link exists yet; EditShare GET fills in real link IDs
        /// instead.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create(Guid id)
        {
            var scheduleDay = _repository.First<ScheduleDay>(x => x.ScheduleDayID == id);
            // The class is found through the day's schedule. If it is missing, null is returned,
            // which MVC sends as an empty result instead of JSON.
            var studentClass = _repository.First<StudentClass>(x => x.StudentClassID == scheduleDay.Schedule.StudentClassID);

            if (studentClass == null) return null;

            var model = new ShareExerciseToStudentsModel();
            model.ID = Guid.Empty;
            model.Students =
                studentClass.Students.Where(x => !x.DelFlg).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).
                    Select(x => new ShareStudents
                                    {
                                        ID = x.StudentID,
                                        FirstName = x.FirstName,
                                        LastName = x.LastName,
                                        IsShared = false
                                    }).ToList();

            model.Exercises = new List<ShareExercise>();
            // An exercise that appears in several hours of the day is added once per hour, so it
            // can be listed more than once.
            scheduleDay.ScheduleDaysHours.ToList().ForEach(x =>
                                                               {
                                                                   x.Exercises.Where(z => !z.Exercises.DelFlg).ToList().ForEach(y =>
                                                                                                                          model.Exercises.Add(
                                                                                                                              new ShareExercise()
                                                                                                                                  {
                                                                                                                                      ID
                                                                                                                                          =
                                                                                                                                          Guid
                                                                                                                                          .
                                                                                                                                          Empty,
                                                                                                                                      ExerciseID
                                                                                                                                          =
                                                                                                                                          y
                                                                                                                                          .
                                                                                                                                          ExercisesID,
                                                                                                                                      Name
                                                                                                                                          =
                                                                                                                                          y
                                                                                                                                          .
                                                                                                                                          Exercises
                                                                                                                                          .
                                                                                                                                          Name,
                                                                                                                                      ExerciseFiles
                                                                                                                                          =
                                                                                                                                          y
                                                                                                                                          .
                                                                                                                                          Exercises
                                                                                                                                          .
                                                                                                                                          UploadFiles.Select(z => new ExerciseShareFiles()
                                                                                                                                          {
                                                                                                                                                    ID =
                                                                                                                                                        Guid
                                                                                                                                                        .
                                                                                                                                                        Empty,
                                                                                                                                                    ExerciseID
                                                                                                                                                        =
                                                                                                                                                        y
                                                                                                                                                        .
                                                                                                                                                        ExercisesID,
                                                                                                                                                    FileID
                                                                                                                                                        =
                                                                                                                                                        z
                                                                                                                                                        .
                                                                                                                                                        FileID,
                                                                                                                                                    Name
                                                                                                                                                        =
                                                                                                                                                        z
                                                                                                                                                        .
                                                                                                                                                        Name,
                                                                                                                                                    IsShared
                                                                                                                                                        =
                                                                                                                                                        false
                                                                                                                                                }).ToList()
                                                                                                                                  }));
                                                               });


            return Json(model, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Stores a new share from the posted form. Every posted student is attached whatever its
        /// IsShared flag, while exercises and files are stored only where IsShared is true. Files
        /// are checked only inside the shared-exercise branch, so a file is stored only when its
        /// exercise is shared too. Any exception up to SaveChanges is caught and returned as
        /// success false with its message.
        /// </summary>
        [Authorize(Roles = "Teachers")]
        [HttpPost]
        public ActionResult Create(ShareExerciseToStudentsModel model)
        {
            var teacher = getTeacher();
            // Only users with an active Teachers row can create a share; anyone else gets an empty
            // result. The teacher's UserID becomes CreatedBy, which EditShare and DeleteShare
            // later compare against the current teacher.
            if (teacher == null) return null;


            bool success = true;
            string ex = string.Empty;

            try
            {
                var share = new ShareExercises();
                share.ID = Guid.NewGuid();
                share.ScheduleDayID = model.ScheduleDayID;
                // Null names and notes are stored as empty strings here and in the link rows
                // below.
                share.Name = model.Name == null ? string.Empty : model.Name;
                share.ShowDate = model.ShowDate;
                share.NotUseCalendar = model.NotUseCalendar;
                share.CreateDate = DateTime.Now;
                share.CreatedBy = teacher.UserID;

                if (model.Students != null)
                {
                    foreach (var student in model.Students)
                    {
                        var stud = _repository.First<Student>(x => x.StudentID == student.ID);
                        share.Students.Add(stud);
                    }
                }
                if (model.Exercises != null)
                {
                    foreach (var exercise in model.Exercises)
                    {
                        if (exercise.IsShared)
                        {
                            share.ShareExercisesToExercise.Add(new ShareExercisesToExercise()
                                                                   {
                                                                       ID = Guid.NewGuid(),
                                                                       ShareExerciseID = share.ID,
                                                                       ExercisesID = exercise.ExerciseID,
                                                                       Note = exercise.Note == null ? string.Empty : exercise.Note
                                                                   });
                            if (exercise.ExerciseFiles != null)
                            {
                                foreach (var file in exercise.ExerciseFiles)
                                {
                                    if (file.IsShared)
                                    {
                                        share.ShareExercisesToExerciseFile.Add(new ShareExercisesToExerciseFile()
                                                                                   {
                                                                                       ID = Guid.NewGuid(),
                                                                                       ShareExerciseID = share.ID,
                                                                                       ExerciseID = exercise.ExerciseID,
                                                                                       FileID = file.FileID,
                                                                                       Note = file.Instruction == null ? string.Empty : file.Instruction
                                                                                   });
                                    }
                                }
                            }
                        }
                    }
                }

                _repository.Create(share);
                _repository.SaveChanges();
            }
            catch (Exception exception)
            {
                success = false;
                ex = exception.Message;
            }


            // The reply always carries both fields; exception is an empty string on success.
            return Json(new { success = success, exception = ex }, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Builds the same form shape as Create GET, but for an existing share. Students and
        /// exercises are marked IsShared when the share already links them. Exercise and file
        /// entries carry the stored link's ID and note, or Guid.Empty and an empty note when no
        /// link exists. These IDs are what let EditShare POST tell stored links from new ones.
        /// </summary>
        [Authorize(Roles = "Teachers")]
        public ActionResult EditShare(Guid id, Guid scheduleid)
        {

            var scheduleDay = _repository.First<ScheduleDay>(x => x.ScheduleDayID == scheduleid);
            var studentClass = _repository.First<StudentClass>(x => x.StudentClassID == scheduleDay.Schedule.StudentClassID);

            if (studentClass == null) return null;

            var shareItem = _repository.First<ShareExercises>(x => x.ID == id);


            var model = new ShareExerciseToStudentsModel();
            model.ID = id;
            model.Name = shareItem.Name;
            model.ShowDate = shareItem.ShowDate;
            model.NotUseCalendar = shareItem.NotUseCalendar;
            model.Students =
                studentClass.Students.Where(x => !x.DelFlg).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).
                    Select(x => new ShareStudents
                    {
                        ID = x.StudentID,
                        FirstName = x.FirstName,
                        LastName = x.LastName,
                        IsShared = shareItem.Students.Any(y =>y.StudentID == x.StudentID)
                    }).ToList();

            model.Exercises = new List<ShareExercise>();
            scheduleDay.ScheduleDaysHours.ToList().ForEach(x =>
            {
                // File entries are matched to stored file links by FileID only, not by ExerciseID,
                // across the whole share.
                x.Exercises.Where(z => !z.Exercises.DelFlg).ToList().ForEach(y =>
                      model.Exercises.Add(
                          new ShareExercise()
                          {
                              ID = shareItem.ShareExercisesToExercise.FirstOrDefault(c => c.ExercisesID == y.ExercisesID) == null ? Guid.Empty :
                                shareItem.ShareExercisesToExercise.FirstOrDefault(c => c.ExercisesID == y.ExercisesID).ID,
                              ExerciseID = y.ExercisesID,
                              Name = y.Exercises.Name,
                              Note = shareItem.ShareExercisesToExercise.FirstOrDefault(c => c.ExercisesID == y.ExercisesID) == null ? string.Empty:
                                shareItem.ShareExercisesToExercise.FirstOrDefault(c => c.ExercisesID == y.ExercisesID).Note,
                              IsShared = shareItem.ShareExercisesToExercise.Any(k => k.ExercisesID == y.ExercisesID),
                              ExerciseFiles =
                                  y.Exercises.UploadFiles.Select(z => new ExerciseShareFiles()
                                                     {
                                                         ID =
                                                             shareItem.ShareExercisesToExerciseFile.FirstOrDefault(c => c.FileID == z.FileID) == null ? Guid.Empty :
                                                                shareItem.ShareExercisesToExerciseFile.FirstOrDefault(c=>c.FileID == z.FileID).ID,
                                                         FileID = z.FileID,
                                                         ExerciseID = y.ExercisesID,
                                                         Name = z.Name,
                                                         Instruction =
                                                             shareItem.ShareExercisesToExerciseFile.FirstOrDefault(c => c.FileID == z.FileID) == null ? string.Empty:
                                                                shareItem.ShareExercisesToExerciseFile.FirstOrDefault(c=>c.FileID == z.FileID).Note,
                                                         IsShared =
                                                             shareItem.ShareExercisesToExerciseFile.Any(c => c.FileID == z.FileID)
                                                     }).ToList()
                          }));
            });


            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reconciles a share with the posted form in three passes. Students are added or removed
        /// to match the posted list. Each shared exercise or file whose ID matches no stored link
        /// becomes a new link, and one whose ID matches has its note updated. Finally, each
        /// exercise link that existed before this edit is deleted, together with its file links,
        /// unless a posted exercise with that ID is still shared. Only the teacher who created the
        /// share may edit it.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Teachers")]
        public ActionResult EditShare(ShareExerciseToStudentsModel model)
        {
            var teacher = getTeacher();
            if (teacher == null) return null;


            bool success = true;
            string error = string.Empty;

            try
            {
                var share = _repository.First<ShareExercises>(x => x.ID == model.ID);
                // Ownership check: a share created by another user gives an empty result and
                // nothing is saved.
                if (share.CreatedBy != teacher.UserID) return null;

                share.Name = model.Name == null ? string.Empty : model.Name;
                share.ShowDate = model.ShowDate;
                share.NotUseCalendar = model.NotUseCalendar;
                share.UpdateDate = DateTime.Now;
                share.UpdateBy = teacher.UserID;

                // Takes a snapshot of the links as they were before this request, before any new
                // ones are added, so the removal pass below only judges links that already
                // existed.
                var listOfExercise = share.ShareExercisesToExercise.Select(x => new {x.ID, x.ExercisesID}).ToList();

                if (model.Students != null)
                {
                    foreach (var student in model.Students)
                    {
                        // Students are added whatever their IsShared flag, so being in the posted
                        // list, not IsShared, decides who the share includes.
                        if(!share.Students.Any(x => x.StudentID == student.ID))
                        {
                            var stud = _repository.First<Student>(x => x.StudentID == student.ID);
                            share.Students.Add(stud);
                        }
                    }
                    // The IDs are copied to a list first, because removing from share.Students
                    // while enumerating it would throw.
                    var listOfStu = share.Students.Select(x => x.StudentID).ToList();
                    foreach (var student in listOfStu)
                    {
                        if(!model.Students.Any(x => x.ID == student))
                        {
                            share.Students.Remove(_repository.First<Student>(x => x.StudentID == student));
                        }
                    }
                }
                else
                {
                    // A null student list removes every student from the share.
                    share.Students.Clear();
                }
                if (model.Exercises != null)
                {
                    foreach (var exercise in model.Exercises)
                    {
                        if (exercise.IsShared)
                        {
                            // Matching uses the link ID that EditShare GET sent. An entry posted
                            // with Guid.Empty matches no stored row and becomes a new link.
                            if(!share.ShareExercisesToExercise.Any(x => x.ID == exercise.ID))
                            {
                                var exShare = new ShareExercisesToExercise()
                                                  {
                                                      ID = Guid.NewGuid(),
                                                      ShareExerciseID = share.ID,
                                                      ExercisesID = exercise.ExerciseID,
                                                      Note = exercise.Note == null ? string.Empty : exercise.Note
                                                  };

                                share.ShareExercisesToExercise.Add(exShare);
                            }
                            else
                            {
                                var item =
                                    share.ShareExercisesToExercise.FirstOrDefault(x => x.ID == exercise.ID);

                                item.Note = exercise.Note == null ? string.Empty : exercise.Note;
                            }
                            if (exercise.ExerciseFiles != null)
                            {
                                foreach (var file in exercise.ExerciseFiles)
                                {
                                    if (file.IsShared)
                                    {
                                        // File links follow the same rule: a stored ID updates the
                                        // note, and any other ID adds a new link under
                                        // file.ExerciseID.
                                        if(!share.ShareExercisesToExerciseFile.Any(x => x.ID == file.ID))
                                        {
                                            var exFileShare = new ShareExercisesToExerciseFile()
                                                                  {
                                                                      ID = Guid.NewGuid(),
                                                                      ShareExerciseID = share.ID,
                                                                      ExerciseID = file.ExerciseID,
                                                                      FileID = file.FileID,
                                                                      Note =
                                                                          file.Instruction == null ? string.Empty : file.Instruction
                                                                  };
                                            share.ShareExercisesToExerciseFile.Add(exFileShare);
                                        }
                                        else
                                        {
                                            var item = share.ShareExercisesToExerciseFile.FirstOrDefault(x => x.ID == file.ID);
                                            item.Note = file.Instruction == null ? string.Empty : file.Instruction;
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // Removal pass over the pre-edit snapshot. Suppose links L1 and L2 were
                    // stored, and the form posts L1 with IsShared true and L2 with IsShared false.
                    // L2 and every file link of its exercise are then deleted, while L1 keeps its
                    // file links except those posted with IsShared false.
                    foreach (var ex in listOfExercise)
                    {
                        var shareToExercise = _repository.First<ShareExercisesToExercise>(x => x.ID == ex.ID);
                        var sharedFiles =
                            share.ShareExercisesToExerciseFile.Where(x => x.ExerciseID == ex.ExercisesID).ToList();

                        if (!model.Exercises.Any(x => x.ID == ex.ID && x.IsShared))
                        {
                            _repository.Delete(shareToExercise);
                            
                            foreach (var file in sharedFiles)
                            {
                                _repository.Delete(file);
                            }
                        }
                        else
                        {
                            var exercise = model.Exercises.FirstOrDefault(x => x.ID == ex.ID);
                            // A kept exercise posted with no files leaves its stored file links as
                            // they are. A stored file missing from the posted list is also kept,
                            // since only files explicitly posted as unshared are deleted.
                            if (exercise.ExerciseFiles != null && exercise.ExerciseFiles.Count > 0)
                            {
                                foreach (var file in sharedFiles)
                                {
                                    var fileinShare =
                                        exercise.ExerciseFiles.FirstOrDefault(x => x.FileID == file.FileID);
                                    if (fileinShare != null && !fileinShare.IsShared)
                                    {
                                        _repository.Delete(file);
                                    }
                                }
                            }

                        }
                    }
                    // Saves the deletions; the share's own fields are saved again below.
                    _repository.SaveChanges();
                }
                else
                {
                    // With no exercises posted, every exercise link and file link of the share is
                    // deleted; ToList copies each collection before the deletes.
                    foreach (var item in share.ShareExercisesToExercise.ToList())
                    {
                        _repository.Delete(item);
                    }
                    foreach (var item in share.ShareExercisesToExerciseFile.ToList())
                    {
                        _repository.Delete(item);
                    }
                }

                // Final save of the share's fields, its student changes and any new or edited
                // links.
                _repository.Update(share);
                _repository.SaveChanges();
            }
            catch (Exception exception)
            {
                success = false;
                error = exception.Message;
            }


            // Same reply shape as Create, with error holding the caught exception's message on
            // failure.
            return Json(new { success = success, exception = error }, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Sets DelFlg on the share instead of removing its row, so GetAllShares leaves it out from
        /// then on. Only the teacher who created the share may do this; other users get an empty
        /// result. Exceptions are rethrown, so unlike Create and EditShare a failure does not come
        /// back as success false.
        /// </summary>
        [Authorize(Roles = "Teachers")]
        [HttpPost]
        public ActionResult DeleteShare(Guid id)
        {
            var teacher = getTeacher();
            if (teacher == null) return null;


            bool success = true;
            string ex = string.Empty;

            try
            {
                var share = _repository.First<ShareExercises>(x => x.ID == id);
                if (share.CreatedBy != teacher.UserID) return null;
                share.DelFlg = true;

                _repository.Update(share);
                _repository.SaveChanges();
            }
            catch (Exception)
            {
                throw;
            }

            return Json(new { success = success, exception = ex }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Maps the logged-in membership user to its Teachers row, ignoring rows with DelFlg set.
        /// It returns null when no user is logged in and otherwise passes on the result of First.
        /// Callers use null to skip the teacher menu or to refuse changes to shares.
        /// </summary>
        private Teachers getTeacher()
        {
            var user = Membership.GetUser();
            if (user == null)
            {
                return null;
            }

            var teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null)
            {
                return null;
            }
            return teacher;
        }
    }
}

/*
 * An ASP.NET MVC controller that lets administrators manage student records, each tied to an
 * ASP.NET Membership account, and lets a logged-in student see shared exercises, shared games and
 * a weekly lesson plan. Creating a student makes the membership user first, puts it in the
 * "Students" role, and only then writes the Student row. Editing changes the account's email and
 * password before the row, deleting soft-deletes the row through DelFlg and disables the account,
 * and unlocking clears a lockout. Student-facing actions find the current student through
 * getStudent and return null when there is none. All data access goes through the injected
 * IRepository, where staged Create, Update and Delete calls are committed by SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.LessonPlanViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers.Error;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    public class StudentsController : Controller
    {
        /// <summary>
        /// Shared by every action; entities passed to Create, Update or Delete are written only
        /// when SaveChanges is called afterwards.
        /// </summary>
        private readonly IRepository _repository;

        public StudentsController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Soft-deleted students (DelFlg true) are left out, and the rest are sorted by last
            // name, then first name.
            var students = _repository.GetAll<Student>(x => x.DelFlg == false)
                .OrderBy(x => x.LastName)
                .ThenBy(x => x.FirstName);
            // Holds StudentIDs, not membership user IDs, of students whose accounts are locked
            // out, and reaches the view under the ViewData key "LockedStudents".
            var lockedStudents = new List<Guid>();
            foreach (var student in students)
            {
                // One membership lookup per student; a student whose UserID matches no membership
                // user is not added to the locked list.
                var user = Membership.GetUser(student.UserID);
                if (user != null)
                    if (user.IsLockedOut)
                        lockedStudents.Add(student.StudentID);
            }
            ViewData["LockedStudents"] = lockedStudents;
            return View(students);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Create()
        {
            // The class dropdown uses StudentClassID as a string value, which the POST action
            // turns back into a Guid with Guid.Parse.
            var model = new StudentCoEViewModel();
            model.StudentModel = new Student();
            // AsEnumerable runs the Select in memory, so Convert.ToString and the statement lambda
            // do not have to be translated by the query provider.
            model.Classes = _repository.GetAll<StudentClass>(x => x.DelFlg == false).AsEnumerable().Select(x =>
            {
                return new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID)
                };
            });
            model.DateOfBirth = new DateTimeViewModel();
            // The create and edit actions share one view model, and this flag tells the view which
            // mode it is in.
            ViewData["IsCreate"] = true;
            return View(model);
        }

        [HttpPost]
        [Authorize(Roles = "Admins")]
        public ActionResult Create(StudentCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                MembershipCreateStatus createStatus;
                // Arguments are username, password, email, no password question or answer,
                // approved at once, and a provider-generated key; the result is reported through
                // createStatus.
                var user = Membership.CreateUser(
                    model.RegisterUser.RegisterUserName,
                    model.RegisterUser.RegisterPassword,
                     model.RegisterUser.RegisterEmail,
                     null,
                     null,
                     true,
                     null,
                     out createStatus);
                // The Student row is created only after the account exists; on any other status
                // the provider error is added and the form is shown again.
                if (createStatus == MembershipCreateStatus.Success)
                {
                    Roles.AddUserToRole(model.RegisterUser.RegisterUserName, "Students");
                    var student = new Student();
                    student.StudentID = Guid.NewGuid();
                    student.FirstName = model.StudentModel.FirstName;
                    student.LastName = model.StudentModel.LastName;
                    student.Notes = model.StudentModel.Notes;
                    // Reads the new account back to get its ProviderUserKey; the cast to Guid
                    // throws if the provider uses keys of another type.
                    student.UserID = (Guid)Membership.GetUser(model.RegisterUser.RegisterUserName).ProviderUserKey;
                    // The birth date is set only when day, month and year are all chosen; an
                    // impossible pair such as day 30 with month 2 makes the DateTime constructor
                    // throw.
                    if (model.DateOfBirth.SelectedDay != null && model.DateOfBirth.SelectedMonth != null && model.DateOfBirth.SelectedYear != null)
                    {
                        student.DateOfBirth = new DateTime(
                            Convert.ToInt32(model.DateOfBirth.SelectedYear),
                            Convert.ToInt32(model.DateOfBirth.SelectedMonth),
                            Convert.ToInt32(model.DateOfBirth.SelectedDay));
                    }
                    student.CreateDate = DateTime.Now;
                    // GetUser() with no argument returns the logged-in administrator, who is
                    // recorded as creator.
                    student.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                    // Without a selection the class is left unset; a selected value must be a Guid
                    // string, or Guid.Parse throws.
                    if(model.SelectedStudentClass != null)
                    {
                        student.StudentClassID = Guid.Parse(model.SelectedStudentClass);
                    }
                    _repository.Create<Student>(student);
                    _repository.SaveChanges();
                    // TempData keeps the message through the redirect, so Index can show it.
                    TempData["Message"] = "Uczeń został pomyślnie dodany";
                    return RedirectToAction("Index", "Students");
                }
                // Reached only when account creation did not succeed; the status is turned into a
                // readable message.
                ModelState.AddModelError("", Errors.RegisterUserErrors(createStatus));
            }
            // Reached for an invalid model or a failed account creation; StudentModel and
            // DateOfBirth are replaced with new objects and the class list is rebuilt before the
            // view is shown again.
            ViewData["IsCreate"] = true;
            model.StudentModel = new Student();
            model.Classes = _repository.GetAll<StudentClass>(x => x.DelFlg == false).AsEnumerable().Select(x =>
            {
                return new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID)
                };
            });
            model.DateOfBirth = new DateTimeViewModel();
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            // The User entity is loaded only to get the username that Membership.GetUser needs
            // below.
            var student = _repository.First<Student>(x => x.StudentID == id);
            var user = _repository.First<User>(x => x.UserId == student.UserID);
            var model = new StudentCoEViewModel();

            // Only the fields the form edits are copied into a new Student, rather than the loaded
            // entity being handed to the view.
            model.StudentModel = new Student();
            model.ID = id;
            model.StudentModel.StudentID = student.StudentID;
            model.StudentModel.FirstName = student.FirstName;
            model.StudentModel.LastName = student.LastName;
            model.StudentModel.Notes = student.Notes;

            var memberUser = Membership.GetUser(user.UserName);

            // The account section is filled only when a membership user exists; NewPassword stays
            // unset, so the POST changes the password only when the administrator types one.
            if (memberUser != null)
            {
                model.ChangePassword = new Hopscotch.Models.ChangePasswordModel();
                model.ChangePassword.UserName = memberUser.UserName;
                model.ChangePassword.Email = memberUser.Email;
            }

            model.DateOfBirth = new DateTimeViewModel();
            // DateOfBirth is nullable, so the pickers are filled only when a date is stored.
            if (student.DateOfBirth != null)
            {
                model.DateOfBirth.SetSelectedDay((DateTime)student.DateOfBirth);
            }


            // Captured outside the lambda; Selected then marks the class the student is in now,
            // and no item is selected when the student has no class.
            var currentClass = student.StudentClass;
            model.Classes = _repository.GetAll<StudentClass>(x => x.DelFlg == false).AsEnumerable().Select(x =>
            {
                return new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID),
                    Selected = currentClass != null && x.StudentClassID == currentClass.StudentClassID
                };
            });
            ViewData["IsCreate"] = false;
            return View(model);
        }

        [HttpPost]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(StudentCoEViewModel model)
        {
            // Loaded before validation because the redisplay path at the end also needs the
            // student's class.
            var student = _repository.First<Student>(x => x.StudentID == model.ID);
            if (ModelState.IsValid)
            {
                var user = Membership.GetUser(student.UserID);

                // Stays true unless the new email is already used by a different account.
                var checkEmail = true;

                if (user != null)
                {
                    // Returns null when no account has this email, which leaves the address free
                    // to use.
                    var emailOwnerName = Membership.GetUserNameByEmail(model.ChangePassword.Email);

                    if (emailOwnerName != null)
                    {
                        // Equal provider keys mean the address belongs to the student's own
                        // account. For example, if the email is owned by the same account the
                        // student already has, the keys match and checkEmail stays true.
                        if (!user.ProviderUserKey.Equals(Membership.GetUser(emailOwnerName).ProviderUserKey))
                        {
                            checkEmail = false;
                        }
                    }


                    if (checkEmail)
                    {
                        if (model.ChangePassword.NewPassword != null)
                        {
                            // ResetPassword creates a temporary password and returns it, and that
                            // value then serves as the old password, so the administrator can set
                            // a new one without knowing the current one.
                            var resetPass = user.ResetPassword();
                            user.ChangePassword(resetPass, model.ChangePassword.NewPassword);
                        }
                        // Set after the password change, which reloads the user from the provider.
                        user.Email = model.ChangePassword.Email;
                        // The account is updated before the Student row, and the repository save
                        // below does not affect it.
                        Membership.UpdateUser(user);
                        student.FirstName = model.StudentModel.FirstName;
                        student.LastName = model.StudentModel.LastName;
                        student.Notes = model.StudentModel.Notes;
                        if(model.SelectedStudentClass != null)
                        {
                            student.StudentClassID = Guid.Parse(model.SelectedStudentClass);
                        }
                        student.UpdateDate = DateTime.Now;
                        student.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                        // Unlike Create, leaving any date part empty clears a stored birth date to
                        // null.
                        if (model.DateOfBirth.SelectedDay != null && model.DateOfBirth.SelectedMonth != null && model.DateOfBirth.SelectedYear != null)
                        {
                            student.DateOfBirth = new DateTime(
                                Convert.ToInt32(model.DateOfBirth.SelectedYear),
                                Convert.ToInt32(model.DateOfBirth.SelectedMonth),
                                Convert.ToInt32(model.DateOfBirth.SelectedDay));
                        }
                        else
                        {
                            student.DateOfBirth = null;
                        }
                        _repository.Update<Student>(student);
                        _repository.SaveChanges();
                        TempData["Message"] = "Uczeń został pomyślnie edytowany";
                        return RedirectToAction("Index");
                    }
                    // The duplicate-email message for account creation is reused here for an email
                    // taken by another account.
                    ModelState.AddModelError("", Errors.RegisterUserErrors(MembershipCreateStatus.DuplicateEmail));
                }
            }
            // Also reached when the student has no membership user; the class list is rebuilt with
            // the student's current class marked.
            ViewData["IsCreate"] = false;
            model.DateOfBirth = new DateTimeViewModel();
            var currentClass = student.StudentClass;
            model.Classes = _repository.GetAll<StudentClass>(x => x.DelFlg == false).AsEnumerable().Select(x =>
            {
                return new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID),
                    Selected = currentClass != null && x.StudentClassID == currentClass.StudentClassID
                };
            });
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {

            // GET only shows the confirmation view; the record is changed by the POST action
            // below.
            var student = _repository.First<Student>(x => x.StudentID == id);

            return View(student);
        }

        /// <summary>
        /// ActionName maps this POST to the same "Delete" URL as the GET, while the C# name has to
        /// differ because both take one Guid.
        /// </summary>
        [Authorize(Roles = "Admins")]
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var student = _repository.First<Student>(x => x.StudentID == id);
            // Soft delete: the row stays but is hidden by the DelFlg filters in Index and
            // getStudent.
            student.DelFlg = true;

            var user = Membership.GetUser(student.UserID);
            if (user != null)
            {
                // Setting IsApproved to false blocks sign-in while keeping the account in the
                // membership store.
                user.IsApproved = false;
                Membership.UpdateUser(user);
            }

            _repository.Update<Student>(student);
            _repository.SaveChanges();

            TempData["Message"] = string.Format("{0} {1} został(a) usunięty(a).",
                   student.FirstName,
                   student.LastName);

            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admins")]
        public ActionResult UnlockStudent(Guid id)
        {
                // UnlockUser is called only for an existing, locked account, but the message is
                // set and the redirect happens in every case.
                var student = _repository.First<Student>(x => x.StudentID == id);
                var user = Membership.GetUser(student.UserID);
                if(user != null)
                    if (user.IsLockedOut)
                        user.UnlockUser();

            TempData["Message"] = string.Format("{0} {1} został(a) odblokowany", student.FirstName, student.LastName);
            return RedirectToAction("Index");
        }

        public ActionResult MainPage()
        {
            var student = getStudent();

            // A null result from an MVC action is turned into an empty response, so a visitor with
            // no student record gets a blank page.
            if (student == null) return null;

            var model = new StudentShareExerciseViewModel();

            var todayDate = DateTime.Now;
            var tommorowDate = todayDate.AddDays(1);

            // Keeps shares that are not deleted and whose schedule is not deleted; ToList loads
            // them once for the filters below.
            var shares = student.ShareExercises.Where(x => x.DelFlg == false && x.ScheduleDays.Schedule.DelFlg == false).ToList();

            if (shares.Count == 0)
            {
                return View(model);
            }


            // Keeps shares that have at least one schedule event and at least one exercise not yet
            // done, dated by the first event's StartDate. Each exercise gets the share's files
            // whose ExerciseID matches its ExercisesID.
            var studentsShares = shares.Where(x => x.ScheduleDays.hopscotch_Schedule_Events.Count > 0 &&
                x.ShareExercisesToExercise.Where(y => y.IsDone == false).Count() > 0)
                .Select(x => new StudentShareExerciseModel
                {
                    Date = x.ScheduleDays.hopscotch_Schedule_Events.FirstOrDefault().StartDate,
                    SharedExercises = x.ShareExercisesToExercise.Where(y => y.IsDone == false)
                    .Select(y => new ShareEx
                    {
                        ID = y.ID,
                        ExerciseID = y.ExercisesID,
                        Name = y.Exercises.Name,
                        Note = y.Note,
                        Files = x.ShareExercisesToExerciseFile.Where(z => z.ExerciseID == y.ExercisesID)
                        .Select(z => new ShareFile
                        {
                            ID = z.FileID,
                            Name = z.UploadFiles.Name,
                            Url = z.UploadFiles.Url,
                            Note = z.Note
                        }).ToList()
                    })
                    .ToList()
                })
                .ToList();

            // Days are compared as short date strings, so the time of day is ignored; an event at
            // 18:00 today and a current time of 09:00 give the same string, so the share counts as
            // today.
            Func<StudentShareExerciseModel, bool> isToday = x => x.Date.ToShortDateString() == todayDate.ToShortDateString();
            Func<StudentShareExerciseModel, bool> isTomorrow = x => x.Date.ToShortDateString() == tommorowDate.ToShortDateString();
            // Everything that is neither today nor tomorrow, both past and later days, goes into
            // Shares, newest first.
            Func<StudentShareExerciseModel, bool> isOtherDay = x => x.Date.ToShortDateString() != todayDate.ToShortDateString()
                && x.Date.ToShortDateString() != tommorowDate.ToShortDateString();

            model.TodayShares = studentsShares.Where(isToday).ToList();
            model.TommorowShares = studentsShares.Where(isTomorrow).ToList();
            model.Shares = studentsShares.Where(isOtherDay).OrderByDescending(x => x.Date).ToList();
            // MainPage and DoneTimeLine render the same view, which tells the two lists apart by
            // this value: null here, true there.
            TempData["Done"] = null;
            return View(model);
        }

        public ActionResult DoneTimeLine()
        {
            var student = getStudent();

            if (student == null) return null;

            var model = new StudentShareExerciseViewModel();

            var todayDate = DateTime.Now;
            var tommorowDate = todayDate.AddDays(1);

            var shares = student.ShareExercises.Where(x => x.DelFlg == false && x.ScheduleDays.Schedule.DelFlg == false).ToList();

            if (shares.Count == 0)
            {
                return View(model);
            }


            // Because && binds tighter than ||, a share is kept when it has events and a done
            // exercise, or when NotUseCalendar is true whatever its events. The date is ShowDate
            // for such shares when set; otherwise it is the first event's StartDate, or CreateDate
            // when there are no events. NotUseCalendar shares list all their exercises, the others
            // only the done ones.
            var studentsShares = shares.Where(x => x.ScheduleDays.hopscotch_Schedule_Events.Count > 0 &&
                x.ShareExercisesToExercise.Where(y => y.IsDone == true).Count() > 0 || x.NotUseCalendar == true)
                .Select(x => new StudentShareExerciseModel
                {
                    Date = x.NotUseCalendar == true && x.ShowDate != null ? x.ShowDate.Value : x.ScheduleDays.hopscotch_Schedule_Events.Select(e => e.StartDate).DefaultIfEmpty(x.CreateDate).First(),
                    SharedExercises = x.ShareExercisesToExercise.Where(y => y.IsDone == true || y.ShareExercises.NotUseCalendar == true)
                    .Select(y => new ShareEx
                    {
                        ID = y.ID,
                        Name = y.Exercises.Name,
                        Note = y.Note,
                        Files = x.ShareExercisesToExerciseFile.Where(z => z.ExerciseID == y.ExercisesID)
                        .Select(z => new ShareFile
                        {
                            ID = z.FileID,
                            Name = z.UploadFiles.Name,
                            Url = z.UploadFiles.Url,
                            Note = z.Note
                        }).ToList()
                    })
                    .ToList()
                })
                .ToList();

            Func<StudentShareExerciseModel, bool> isToday = x => x.Date.ToShortDateString() == todayDate.ToShortDateString();
            Func<StudentShareExerciseModel, bool> isTomorrow = x => x.Date.ToShortDateString() == tommorowDate.ToShortDateString();
            Func<StudentShareExerciseModel, bool> isOtherDay = x => x.Date.ToShortDateString() != todayDate.ToShortDateString()
                && x.Date.ToShortDateString() != tommorowDate.ToShortDateString();

            model.TodayShares = studentsShares.Where(isToday).ToList();
            model.TommorowShares = studentsShares.Where(isTomorrow).ToList();
            model.Shares = studentsShares.Where(isOtherDay).OrderByDescending(x => x.Date).ToList();
            TempData["Done"] = true;
            // Named explicitly, because by default the view would be looked up under this action's
            // own name.
            return View("MainPage", model);
        }

        public ActionResult SharedGames()
        {
            var student = getStudent();

            if (student == null) return null;

            // Games are grouped per teacher in viewModel, but only the flat list is passed to the
            // view.
            // A soft-deleted game is no longer shown.
            var sharedGames = student.ShareFlashGames.Where(x => x.FlashGame.DelFlg == false);
            var viewModel = new SharedStudentGamesViewModel();

            List<SharedGameModel> allSharedGames = new List<SharedGameModel>();

            foreach (var game in sharedGames)
            {
                // Looks for a teacher entry already built for an earlier share, so each teacher
                // appears only once in viewModel.Teachers.
                var teacher = viewModel.Teachers.FirstOrDefault(x => x.ID == game.TeacherID);
                if (teacher == null)
                {
                    var teacherModel = new SharedTeacherModel()
                    {
                        ID = game.TeacherID,
                        FullName = game.Teacher.LastName + " " + game.Teacher.FirstName
                    };
                    var sharedGame = new SharedGameModel()
                    {
                        ID = game.FlashGameID,
                        Name = game.FlashGame.Name,
                        Description = game.FlashGame.Description
                    };

                    teacherModel.SharedGames.Add(sharedGame);
                    viewModel.Teachers.Add(teacherModel);

                    // The flat list is deduplicated by FlashGameID: if two teachers share the same
                    // game, each teacher entry lists it, but allSharedGames holds it once.
                    if(allSharedGames.Find(x => x.ID == sharedGame.ID) == null)
                    {
                        allSharedGames.Add(sharedGame);
                    }
                }
                else
                {
                    var sharedGame = new SharedGameModel()
                    {
                        ID = game.FlashGameID,
                        Name = game.FlashGame.Name,
                        Description = game.FlashGame.Description
                    };

                    teacher.SharedGames.Add(sharedGame);

                    if (allSharedGames.Find(x => x.ID == sharedGame.ID) == null)
                    {
                        allSharedGames.Add(sharedGame);
                    }
                }
            }

            return View(allSharedGames);
        }

        public ActionResult GetLessonPlan()
        {
            var student = getStudent();
            // Days are seeded before the plan is read; if seeding fails the action returns null
            // and an empty response.
            if (student == null) return null;

            var exist = checkIfDaysExist();

            if (exist == false) return null;

            var model = new LessonPlanViewModel();

            // A student has at most one plan, found by StudentID; lessonPlan is null until the
            // first save through EditLessonPlan.
            var lessonPlan = _repository
                .First<LessonPlan>(x => x.StudentID == student.StudentID);

            // A null filter is passed, and the days are ordered by DayNumber, which is 0 to 4 for
            // the seeded weekdays.
            var dayes = _repository.GetAll<LessonPlanDays>(null)
                .OrderBy(x => x.DayNumber);



            model.Days = dayes.Select(
               x => new LessonPlanDaysJson
               {
                   ID = x.ID,
                   Name = x.Name,
                   OrderNumber = x.DayNumber
               })
                .ToList();

            if (lessonPlan != null)
            {
                model.ID = lessonPlan.ID;
                // Each day gets the plan's lessons whose DayID matches, in LessonOrderNumber
                // order; without a plan the Lessons are left as the new objects made them.
                foreach (var day in model.Days)
                {
                    var lessons = lessonPlan.LessonPlanLessons;
                    day.Lessons = lessons.Where(x => x.DayID == day.ID)
                                         .OrderBy(x => x.LessonOrderNumber)
                                         .Select(x => new LessonPlanLessonsJson()
                                         {
                                             ID = x.ID,
                                             DayID = x.DayID,
                                             Name = x.Name,
                                             OrderNumber = x.LessonOrderNumber
                                         })
                                         .ToList();

                }
            }

            return View("Plan", model);
        }

        /// <summary>
        /// An empty model.ID means the student has no plan yet and one is created; otherwise the
        /// stored plan's lessons are replaced completely. The outcome is reported as JSON with
        /// IsStatusOk and ErrorMessage.
        /// </summary>
        public ActionResult EditLessonPlan(LessonPlanViewModel model)
        {
            var student = getStudent();

            if (student == null) return null;

            var isStatusOk = true;
            var errorMessage = string.Empty;

            if (model != null)
            {
                LessonPlan lessonPlan;
                if (model.ID == Guid.Empty)
                {
                    //saving
                    lessonPlan = new LessonPlan();
                    lessonPlan.ID = Guid.NewGuid();
                    lessonPlan.StudentID = student.StudentID;
                    lessonPlan.CreateDate = DateTime.Now;

                    // The plan row is saved before its lessons are created, and each lesson links
                    // to it through lessonPlan.ID.
                    _repository.Create<LessonPlan>(lessonPlan);
                    _repository.SaveChanges();

                    foreach (var day in model.Days)
                    {
                        foreach (var lesson in day.Lessons)
                        {
                            _repository.Create<LessonPlanLessons>(new LessonPlanLessons()
                            {
                                DayID = day.ID,
                                ID = Guid.NewGuid(),
                                LessonOrderNumber = lesson.OrderNumber,
                                LessonPlanID = lessonPlan.ID,
                                Name = lesson.Name
                            });
                            // Saving after each lesson costs one round trip per lesson.
                            _repository.SaveChanges();
                        }
                    }
                }
                else
                {
                    //reworking
                    lessonPlan = _repository.First<LessonPlan>(x => x.ID == model.ID && x.StudentID == student.StudentID);
                    // The lookup matches StudentID as well as ID, so a plan ID that belongs to
                    // another student is reported as missing.
                    if (lessonPlan == null)
                    {
                        isStatusOk = false;
                        errorMessage = "Error: brak planu lekcji";
                    }
                    else
                    {
                        // ToList takes a copy, so the Delete calls do not change the collection
                        // while it is being looped over.
                        var lessonPlanLessons = lessonPlan.LessonPlanLessons.ToList();
                        foreach (var lesson in lessonPlanLessons)
                        {
                            _repository.Delete<LessonPlanLessons>(lesson);
                        }
                        // Old lessons are deleted and saved before the posted ones are created, so
                        // after both steps the plan holds only what the client sent.
                        _repository.SaveChanges();

                        foreach (var day in model.Days)
                        {
                            foreach (var lesson in day.Lessons)
                            {
                                _repository.Create<LessonPlanLessons>(new LessonPlanLessons()
                                {
                                    DayID = day.ID,
                                    ID = Guid.NewGuid(),
                                    LessonOrderNumber = lesson.OrderNumber,
                                    LessonPlanID = lessonPlan.ID,
                                    Name = lesson.Name
                                });
                                _repository.SaveChanges();
                            }
                        }
                    }
                }
            }
            else
            {
                isStatusOk = false;
                errorMessage = "Error: brak modelu";
            }
            return Json(new { IsStatusOk = isStatusOk, ErrorMessage = errorMessage });
        }

        public JsonResult DoneShared(Guid id, bool value)
        {
            var status = true;

            // Only AJAX requests are handled; any other request gets a null result and an empty
            // response.
            if (!Request.IsAjaxRequest()) return null;

            try
            {
                var student = getStudent();
                // Only exercise links inside the current student's own shares are searched, and no
                // DelFlg filter is applied here, so an id from another student's share gives
                // false.
                var sharedExercise = student == null
                    ? null
                    : student.ShareExercises
                        .SelectMany(x => x.ShareExercisesToExercise)
                        .FirstOrDefault(y => y.ID == id);
                if (sharedExercise == null)
                {
                    status = false;
                }
                else
                {
                    sharedExercise.IsDone = value;
                    _repository.Update<ShareExercisesToExercise>(sharedExercise);
                    _repository.SaveChanges();
                }
            }
            catch (Exception)
            {
                // Any exception while updating or saving is reported to the client as false
                // instead of an error page.
                status = false;
            }

            // AllowGet lets the JSON be returned to GET requests as well as POST.
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        #region methods

        private Student getStudent()
        {
            // Without an argument this returns the logged-in user, or null for an anonymous
            // visitor.
            var user = Membership.GetUser();

            if (user == null) return null;

            // Soft-deleted students are skipped, so a deleted student's account cannot use the
            // student pages even while still signed in.
            var student = _repository.First<Student>(x => x.DelFlg == false &&
            x.UserID == (Guid)user.ProviderUserKey);

            if (student == null) return null;

            return student;
        }

        /// <summary>
        /// Seeds the lesson-plan days on first use and returns false when any exception is thrown
        /// while counting or saving.
        /// </summary>
        private bool checkIfDaysExist()
        {
            try
            {
                var exists = _repository.GetAll<LessonPlanDays>(null).Count() > 0;
                if (!exists)
                {
                    // The five weekday names, Monday to Friday, get DayNumber 0 to 4 from their
                    // position in this array.
                    string[] names = { "Poniedziałek", "Wtorek", "Środa", "Czwartek", "Piątek" };

                    for (int i = 0; i < names.Length; i++)
                    {
                        _repository.Create<LessonPlanDays>(new LessonPlanDays()
                        {
                            ID = Guid.NewGuid(),
                            Name = names[i],
                            DayNumber = i
                        });
                    }

                    // One SaveChanges writes all five days together.
                    _repository.SaveChanges();

                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}

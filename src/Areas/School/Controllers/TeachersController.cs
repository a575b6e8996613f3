/*
 * Manages teacher records in the School area and the pages a signed-in teacher sees, with each
 * teacher tied to an ASP.NET Membership account through its UserID. Admin actions list, create,
 * edit, soft-delete and unlock teachers, keeping the Membership account and the repository row in
 * step: creation makes the account first, gives it the "Teachers" role, then saves the teacher and
 * a default calendar-settings row. Teacher-role actions first resolve the caller to an active
 * teacher record through getTeacher and return nothing when that fails. They then build view
 * models with a side menu of the teacher's non-deleted classes. All data access goes through the
 * one injected repository, and calendar settings are written through the shared
 * setUserCalendarSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.Helpers.Error;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Models;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    /// <summary>
    /// Most actions here pair a Membership lookup with a repository lookup, because the teacher row
    /// stores only the Membership ProviderUserKey as UserID.
    /// </summary>
    public class TeachersController : Controller
    {
        /// <summary>
        /// Single data gateway for every query, insert, update and save done by the actions and
        /// helpers below.
        /// </summary>
        private readonly ZendaLio.Web.Hopscotch.Repositories.Interfaces.IRepository _repository;

        public TeachersController(ZendaLio.Web.Hopscotch.Repositories.Interfaces.IRepository repository)
        {
            this._repository = repository;
        }

        //
        // GET: /School/Teachers/
        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Only teachers not soft-deleted (DelFlg false) are listed, ordered by last name and
            // then first name.
            List<Teachers> teachersList = this._repository.GetAll<Teachers>(x => x.DelFlg == false)
                .OrderBy(x => x.LastName)
                .ThenBy(x => x.FirstName)
                .ToList();

            ListItemsViewModel model = new ListItemsViewModel();
            // Display name puts the last name first, and the creator's user name is fetched from
            // Membership once per teacher by the stored CreatedBy key.
            model.Items = teachersList.Select(x => new ListItem()
                {
                    ID = x.TeacherID,
                    Name = String.Format("{0} {1}", x.LastName, x.FirstName),
                    CreateDate = x.CreateDate,
                    CreatedBy = Membership.GetUser(x.CreatedBy).UserName
                }).ToList();
            model.Header = "Lista Nauczycieli ";

            // Collects the IDs of teachers whose Membership account is locked out and hands them
            // to the view under the "LockedTeachers" key.
            List<Guid> lockedTeachersID = new List<Guid>();

            MembershipUser mUser;
            foreach (Teachers teacher in teachersList)
            {
                mUser = Membership.GetUser(teacher.UserID);
                // A teacher whose UserID has no Membership account yields null here and is simply
                // not marked as locked.
                if (mUser != null && mUser.IsLockedOut)
                {
                    lockedTeachersID.Add(teacher.TeacherID);
                }
            }

            this.ViewData["LockedTeachers"] = lockedTeachersID;

            return View(model);
        }

        //
        // GET: /School/Teachers/Create
        [Authorize(Roles = "Admins")]
        public ActionResult Create()
        {
            var model = new TeacherCoEViewModel();
            model.TeachertModel = new Teachers();
            // Offers every non-deleted class, with the class Guid as a string value; the POST
            // reads selected values back from SelectedTeacherClasses.
            model.Classes = this._repository.GetAll<StudentClass>(x => x.DelFlg == false)
                .AsEnumerable()
                .Select(x => new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID)
                });

            // The create and edit actions share this flag, set true here and false in both Edit
            // actions.
            this.ViewData["IsCreate"] = true;

            return View(model);
        }

        //
        // POST: /School/Teachers/Create
        [Authorize(Roles = "Admins")]
        [HttpPost]
        public ActionResult Create(TeacherCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                MembershipCreateStatus createStatus;
                // Creates an approved account with no password question or answer and a null
                // provider key, so the provider generates the key; the result comes back in
                // createStatus.
                Membership.CreateUser(model.RegisterUser.RegisterUserName, model.RegisterUser.RegisterPassword, model.RegisterUser.RegisterEmail, null, null, true, null, out createStatus);

                if (createStatus == MembershipCreateStatus.Success)
                {
                    // The role is granted only after the account exists, and before the teacher
                    // row is written.
                    Roles.AddUserToRole(model.RegisterUser.RegisterUserName, "Teachers");

                    Teachers newTeacher = new Teachers();
                    newTeacher.IsLowClassTeacher = model.TeachertModel.IsLowClassTeacher;
                    newTeacher.TeacherID = Guid.NewGuid();
                    newTeacher.FirstName = model.TeachertModel.FirstName;
                    newTeacher.LastName = model.TeachertModel.LastName;
                    // The new account is read back by name to get the key the provider generated,
                    // which links the teacher row to the account.
                    newTeacher.UserID = (Guid)Membership.GetUser(model.RegisterUser.RegisterUserName).ProviderUserKey;
                    newTeacher.CreateDate = DateTime.Now;
                    // Membership.GetUser() with no argument returns the signed-in admin, recorded
                    // as the creator.
                    newTeacher.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                    if (model.SelectedTeacherClasses != null)
                    {
                        Guid classGuid = Guid.NewGuid();
                        foreach (string guid in model.SelectedTeacherClasses)
                        {
                            // Blank entries in the posted selection are skipped; a non-empty value
                            // that is not a Guid makes Guid.Parse throw.
                            if (!string.IsNullOrEmpty(guid))
                            {
                                classGuid = Guid.Parse(guid);
                                newTeacher.StudentClasses.Add(this._repository.First<StudentClass>(x => x.StudentClassID == classGuid));
                            }
                        }
                    }

                    // The teacher is saved before the calendar settings because
                    // setUserCalendarSettings looks up and saves its row by the teacher's UserID.
                    this._repository.Create(newTeacher);
                    this._repository.SaveChanges();

                    // New teachers start with a calendar day from 8 to 16; the bool returned by
                    // the helper is not checked, so the redirect below follows either way.
                    CallendarSettings userSettings = new CallendarSettings()
                    {
                        ID = Guid.NewGuid(),
                        StartHour = 8,
                        EndHour = 16,
                        UserID = newTeacher.UserID
                    };

                    this.setUserCalendarSettings(userSettings, newTeacher);

                    TempData["Message"] = "Nauczyciel został pomyślnie dodany";
                    return RedirectToAction("Index");
                }
                else
                {
                    // Turns the failed MembershipCreateStatus into a form error through the shared
                    // Errors helper.
                    ModelState.AddModelError("", Errors.RegisterUserErrors(createStatus));
                }
            }

            // On any failure the form is re-rendered with a fresh Teachers object and a rebuilt
            // class list, so the entered teacher fields are not shown again.
            model.TeachertModel = new Teachers();
            model.Classes = this._repository.GetAll<StudentClass>(x => x.DelFlg == false)
                .AsEnumerable()
                .Select(x => new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID)
                });

            this.ViewData["IsCreate"] = true;

            return View(model);
        }

        //
        // GET: /School/Teachers/Edit/5
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            Teachers teacher = this._repository.First<Teachers>(x => x.TeacherID == id);
            // The user name comes from the repository's User row so that Membership can be queried
            // by name for the account details.
            User user = this._repository.First<User>(x => x.UserId == teacher.UserID);
            List<Guid> classes = teacher.StudentClasses.Select(x => x.StudentClassID).ToList();

            var model = new TeacherCoEViewModel();
            model.TeachertModel = new Teachers();
            model.ID = id;
            model.TeachertModel.TeacherID = teacher.TeacherID;
            model.TeachertModel.FirstName = teacher.FirstName;
            model.TeachertModel.LastName = teacher.LastName;
            model.TeachertModel.IsLowClassTeacher = teacher.IsLowClassTeacher;
            MembershipUser mUser = Membership.GetUser(user.UserName);
            // ChangePassword is filled, with user name and email, only when a Membership account
            // exists; otherwise it stays unset on the model.
            if (mUser != null)
            {
                model.ChangePassword = new ChangePasswordModel();
                model.ChangePassword.UserName = mUser.UserName;
                model.ChangePassword.Email = mUser.Email;
            }
            // Marks as selected each listed class the teacher already has, so the form opens with
            // the current assignments ticked.
            model.Classes = this._repository.GetAll<StudentClass>(x => x.DelFlg == false)
                .AsEnumerable()
                .Select(x => new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID),
                    Selected = classes.Contains(x.StudentClassID)
                });
            this.ViewData["IsCreate"] = false;
            return View(model);
        }

        //
        // POST: /School/Teachers/Edit/5
        [Authorize(Roles = "Admins")]
        [HttpPost]
        public ActionResult Edit(TeacherCoEViewModel model)
        {
            // Loaded before the validity check because the failure path at the end also needs the
            // teacher's current classes.
            Teachers teacher = this._repository.First<Teachers>(x => x.TeacherID == model.ID);

            if (ModelState.IsValid)
            {
                MembershipUser mUser = Membership.GetUser(teacher.UserID);

                bool isEmailFree = true;

                if (mUser != null)
                {
                    // Looks up which account, if any, already uses the posted email.
                    string quriedName = Membership.GetUserNameByEmail(model.ChangePassword.Email);

                    // The email counts as taken only when a different account owns it: editing
                    // teacher A with an email held by account B sets isEmailFree to false, while
                    // A's own email passes.
                    if (quriedName!=null && !mUser.ProviderUserKey.Equals(Membership.GetUser(quriedName).ProviderUserKey) && !string.IsNullOrEmpty(model.ChangePassword.Email))
                    {
                        isEmailFree = false;
                    }

                    if (isEmailFree)
                    {
                        if (model.ChangePassword.NewPassword != null)
                        {
                            // ResetPassword returns a newly generated password, which then serves
                            // as the old password for ChangePassword, so the admin never needs the
                            // teacher's current password.
                            string oldPassword = mUser.ResetPassword();
                            mUser.ChangePassword(oldPassword, model.ChangePassword.NewPassword);
                        }
                        mUser.Email = model.ChangePassword.Email;

                        // The email change, and any password change, are stored in Membership
                        // before the teacher row is touched.
                        Membership.UpdateUser(mUser);

                        teacher.IsLowClassTeacher = model.TeachertModel.IsLowClassTeacher;
                        teacher.FirstName = model.TeachertModel.FirstName;
                        teacher.LastName = model.TeachertModel.LastName;

                        //Classes
                        var allClasses = this._repository.GetAll<StudentClass>(x => x.DelFlg == false)
                            .ToList().Select(x => x.StudentClassID.ToString());

                        // Current assignments leave out classes flagged as deleted, so those links
                        // are never added or removed by the diff below.
                        List<string> teacherClasses = teacher.StudentClasses.Where(x => x.DelFlg == false)
                        .Select(x => x.StudentClassID.ToString()).ToList();

                        List<string> delClasses = new List<string>();
                        List<string> addClasses = new List<string>();

                        // Compares every non-deleted class against the posted selection: with
                        // current {A, B} and selected {B, C}, C goes to addClasses and A to
                        // delClasses while B is left alone.
                        foreach (var classGuid in allClasses)
                        {
                            if (model.SelectedTeacherClasses != null)
                            {
                                if (model.SelectedTeacherClasses.FirstOrDefault(x => x == classGuid) != null && !teacherClasses.Contains(classGuid))
                                {
                                    addClasses.Add(classGuid);
                                }
                                else if (model.SelectedTeacherClasses.FirstOrDefault(x => x == classGuid) == null && teacherClasses.Contains(classGuid))
                                {
                                    delClasses.Add(classGuid);
                                }
                            }
                            else
                            {
                                // When nothing is posted for SelectedTeacherClasses, all of the
                                // teacher's current non-deleted classes are removed.
                                foreach (string guid in teacherClasses)
                                {
                                    Guid newGuid = Guid.Parse(guid);
                                    teacher.StudentClasses.Remove(this._repository.First<StudentClass>(x => x.StudentClassID == newGuid));
                                }
                            }
                        }

                        // The collected ID strings are resolved to StudentClass entities one at a
                        // time and added to the teacher's navigation collection.
                        if (addClasses.Count > 0)
                        {
                            foreach (string guid in addClasses)
                            {
                                Guid newGuid = Guid.Parse(guid);
                                teacher.StudentClasses.Add(this._repository.First<StudentClass>(x => x.StudentClassID == newGuid));
                            }
                        }

                        // Removals are resolved the same way, after all additions.
                        if (delClasses.Count > 0)
                        {
                            foreach (string guid in delClasses)
                            {
                                Guid newGuid = Guid.Parse(guid);
                                teacher.StudentClasses.Remove(this._repository.First<StudentClass>(x => x.StudentClassID == newGuid));
                            }
                        }
                        //End Classes

                        teacher.UpdateDate = DateTime.Now;
                        // The signed-in admin is recorded as the last editor.
                        teacher.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                        this._repository.Update<Teachers>(teacher);
                        this._repository.SaveChanges();

                        TempData["Message"] = "Nauczyciel został pomyślnie edytowany";
                        return RedirectToAction("Index");
                    }

                }
                // Reached whenever the block above did not redirect, both when the email belongs
                // to another account and when the teacher has no Membership account; either way
                // the duplicate-email message is shown.
                ModelState.AddModelError("", Errors.RegisterUserErrors(MembershipCreateStatus.DuplicateEmail));
            }
            this.ViewData["IsCreate"] = false;
            // The class list is rebuilt from the stored teacher's assignments, not from the posted
            // selection.
            List<Guid> classes = teacher.StudentClasses.Select(x => x.StudentClassID).ToList();
            model.Classes = this._repository.GetAll<StudentClass>(x => x.DelFlg == false)
                .AsEnumerable()
                .Select(x => new SelectListItem()
                {
                    Text = x.Name,
                    Value = Convert.ToString(x.StudentClassID),
                    Selected = classes.Contains(x.StudentClassID)
                });
            return View(model);
        }

        //
        // GET: /School/Teachers/Delete/5
        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            // Shows the confirmation page for the teacher with this ID.
            return View(this._repository.First<Teachers>(x => x.TeacherID == id));
        }

        //
        // POST: /School/Teachers/Delete/5
        [Authorize(Roles = "Admins")]
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            Teachers teacher = this._repository.First<Teachers>(x => x.TeacherID == id);

            // Soft delete: the row stays and only DelFlg is set, which hides it from the Index
            // list and from getTeacher.
            teacher.DelFlg = true;

            MembershipUser mUser = Membership.GetUser(teacher.UserID);

            // Unapproving the account stops the teacher from signing in while keeping the account.
            mUser.IsApproved = false;

            Membership.UpdateUser(mUser);

            // Membership is updated first, then the flagged teacher row is saved.
            this._repository.Update<Teachers>(teacher);
            this._repository.SaveChanges();

            TempData["Message"] = String.Format("{0} {1} został(a) usunięty(a).", teacher.FirstName, teacher.LastName);
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admins")]
        //
        // GET: /School/Teachers/UnlockTeacher
        public ActionResult UnlockTeacher(Guid id)
        {
            Teachers teacher = this._repository.First<Teachers>(x => x.TeacherID == id);

            MembershipUser mUser = Membership.GetUser(teacher.UserID);

            if (mUser != null)
            {
                // Unlocks only an account that is currently locked out; the success message is set
                // in all cases.
                if (mUser.IsLockedOut)
                {
                    mUser.UnlockUser();
                }
            }

            TempData["Message"] = String.Format("{0} {1} został(a) odblokowany", teacher.FirstName, teacher.LastName);
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/MainPage
        public ActionResult MainPage()
        {
            Teachers teacher = getTeacher();

            // Actions in this group return null when the caller has no active teacher record,
            // which MVC renders as an empty response.
            if (teacher == null)
            {
                return null;
            }

            TeacherMainPageViewModel model = new TeacherMainPageViewModel()
            {
                TeacherModel = teacher,
                Menu = SetTeacherMenuViewModel(teacher, TeacherMenuType.Calendar)
            };

            // Asks the layout to hide the footer for this page.
            this.ViewData["HideFooter"] = true;
            return View(model);
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/TeacherClass/5
        public ActionResult TeacherClass(Guid id)
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            // Looked up only among the teacher's own classes, so an unassigned ID leaves Class
            // null in the model.
            StudentClass schoolClass = teacher.StudentClasses.FirstOrDefault(x => x.StudentClassID == id);

            TeacherClassViewModel model = new TeacherClassViewModel()
            {
                TeacherModel = teacher,
                Menu = SetTeacherMenuViewModel(teacher, TeacherMenuType.Classes),
                Class = schoolClass
            };

            // The class sub-menu opens on the Students tab for this class.
            this.ViewData["TeacherClassMenu"] = SetTeacherClassMenuViewModel(id, TeacherClassMenuType.Students);

            return View(model);
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/StudentList/5
        public ActionResult StudentList(Guid id)
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            // Refuses classes not assigned to the signed-in teacher.
            StudentClass studentClass = teacher.StudentClasses.FirstOrDefault(x => x.StudentClassID == id);

            if (studentClass == null)
            {
                return null;
            }

            // Students are sorted by last then first name, and those flagged as deleted are
            // dropped.
            List<Student> students = studentClass.Students.OrderBy(x => x.LastName).ThenBy(x => x.FirstName).Where(x => x.DelFlg == false).ToList();

            return PartialView("_StudentsList", students);
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/ClassSchedules/5
        public ActionResult ClassSchedules(Guid id)
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            // Scoped by teacher ID as well as class, so only the signed-in teacher's schedules for
            // the class are returned.
            List<Schedule> schedules = this._repository.GetAll<Schedule>(x => x.TeacherID == teacher.TeacherID && x.StudentClassID == id && x.DelFlg == false).ToList();

            return PartialView("_ClassSchedulesList", schedules);
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/StudentDetails/5
        public ActionResult StudentDetails(Guid id)
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            TeacherStudentDetailsViewModel model = new TeacherStudentDetailsViewModel()
            {
                TeacherModel = teacher,
                Menu = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Classes),
                StudentModel = this._repository.First<Student>(x=>x.StudentID==id)
            };

            // The student is loaded first, then shown only if their class is one of the teacher's
            // classes.
            if (!teacher.StudentClasses.Any(x => x.StudentClassID == model.StudentModel.StudentClassID))
            {
                return null;
            }

            return View(model);
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/StudentDetailsAjax/5
        public ActionResult StudentDetailsAjax(Guid id)
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            TeacherStudentDetailsViewModel model = new TeacherStudentDetailsViewModel()
            {
                StudentModel = this._repository.First<Student>(x => x.StudentID == id)
            };

            // Same access check as StudentDetails; the lighter model carries only the student for
            // the named view.
            if (!teacher.StudentClasses.Any(x => x.StudentClassID == model.StudentModel.StudentClassID))
            {
                return null;
            }

            return View("_StudentDetailsAjax", model);
        }

        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/Settings
        public ActionResult Settings()
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            TeacherSettingsViewModel model = new TeacherSettingsViewModel()
            {
                TeacherModel = teacher,
                Menu = SetTeacherMenuViewModel(teacher, TeacherMenuType.Classes),
                CallendarSetting = this._repository.First<CallendarSettings>(x => x.UserID == teacher.UserID)
            };

            // With no stored row the form shows a default day from 6 to 16; nothing is saved until
            // the form is posted.
            if (model.CallendarSetting == null)
            {
                model.CallendarSetting = new CallendarSettings();
                model.CallendarSetting.StartHour = 6;
                model.CallendarSetting.EndHour = 16;
            }

            return View(model);
        }

        [HttpPost]
        [Authorize(Roles = "Teachers")]
        //
        // POST: /School/Teachers/Settings
        public ActionResult Settings(TeacherSettingsViewModel model)
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            bool isDone = true;

            // The helper either updates the existing row or creates one, and reports false if
            // anything in it threw.
            isDone = this.setUserCalendarSettings(model.CallendarSetting, teacher);

            model.Menu = SetTeacherMenuViewModel(teacher, TeacherMenuType.Settings);
            model.TeacherModel = teacher;

            string message = string.Empty;

            // The outcome message is put in TempData although the same view is returned rather
            // than redirected.
            message = isDone ? "Ustawienia zostały pomyślnie zmienione" : "Nie udało się zmienić ustawień";


            TempData["Message"] = message;
            return View(model);
        }


        [Authorize(Roles = "Teachers")]
        //
        // GET: /School/Teachers/TeacherShares
        public ActionResult TeacherShares()
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            // This page gets its menu through ViewData instead of a model.
            ViewData["TeacherMenu"] = SetTeacherMenuViewModel(teacher, TeacherMenuType.Shares);

            return View();
        }

        [Authorize(Roles = "Teachers")]
        [HttpPost]
        //
        // POST: /School/Teachers/GetAllShares
        public ActionResult GetAllShares()
        {
            Teachers teacher = getTeacher();

            if (teacher == null)
            {
                return null;
            }

            // Executes the share query built by createScheduleShares.
            List<ScheduleShare> shares = createScheduleShares(teacher).ToList();

            // The shares are wrapped under a "data" property, and GET requests are allowed for the
            // JSON response despite the HttpPost attribute.
            return this.Json(new
            {
                data = shares
            }, JsonRequestBehavior.AllowGet);
        }

        #region Private Methods
        /// <summary>
        /// Maps the signed-in Membership user to a non-deleted teacher by ProviderUserKey,
        /// returning null when nobody is signed in or no active teacher row matches.
        /// </summary>
        private Teachers getTeacher()
        {
            MembershipUser user = Membership.GetUser();

            if (user == null)
                return null;

            Teachers teacher = this._repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null)
            {
                return null;
            }
            else
            {
                return teacher;
            }
        }

        /// <summary>
        /// Static, so it is also called as TeachersController.SetTeacherMenuViewModel; menuType
        /// marks which menu entry the view treats as current.
        /// </summary>
        public static TeacherMenuViewModel SetTeacherMenuViewModel(Teachers teacher, TeacherMenuType menuType)
        {
            return new TeacherMenuViewModel()
            {
                //Z wszystkich klas wyprowadza tylko te nieskasowane I posortowane po nazwie
                ClassesList = teacher.StudentClasses.Where(x => x.DelFlg == false).OrderBy(x => x.Name).ToList(),
                MenuType = menuType
            };
        }

        /// <summary>
        /// Pairs a class ID with the selected tab of the per-class menu.
        /// </summary>
        public static TeacherClassMenuViewModel SetTeacherClassMenuViewModel(Guid classId, TeacherClassMenuType menuType)
        {
            return new TeacherClassMenuViewModel()
            {
                ClassID = classId,
                MenuType = menuType
            };
        }



        /// <summary>
        /// Upserts the calendar-settings row keyed by the teacher's UserID, copying only StartHour
        /// and EndHour from the passed settings.
        /// </summary>
        public bool setUserCalendarSettings(CallendarSettings settings, Teachers teacher)
        {
            bool isDone = true;
            try
            {
                // At most one row per user is expected; if a row exists it is updated, otherwise a
                // new row with a fresh ID is created.
                CallendarSettings userSettings = this._repository.First<CallendarSettings>(x => x.UserID == teacher.UserID);

                if (userSettings != null)
                {
                    userSettings.StartHour = settings.StartHour;
                    userSettings.EndHour = settings.EndHour;

                    this._repository.Update<CallendarSettings>(userSettings);
                }
                else
                {
                    CallendarSettings newSettings = new CallendarSettings();
                    newSettings.ID = Guid.NewGuid();
                    newSettings.UserID = teacher.UserID;
                    newSettings.StartHour = settings.StartHour;
                    newSettings.EndHour = settings.EndHour;

                    this._repository.Create(newSettings);
                }

                // Saves through the shared repository; any exception from lookup, update or save
                // is swallowed and turned into a false result.
                this._repository.SaveChanges();

            }
            catch (Exception)
            {
                isDone = false;
            }

            return isDone;
        }

        /// <summary>
        /// Builds a query for the teacher's non-deleted schedules, each with its days that have at
        /// least one non-deleted share exercise and those shares.
        /// </summary>
        private IQueryable<ScheduleShare> createScheduleShares(Teachers teacher)
        {
            var schedule = this._repository.GetAll<Schedule>(y => y.TeacherID == teacher.TeacherID && y.DelFlg == false);

            if (schedule == null)
            {
                return null;
            }

            // The projection is only composed here and runs when the caller enumerates it, as
            // GetAllShares does with ToList.
            return schedule.Select(x => new ScheduleShare()
                {
                    ID = x.ScheduleID,
                    Name = x.Name,
                    Days = x.ScheduleDays
                        .Where(y => y.hopscotch_ShareExercises.Count > 0 && y.hopscotch_ShareExercises.Where(z => z.DelFlg == false).Count() > 0)
                        .Select(y => new ScheduleDayShare()
                        {
                            ID = y.ScheduleDayID,
                            Name = y.Name,
                            Shares = y.hopscotch_ShareExercises.Where(z=>z.DelFlg==false)
                                .Select(z => new Shares()
                                {
                                    ID = z.ID,
                                    Name = z.Name,
                                    ScheduleID = x.ScheduleID,
                                    DayID = y.ScheduleDayID
                                })
                        }).OrderBy(y => y.Name)
                });
        }
        #endregion
    }
}

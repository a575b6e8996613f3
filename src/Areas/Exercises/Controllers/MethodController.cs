/*
 * Manages Method records through IRepository for users in the Admins and Teachers roles. Index
 * lists methods that are not marked deleted, sorted by name. Create and Edit copy fields from
 * MethodCoEViewModel and stamp the current membership user's ProviderUserKey and the current time,
 * and delete only sets DelFlg. Copy detaches an existing method, clones it through data contract
 * serialization, and saves the clone with a new id and a suffixed name. Most GET actions also put
 * a teacher menu in ViewData when getTeacher finds a Teachers record for the logged-in user.
 */
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.MethodViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using System;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class MethodController : Controller
    {
        /// <summary>
        /// Every write in this controller calls SaveChanges right after Create or Update, so each
        /// action persists its own change.
        /// </summary>
        private readonly IRepository _repository;

        public MethodController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult Index()
        {
            // Rows with DelFlg set are left out, which is how soft-deleted methods disappear from
            // the list.
            var methods = _repository.GetAll<Method>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList();

            // Users without a non-deleted Teachers record, such as admins, get no TeacherMenu
            // entry, so the view must cope with it being absent.
            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }
            return View(methods);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Details(Guid id)
        {
            var method = _repository.First<Method>(x => x.MethodID == id);

            // CreatedBy and UpdatedBy are user keys, resolved to names through Membership;
            // UpdatedBy is null until an Edit sets it, so it falls back to an empty string.
            ViewBag.UserNameCreate = Membership.GetUser(method.CreatedBy).UserName;

            ViewBag.UserNameUpdate = method.UpdatedBy != null
                                         ? Membership.GetUser(method.UpdatedBy).UserName
                                         : string.Empty;

            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }
            return View(method);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create()
        {
            var model = new MethodCoEViewModel();

            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }
            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create(MethodCoEViewModel model)
        {
            // When validation fails, the view is rendered without the posted model and without the
            // teacher menu.
            if (ModelState.IsValid)
            {
                var method = new Method();
                method.MethodID = Guid.NewGuid();
                method.Name = model.Name;
                method.Description = model.Description;
                method.IsInnovative = model.IsInnovative;
                method.CreateDate = DateTime.Now;
                // The provider key is cast to Guid, the same key type that getTeacher compares
                // against Teachers.UserID.
                method.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Create(method);
                _repository.SaveChanges();

                TempData["Message"] = "Metoda została pomyślnie dodana";
                return RedirectToAction("Index");
            }

            return View();
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id)
        {
            var method = _repository.First<Method>(x => x.MethodID == id);

            var model = new MethodCoEViewModel();
            model.ID = method.MethodID;
            model.Name = method.Name;
            model.IsInnovative = method.IsInnovative;
            model.Description = method.Description;

            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }
            return View(model);
        }
        
        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(MethodCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The record is found by the ID that the GET Edit put into the view model from
                // MethodID.
                var method = _repository.First<Method>(x => x.MethodID == model.ID);
                method.Name = model.Name;
                method.Description = model.Description;
                method.IsInnovative = model.IsInnovative;
                method.UpdateDate = DateTime.Now;
                method.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(method);
                _repository.SaveChanges();

                TempData["Message"] = "Metoda została pomyślnie edytowana";
                return RedirectToAction("Index");
            }
            return View();
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Delete(Guid id)
        {
            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }
            return View(_repository.First<Method>(x => x.MethodID == id));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var method = _repository.First<Method>(x => x.MethodID == id);
            // Soft delete: the row stays in storage and only drops out of queries that filter on
            // DelFlg, such as Index.
            method.DelFlg = true;

            _repository.Update(method);
            _repository.SaveChanges();

            TempData["Message"] = "Metoda została pomyślnie usunięta";
            return RedirectToAction("Index");
        }

        [Authorize(Roles = "Admins")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult GetDescription(Guid id)
        {
            // If no method is found, the partial view receives an empty string instead of a
            // description.
            var method = _repository.First<Method>(x => x.MethodID == id);

            string result = string.Empty;

            if (method != null)
            {
                result = method.Description;
            }

            return PartialView("_GetDescription", result);
        }

        [AcceptVerbs(HttpVerbs.Get)]
        [Authorize(Roles = " Teachers")]
        public ActionResult Copy(Guid id)
        {
            Teachers teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }
            var prev = _repository.First<Method>(x => x.MethodID == id);
            // After detaching, the copy carries no link to the tracked original. Clearing
            // EntityKey and assigning a new MethodID lets Create insert it as a new row.
            _repository.Detach(prev);
            var copy = ZendaLio.Web.Hopscotch.Helpers.Utilities.DataContractSerialization(prev);
            copy.EntityKey = null;
            copy.MethodID = Guid.NewGuid();
            // Names longer than 55 characters are cut to 55 before " KOPIA" (6 characters) is
            // added, so a 60-character name becomes 61 characters and a 20-character name becomes
            // 26.
            copy.Name = prev.Name.Length > 55 ? prev.Name.Substring(0, 55) + " KOPIA" : prev.Name + " KOPIA";
            copy.CreateDate = DateTime.Now;
            copy.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

            _repository.Create(copy);
            _repository.SaveChanges();

            return RedirectToAction("Index");
        }

        #region Metody prywatne

        /// <summary>
        /// Returns null when nobody is logged in, or when no non-deleted Teachers row has the
        /// user's ProviderUserKey as UserID.
        /// </summary>
        private Teachers getTeacher()
        {
            var UserData =  Membership.GetUser();
            if (UserData == null)
                return null;

            var teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (System.Guid)UserData.ProviderUserKey);
            if (teacher == null)
                return null;

            return teacher;
        }
        #endregion
    }
}

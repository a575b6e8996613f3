/*
 * Gives the Admins role pages to list, view, create, edit and delete school classes, which carry
 * only a name and are keyed by ClassID. Reads and writes go through the injected repository; each
 * write stamps the membership user and the local time, saves, stores a TempData message and
 * redirects to Index. Deleting sets DelFlg, and Index lists only rows where it is false.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class SchoolClassController : Controller
    {
        private readonly IRepository _repository;

        public SchoolClassController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // DelFlg false drops deleted classes; the rest are sorted by Name and read into a list
            // here.
            return View(_repository.GetAll<SchoolClass>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            var schoolClass = _repository.First<SchoolClass>(x => x.ClassID == id);

            // The creator is kept as a membership key and shown as a user name.
            ViewBag.UserNameCreate = Membership.GetUser(schoolClass.CreatedBy).UserName;

            // A class never edited has a null UpdatedBy and shows an empty updater name.
            ViewBag.UserNameUpdate = schoolClass.UpdatedBy != null
                                         ? Membership.GetUser(schoolClass.UpdatedBy).UserName
                                         : string.Empty;

            return View(schoolClass);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Create()
        {
            return View(new CreateOrEditViewModel());
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Create(CreateOrEditViewModel model)
        {
            // Only a valid model is stored; otherwise the form comes back with its values and
            // errors.
            if (ModelState.IsValid)
            {
                var schoolClass = new SchoolClass();
                // ClassID is a new Guid made here; the CreatedBy cast needs the membership
                // provider key to be a Guid.
                schoolClass.ClassID = Guid.NewGuid();
                schoolClass.Name = model.Name;
                schoolClass.CreateDate = DateTime.Now;
                schoolClass.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                // SaveChanges follows Create so the class is stored before the redirect, and Index
                // lists it at once.
                _repository.Create(schoolClass);
                _repository.SaveChanges();

                // TempData survives the redirect, so Index can show this message.
                TempData["Message"] = "Klasa szkolna została pomyślnie dodana";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var schoolClass = _repository.First<SchoolClass>(x => x.ClassID == id);

            var model = new CreateOrEditViewModel();
            // The key travels in the form so the POST Edit reloads the same class.
            model.ID = schoolClass.ClassID;
            model.Name = schoolClass.Name;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The row is reloaded by the posted ID; only Name and the update stamp change, and
                // the creation fields keep their values.
                var schoolClass = _repository.First<SchoolClass>(x => x.ClassID == model.ID);
                schoolClass.Name = model.Name;
                schoolClass.UpdateDate = DateTime.Now;
                schoolClass.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(schoolClass);
                _repository.SaveChanges();

                TempData["Message"] = "Klasa szkolna została pomyślnie edytowana";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<SchoolClass>(x => x.ClassID == id));
        }

        /// <summary>
        /// The GET and POST deletes share one Guid parameter, so this one has another name and
        /// ActionName maps it back to Delete.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var schoolClass = _repository.First<SchoolClass>(x => x.ClassID == id);
            // Soft delete: the row stays in the store but drops out of Index.
            schoolClass.DelFlg = true;

            _repository.Update(schoolClass);
            _repository.SaveChanges();

            TempData["Message"] = "Klasa szkolna została pomyślnie usunięta";
            return RedirectToAction("Index");
        }
    }
}

/*
 * Gives the Admins role pages to list, view, create, edit and delete paths, each with a name and
 * description, using PathCoEViewModel for the forms. The injected repository does all reads and
 * writes; each write stamps the current membership user and local time, saves, leaves a TempData
 * message and redirects to Index. Delete only sets DelFlg, which Index filters on.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.PathViewModel;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class PathController : Controller
    {
        private readonly IRepository _repository;

        public PathController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Only paths with DelFlg false are shown, sorted by Name and read into a list before
            // the view renders.
            return View(_repository.GetAll<Path>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            var path = _repository.First<Path>(x => x.PathID == id);

            // CreatedBy holds a membership key, so the user is looked up to show a name.
            ViewBag.UserNameCreate = Membership.GetUser(path.CreatedBy).UserName;

            // UpdatedBy is null until the first edit, and the page then shows an empty name.
            ViewBag.UserNameUpdate = path.UpdatedBy != null
                                         ? Membership.GetUser(path.UpdatedBy).UserName
                                         : string.Empty;

            return View(path);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Create()
        {
            return View(new PathCoEViewModel());
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Create(PathCoEViewModel model)
        {
            // Invalid input skips the save and redisplays the form.
            if (ModelState.IsValid)
            {
                var path = new Path();
                // The key is a new Guid made here; the CreatedBy cast needs the provider key to be
                // a Guid.
                path.PathID = Guid.NewGuid();
                path.Name = model.Name;
                path.Description = model.Description;
                path.CreateDate = DateTime.Now;
                path.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Create(path);
                _repository.SaveChanges();

                // TempData carries the message across the redirect to the Index request.
                TempData["Message"] = "Ścieżka została pomyślnie dodana";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var path = _repository.First<Path>(x => x.PathID == id);

            var model = new PathCoEViewModel();
            // The ID is put in the model so it goes back with the posted form.
            model.ID = path.PathID;
            model.Name = path.Name;
            model.Description = path.Description;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(PathCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The row is reloaded by the posted ID; Name, Description and the update stamp are
                // replaced and the creation fields stay.
                var path = _repository.First<Path>(x => x.PathID == model.ID);
                path.Name = model.Name;
                path.Description = model.Description;
                path.UpdateDate = DateTime.Now;
                path.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(path);
                _repository.SaveChanges();

                TempData["Message"] = "Ścieżka została pomyślnie edytowana";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            // GET only shows the confirmation page; nothing changes before the POST.
            return View(_repository.First<Path>(x => x.PathID == id));
        }

        /// <summary>
        /// Both deletes take one Guid, so this method has its own name and ActionName routes POSTs
        /// to it as Delete.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var path = _repository.First<Path>(x => x.PathID == id);
            // Soft delete: the path stays stored but Index no longer shows it.
            path.DelFlg = true;

            _repository.Update(path);
            _repository.SaveChanges();

            TempData["Message"] = "Ścieżka została pomyślnie usunięta";
            return RedirectToAction("Index");
        }
    }
}

/*
 * Gives the Admins role pages to list, view, create, edit and delete scopes, which carry only a
 * name. The injected repository does every read and write; writes stamp the current membership
 * user and the local time, save, leave a TempData message and redirect to Index. Delete sets
 * DelFlg, and Index shows only rows where it is false.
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
    public class ScopeController : Controller
    {
        private readonly IRepository _repository;

        public ScopeController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Deleted scopes are filtered out, the rest sorted by Name and read into a list before
            // rendering.
            return View(_repository.GetAll<Scope>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            var scope = _repository.First<Scope>(x => x.ScopeID == id);

            // This entity's creator column is CreateBy; the stored key is resolved to a user name.
            ViewBag.UserNameCreate = Membership.GetUser(scope.CreateBy).UserName;

            // UpdatedBy is null until the first edit, and the name shown is then empty.
            ViewBag.UserNameUpdate = scope.UpdatedBy != null
                                         ? Membership.GetUser(scope.UpdatedBy).UserName
                                         : string.Empty;

            return View(scope);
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
            if (ModelState.IsValid)
            {
                var scope = new Scope();
                // The key is a new Guid made here; the cast on CreateBy needs the provider key to
                // be a Guid.
                scope.ScopeID = Guid.NewGuid();
                scope.Name = model.Name;
                scope.CreateDate = DateTime.Now;
                scope.CreateBy = (Guid)Membership.GetUser().ProviderUserKey;

                // The scope is handed to the repository and SaveChanges runs before the redirect,
                // so the next Index lists it.
                _repository.Create(scope);
                _repository.SaveChanges();

                TempData["Message"] = "Przedmiot został pomyślnie dodany";
                return RedirectToAction("Index");
            }

            // Failed validation returns the form with the posted values and errors.
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var scope = _repository.First<Scope>(x => x.ScopeID == id);

            var model = new CreateOrEditViewModel();
            // The ID goes into the form so the POST can find this scope again.
            model.ID = scope.ScopeID;
            model.Name = scope.Name;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The row is reloaded by the posted ID; only Name and the update stamp change, and
                // CreateDate and CreateBy stay.
                var scope = _repository.First<Scope>(x => x.ScopeID == model.ID);
                scope.Name = model.Name;
                scope.UpdateDate = DateTime.Now;
                scope.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(scope);
                _repository.SaveChanges();

                TempData["Message"] = "Przedmiot został pomyślnie edytowany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<Scope>(x => x.ScopeID == id));
        }

        /// <summary>
        /// Both deletes take one Guid, so C# needs a different method name; ActionName maps this
        /// one to POSTs on Delete.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var scope = _repository.First<Scope>(x => x.ScopeID == id);
            // Soft delete: the flag hides the scope from Index while the row stays.
            scope.DelFlg = true;

            _repository.Update(scope);
            _repository.SaveChanges();

            TempData["Message"] = "Przedmiot został pomyślnie usunięty";
            return RedirectToAction("Index");
        }
    }
}

/*
 * Gives users in the Admins or Teachers role pages to list, view, create, edit and delete control
 * levels, each with a name and description, through the injected repository. Writes stamp the
 * acting membership user and the server's local time, save, leave a confirmation in TempData and
 * redirect to Index. Delete only sets DelFlg, which Index filters out.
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
    public class ControlLevelController : Controller
    {
        private readonly IRepository _repository;

        public ControlLevelController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// The comma-separated list admits a user who is in either role.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Index()
        {
            return View(_repository.GetAll<ControlLevel>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Details(Guid id)
        {
            // Details shows audit names, so the stored user keys are resolved to user names
            // through Membership.
            var controlLevel = _repository.First<ControlLevel>(x => x.ControlLevelID == id);

            ViewBag.UserNameCreate = Membership.GetUser(controlLevel.CreatedBy).UserName;

            // UpdatedBy stays null until the first edit, and the page then shows an empty string.
            ViewBag.UserNameUpdate = controlLevel.UpdatedBy != null
                                         ? Membership.GetUser(controlLevel.UpdatedBy).UserName
                                         : string.Empty;

            return View(controlLevel);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create()
        {
            // An empty model gives the form blank fields.
            return View(new CreateOrEditViewModel());
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                var controlLevel = new ControlLevel();
                // The ID is a new Guid made here; CreateDate and CreatedBy record when and by
                // whom, and the cast needs the provider key to be a Guid.
                controlLevel.ControlLevelID = Guid.NewGuid();
                controlLevel.Name = model.Name;
                controlLevel.Description = model.Description;
                controlLevel.CreateDate = DateTime.Now;
                controlLevel.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                // Create is followed by SaveChanges before the redirect, so the Index page reached
                // next already lists the new level.
                _repository.Create(controlLevel);
                _repository.SaveChanges();

                TempData["Message"] = "Poziom kontroli został pomyślnie dodany";
                return RedirectToAction("Index");
            }

            // On failed validation the same form comes back with the posted values and its errors.
            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id)
        {
            var controlLevel = _repository.First<ControlLevel>(x => x.ControlLevelID == id);

            var model = new CreateOrEditViewModel();
            // The ID rides along in the form so the POST Edit can reload the same row.
            model.ID = controlLevel.ControlLevelID;
            model.Name = controlLevel.Name;
            model.Description = controlLevel.Description;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                // Only Name, Description and the update stamp are overwritten; the creation fields
                // are left as loaded.
                var controlLevel = _repository.First<ControlLevel>(x => x.ControlLevelID == model.ID);
                controlLevel.Name = model.Name;
                controlLevel.Description = model.Description;
                controlLevel.UpdateDate = DateTime.Now;
                controlLevel.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(controlLevel);
                _repository.SaveChanges();

                TempData["Message"] = "Poziom kontroli został pomyślnie edytowany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<ControlLevel>(x => x.ControlLevelID == id));
        }

        /// <summary>
        /// The GET and POST deletes share one Guid parameter, so this method has its own name and
        /// ActionName routes it as Delete.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var controlLevel = _repository.First<ControlLevel>(x => x.ControlLevelID == id);
            // Soft delete: the row stays in the store but no longer appears in Index.
            controlLevel.DelFlg = true;

            _repository.Update(controlLevel);
            _repository.SaveChanges();

            TempData["Message"] = "Poziom kontroli został pomyślnie usunięty";
            return RedirectToAction("Index");
        }
    }
}

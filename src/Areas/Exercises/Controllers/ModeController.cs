/*
 * Gives the Admins role pages to list, view, create, edit and delete work modes, which carry only
 * a name. Every action goes through the injected repository; writes stamp the current membership
 * user and local time, save, put a message in TempData and redirect to Index. Delete sets DelFlg,
 * and Index shows only rows where it is false.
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
    public class ModeController : Controller
    {
        private readonly IRepository _repository;

        public ModeController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Deleted modes are filtered out and the rest sorted by Name and read into a list
            // here.
            return View(_repository.GetAll<Mode>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            var mode = _repository.First<Mode>(x => x.ModeID == id);

            // The stored creator key is turned into a user name through Membership.
            ViewBag.UserNameCreate = Membership.GetUser(mode.CreatedBy).UserName;

            // This entity's update column is UpdateBy; it is null until the first edit, and the
            // name is then empty.
            ViewBag.UserNameUpdate = mode.UpdateBy != null
                                         ? Membership.GetUser(mode.UpdateBy).UserName
                                         : string.Empty;

            return View(mode);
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
                var mode = new Mode();
                // The key is a new Guid made here; the CreatedBy cast needs the membership
                // provider key to be a Guid.
                mode.ModeID = Guid.NewGuid();
                mode.Name = model.Name;
                mode.CreateDate = DateTime.Now;
                mode.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                // The new mode is handed to the repository and SaveChanges runs before the
                // redirect, so Index lists it at once.
                _repository.Create(mode);
                _repository.SaveChanges();

                TempData["Message"] = "Tryb pracy został pomyślnie dodany";
                return RedirectToAction("Index");
            }

            // Failed validation returns the form with the posted values and errors.
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var mode = _repository.First<Mode>(x => x.ModeID == id);

            var model = new CreateOrEditViewModel();
            // The ID is round-tripped through the form so the POST can find this row again.
            model.ID = mode.ModeID;
            model.Name = mode.Name;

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
                var mode = _repository.First<Mode>(x => x.ModeID == model.ID);
                mode.Name = model.Name;
                mode.UpdateDate = DateTime.Now;
                mode.UpdateBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(mode);
                _repository.SaveChanges();

                TempData["Message"] = "Tryb pracy został pomyślnie edytowany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<Mode>(x => x.ModeID == id));
        }

        /// <summary>
        /// C# cannot have two Delete(Guid) methods, so this one has another name and ActionName
        /// maps it to Delete for POSTs.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var mode = _repository.First<Mode>(x => x.ModeID == id);
            // Soft delete: the row stays but drops out of Index.
            mode.DelFlg = true;

            _repository.Update(mode);
            _repository.SaveChanges();

            TempData["Message"] = "Tryb pracy został pomyślnie usunięty";
            return RedirectToAction("Index");
        }
    }
}

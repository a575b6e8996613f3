/*
 * Lets users in the Admins or Teachers role list, view, create, edit and delete intelligence
 * types, each holding a name and description. Reads and writes go through the injected repository;
 * each write stamps the current membership user and the local time, calls SaveChanges, leaves a
 * message in TempData and redirects to Index. Deleted rows keep existing with DelFlg set and are
 * left out of Index.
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
    public class IntelligenceTypeController : Controller
    {
        private readonly IRepository _repository;

        public IntelligenceTypeController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Either role in the comma-separated list is enough to reach every action here.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Index()
        {
            // DelFlg false keeps deleted types out; the rest are ordered by Name and read into a
            // list before the view renders.
            return View(_repository.GetAll<IntelligenceType>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Details(Guid id)
        {
            var intelligenceType = _repository.First<IntelligenceType>(x => x.IntelligenceTypeID == id);

            // The creator is stored as a membership key and turned into a user name for the page.
            ViewBag.UserNameCreate = Membership.GetUser(intelligenceType.CreatedBy).UserName;

            // With no edit yet UpdatedBy is null and the updater name is an empty string.
            ViewBag.UserNameUpdate = intelligenceType.UpdatedBy != null
                                         ? Membership.GetUser(intelligenceType.UpdatedBy).UserName
                                         : string.Empty;

            return View(intelligenceType);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create()
        {
            return View(new CreateOrEditViewModel());
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create(CreateOrEditViewModel model)
        {
            // Only a valid model is saved; otherwise the form is shown again with the posted
            // values.
            if (ModelState.IsValid)
            {
                var intelligenceType = new IntelligenceType();
                // A new Guid becomes the key; CreatedBy comes from the logged-in user's
                // ProviderUserKey, which the cast expects to be a Guid.
                intelligenceType.IntelligenceTypeID = Guid.NewGuid();
                intelligenceType.Name = model.Name;
                intelligenceType.Description = model.Description;
                intelligenceType.CreateDate = DateTime.Now;
                intelligenceType.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Create(intelligenceType);
                _repository.SaveChanges();

                // Kept in TempData so it survives the redirect and shows on the next Index
                // request.
                TempData["Message"] = "Typ inteligencji został pomyślnie dodany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id)
        {
            var intelligenceType = _repository.First<IntelligenceType>(x => x.IntelligenceTypeID == id);

            var model = new CreateOrEditViewModel();
            // The ID is copied in so the form posts it back and the POST Edit finds the same row.
            model.ID = intelligenceType.IntelligenceTypeID;
            model.Name = intelligenceType.Name;
            model.Description = intelligenceType.Description;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The row is reloaded by the posted ID; Name, Description and the update stamp
                // change while the creation fields stay.
                var intelligenceType = _repository.First<IntelligenceType>(x => x.IntelligenceTypeID == model.ID);
                intelligenceType.Name = model.Name;
                intelligenceType.Description = model.Description;
                intelligenceType.UpdateDate = DateTime.Now;
                intelligenceType.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(intelligenceType);
                _repository.SaveChanges();

                TempData["Message"] = "Typ inteligencji został pomyślnie edytowany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Delete(Guid id)
        {
            // Only shows the confirmation page; nothing changes until the POST.
            return View(_repository.First<IntelligenceType>(x => x.IntelligenceTypeID == id));
        }

        /// <summary>
        /// Both deletes take one Guid, so this method needs its own name and ActionName makes it
        /// answer POSTs to Delete.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var intelligenceType = _repository.First<IntelligenceType>(x => x.IntelligenceTypeID == id);
            // Soft delete: the flag hides the type from Index while the row stays.
            intelligenceType.DelFlg = true;

            _repository.Update(intelligenceType);
            _repository.SaveChanges();

            TempData["Message"] = "Typ inteligencji został pomyślnie usunięty";
            return RedirectToAction("Index");
        }
    }
}

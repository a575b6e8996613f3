/*
 * Lets administrators list, view, add, rename and delete tags, with every action limited to the
 * Admins role. Reads go through _repository.First or GetAll. Writes change a Tag, pass it to
 * Create or Update and then call SaveChanges, so nothing is stored until that last call. Deleting
 * only sets DelFlg, and Index hides flagged tags. After each successful write a message goes into
 * TempData, and the browser is redirected to Index, which can show it once.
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
    public class TagController : Controller
    {
        private readonly IRepository _repository;

        public TagController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Only tags with DelFlg false are listed, sorted by name. ToList runs the query before
            // the view renders.
            return View(_repository.GetAll<Tag>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            var tag = _repository.First<Tag>(x => x.TagID == id);

            // Both names are looked up through the membership provider by the stored user keys. A
            // tag that was never edited has a null UpdatedBy, so the view gets an empty string.
            ViewBag.UserNameCreate = Membership.GetUser(tag.CreatedBy).UserName;

            ViewBag.UserNameUpdate = tag.UpdatedBy != null
                                         ? Membership.GetUser(tag.UpdatedBy).UserName
                                         : string.Empty;

            return View(tag);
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
                var tag = new Tag();
                // The key is made here, not by the store, and the creator is the logged-on user.
                // The Guid cast needs a provider whose user keys are Guids, or it throws
                // InvalidCastException.
                tag.TagID = Guid.NewGuid();
                tag.Name = model.Name;
                tag.CreateDate = DateTime.Now;
                tag.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Create(tag);
                _repository.SaveChanges();

                TempData["Message"] = "Tag został pomyślnie dodany";
                return RedirectToAction("Index");
            }

            // When validation fails, the form is shown again with the posted values and the
            // ModelState errors.
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var tag = _repository.First<Tag>(x => x.TagID == id);

            var model = new CreateOrEditViewModel();
            model.ID = tag.TagID;
            model.Name = tag.Name;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The tag is loaded again by the ID the form posts back. Only Name, UpdateDate and
                // UpdatedBy change, and CreateDate and CreatedBy keep their values.
                var tag = _repository.First<Tag>(x => x.TagID == model.ID);
                tag.Name = model.Name;
                tag.UpdateDate = DateTime.Now;
                tag.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(tag);
                _repository.SaveChanges();

                TempData["Message"] = "Tag został pomyślnie edytowany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<Tag>(x => x.TagID == id));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var tag = _repository.First<Tag>(x => x.TagID == id);
            // The row is kept with DelFlg set, which drops it from the Index list.
            tag.DelFlg = true;

            _repository.Update(tag);
            _repository.SaveChanges();

            TempData["Message"] = "Tag został pomyślnie usunięty";
            return RedirectToAction("Index");
        }
    }
}

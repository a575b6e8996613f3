/*
 * Gives the Admins role pages to list, view, create, edit and delete achievement types through the
 * injected repository. Each write loads or builds an entity, stamps audit fields from the
 * logged-in membership user, saves, puts a confirmation in TempData and redirects to Index.
 * Deletion is soft: DelFlg is set and Index hides such rows.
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
    public class AchievementTypeController : Controller
    {
        private readonly IRepository _repository;

        /// <summary>
        /// When RepositoryResolver builds this controller, it finds this constructor by its
        /// IRepository parameter and passes a repository over a new Hopscotch_Entities.
        /// </summary>
        public AchievementTypeController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            // Soft-deleted rows are filtered out before sorting by Name; ToList runs the query
            // here so the view gets a finished list.
            return View(_repository.GetAll<AchievementsType>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList());
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            var achievementsType = _repository.First<AchievementsType>(x => x.AchivementTypeID == id);

            // CreatedBy stores the membership ProviderUserKey, so it is looked up again to show a
            // user name.
            ViewBag.UserNameCreate = Membership.GetUser(achievementsType.CreatedBy).UserName;

            // A type that was never edited has a null UpdatedBy and shows an empty name.
            ViewBag.UserNameUpdate = achievementsType.UpdatedBy != null
                                         ? Membership.GetUser(achievementsType.UpdatedBy).UserName
                                         : string.Empty;

            return View(achievementsType);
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
                var achievementsType = new AchievementsType();
                // The key is made here, not by the store; the cast on CreatedBy works only while
                // the provider key is a Guid.
                achievementsType.AchivementTypeID = Guid.NewGuid();
                achievementsType.Name = model.Name;
                achievementsType.CreateDate = DateTime.Now;
                achievementsType.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Create(achievementsType);
                _repository.SaveChanges();

                // TempData survives the redirect, so the Index request that follows can show this
                // message.
                TempData["Message"] = "Typ osiągnięcia został pomyślnie dodany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
            var achievementsType = _repository.First<AchievementsType>(x => x.AchivementTypeID == id);

            var model = new CreateOrEditViewModel();
            model.ID = achievementsType.AchivementTypeID;
            model.Name = achievementsType.Name;

            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(CreateOrEditViewModel model)
        {
            if (ModelState.IsValid)
            {
                // The row is reloaded by the posted ID and only Name and the update stamp change;
                // CreateDate and CreatedBy keep their values.
                var achievementsType = _repository.First<AchievementsType>(x => x.AchivementTypeID == model.ID);
                achievementsType.Name = model.Name;
                achievementsType.UpdateDate = DateTime.Now;
                achievementsType.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(achievementsType);
                _repository.SaveChanges();

                TempData["Message"] = "Typ osiągnięcia został pomyślnie edytowany";
                return RedirectToAction("Index");
            }

            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            return View(_repository.First<AchievementsType>(x => x.AchivementTypeID == id));
        }

        /// <summary>
        /// Both delete actions take one Guid, so C# needs a different method name; ActionName maps
        /// this one back to Delete for POSTs.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var achievementsType = _repository.First<AchievementsType>(x => x.AchivementTypeID == id);
            achievementsType.DelFlg = true;

            _repository.Update(achievementsType);
            _repository.SaveChanges();

            TempData["Message"] = "Typ osiągnięcia został pomyślnie usunięty";
            return RedirectToAction("Index");
        }
    }
}

/*
 * Serves the list, view, create, edit, soft-delete and copy pages for techniques, each of which
 * can be linked to many methods. Every action reads and writes through the injected repository and
 * persists with SaveChanges. The private updateModel builds the create/edit form with a checkbox
 * per non-deleted method. The private getTeacher lets each GET page add a teacher menu when the
 * signed-in user has a teacher record. Creator and editor are stamped with the current Membership
 * user's provider key cast to Guid.
 */
using ZendaLio.Web.Hopscotch.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TechnicsViewModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using System.Web.Security;
using System.Data;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class TechnicController : Controller
    {
        private readonly IRepository _repository;

        public TechnicController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Index()
        {
            // Soft-deleted techniques are excluded, and the list is sorted by name.
            var model = _repository.GetAll<Technics>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList();

            // getTeacher returns null for users with no active teacher record, such as an admin,
            // and those users get no menu.
            var teacher = this.getTeacher();

            if (teacher != null)
            {
                this.ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            return View(model);
        }
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Details(Guid id)
        {
            var teacher = this.getTeacher();

            if (teacher != null)
            {
                this.ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            Technics technics = _repository.First<Technics>(x => x.TechnicID == id);
            ViewBag.UserNameCreate = Membership.GetUser(technics.CreatedBy).UserName;
            // UpdatedBy is nullable, so a never-edited technique shows an empty editor name
            // instead of calling GetUser.
            ViewBag.UserNameUpdate = technics.UpdatedBy.HasValue ? Membership.GetUser(technics.UpdatedBy).UserName : String.Empty;
          
            TechnicsDbo model = new TechnicsDbo();
            model.Name = technics.Name;
            model.Description = technics.Description;
            // All linked methods are listed pre-checked, including soft-deleted ones, since no
            // DelFlg filter is applied here, unlike in updateModel.
            model.MethodsDetails = new Hopscotch.ViewModels.TemplatesViewModels.CheckboxListViewModel
            {
                AccordionID = Guid.NewGuid().ToString(),
                Name = "SelectedMethods",
                Header = "Metody",
                ListOfItems = technics.Methods.Select(x => new SelectListItem { Selected = true, Text = x.Name, Value = x.MethodID.ToString() })
            };

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create()
        {
            // Passing null gives an empty form with every active method unchecked.
            var model = this.updateModel(null);

            var teacher = this.getTeacher();

            if (teacher != null)
            {
                this.ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult Create(TechnicCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                Technics technics = new Technics();
                technics.TechnicID = Guid.NewGuid();
                technics.Name = model.Name;
                technics.Description = model.Description;
                technics.CreateDate = System.DateTime.Now;
                // ProviderUserKey is cast to Guid, so the creator stamp depends on the membership
                // provider keying users by Guid.
                technics.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                // SelectedMethods is null when no checkbox was ticked, and the technique is then
                // saved without methods.
                if (model.SelectedMethods != null)
                {
                    foreach (var selectedMethodGuid in model.SelectedMethods)
                    {
                        // Each posted value is parsed as a Guid, so a value that is not a Guid
                        // throws FormatException.
                        Guid g = Guid.Parse(selectedMethodGuid);
                        technics.Methods.Add(_repository.First<Method>(x => x.MethodID == g));
                    }
                }

                _repository.Create<Technics>(technics);
                _repository.SaveChanges();

                TempData["Message"] = "Technika została pomyślnie dodana";
                return RedirectToAction("Index");
            }

            // The form is rebuilt from scratch, so the posted name, description and ticks are not
            // carried back into the redisplayed view.
            return View(this.updateModel(null));
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id)
        {
            Technics technics = _repository.First<Technics>(x => x.TechnicID == id);

            var model = this.updateModel(technics);

            var teacher = this.getTeacher();
            
            if (teacher != null)
            {
                this.ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult Edit(TechnicCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                Technics technics = _repository.First<Technics>(x => x.TechnicID == model.ID);

                // IDs are compared as strings because that is how the checkbox values arrive in
                // SelectedMethods.
                var methodsList = _repository.GetAll<Method>(x => x.DelFlg == false).ToList().Select(x => x.MethodID.ToString());
                // The technique's current active links are snapshotted into a list, so later
                // changes to technics.Methods do not affect the comparison.
                var tempMethodsList = technics.Methods.Where(x=> x.DelFlg == false).Select(x => x.MethodID.ToString()).ToList();
                Guid g = new Guid();
                List<string> methodsToBeDeleted = new List<string>();
                List<string> methodsToBeAdded = new List<string>();

                // The loop runs over every active method and classifies it against the current
                // links. For example, with links {A, B} and ticks {B, C}, C is queued to add and A
                // to delete. Soft-deleted methods never enter methodsList, so their existing links
                // are left alone.
                foreach (var methodGuid in methodsList)
                {
                    if (model.SelectedMethods != null)
                    {
                        if (model.SelectedMethods.FirstOrDefault(x => x == methodGuid) != null && !tempMethodsList.Contains(methodGuid))
                        {
                            methodsToBeAdded.Add(methodGuid);
                        }
                        else if (model.SelectedMethods.FirstOrDefault(x => x == methodGuid) == null && tempMethodsList.Contains(methodGuid))
                        {
                            methodsToBeDeleted.Add(methodGuid);
                        }
                    }
                    else
                    {
                        // With nothing ticked, every current active link is removed. This inner
                        // loop is repeated once for each active method in the outer loop.
                        foreach (var item in tempMethodsList)
                        {
                            g = Guid.Parse(item);
                            technics.Methods.Remove(_repository.First<Method>(x => x.MethodID == g));
                        }
                    }
                }

                // Additions and removals are applied only after classification is finished.
                if (methodsToBeAdded.Count > 0)
                {
                    foreach (var addedItem in methodsToBeAdded)
                    {
                        g = Guid.Parse(addedItem);
                        technics.Methods.Add(_repository.First<Method>(x => x.MethodID == g));
                    }
                }
                if (methodsToBeDeleted.Count > 0)
                {
                    foreach (var deletedItem in methodsToBeDeleted)
                    {
                        g = Guid.Parse(deletedItem);
                        technics.Methods.Remove(_repository.First<Method>(x => x.MethodID == g));
                    }
                }

                technics.Name = model.Name;
                technics.Description = model.Description;
                technics.UpdateDate = System.DateTime.Now;
                technics.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update<Technics>(technics);
                _repository.SaveChanges();

                TempData["Message"] = "Technika została pomyślnie edytowana";
                return RedirectToAction("Index");
            }

            // On validation failure the form is rebuilt from the stored entity, so the user's
            // unsaved edits are not shown again.
            return View(this.updateModel(_repository.First<Technics>(x => x.TechnicID == model.ID)));
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Delete(Guid id)
        {
            var teacher = this.getTeacher();

            if (teacher != null)
            {
                this.ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            // Only the ID and name are copied, which is all the confirmation page receives.
            TechnicsDbo model = new TechnicsDbo();
            Technics technics = _repository.First<Technics>(x => x.TechnicID == id);
            model.TechnicID = technics.TechnicID;
            model.Name = technics.Name;

            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            Technics technics = _repository.First<Technics>(x => x.TechnicID == id);
            // Deletion is soft. The row stays with DelFlg set, and Index and the method pickers
            // filter it out.
            technics.DelFlg = true;

            _repository.Update<Technics>(technics);

            _repository.SaveChanges();

            TempData["Message"] = "Technika została pomyślnie usunięta";
            return RedirectToAction("Index");
        }

        [HttpGet]
        [Authorize(Roles = " Teachers")]
        public ActionResult Copy(Guid id)
        {
            var teacher = this.getTeacher();

            if (teacher != null)
            {
                this.ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            Technics oldTechnics = _repository.First<Technics>(x => x.TechnicID == id);
            // The method links are read into a list before detaching, so they are still available
            // after the original leaves the context.
            var oldMethods = oldTechnics.Methods.ToList();
            _repository.Detach(oldTechnics);
          
            // A serialization round trip produces an independent copy of the entity's data.
            // Clearing EntityKey and assigning a new ID makes the copy get inserted as a new row.
            Technics newTechnics = Utilities.DataContractSerialization<Technics>(oldTechnics);
            newTechnics.EntityKey = null;
            newTechnics.TechnicID = Guid.NewGuid();
            // The name keeps at most 55 characters before " KOPIA" is appended. A 60-character
            // name becomes 55 + 6 = 61 characters, and a 40-character name becomes 46.
            newTechnics.Name = oldTechnics.Name.Length > 55 ? oldTechnics.Name.Substring(0, 55) + " KOPIA": oldTechnics.Name + " KOPIA";
            newTechnics.CreateDate = System.DateTime.Now;
            newTechnics.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

            foreach (var method in oldMethods)
            {
                // Each method is looked up again by ID through the repository instead of reusing
                // the objects in oldMethods.
                newTechnics.Methods.Add(_repository.First<Method>(x => x.MethodID == method.MethodID));
            }

            _repository.Create<Technics>(newTechnics);
            _repository.SaveChanges();

            return RedirectToAction("Index");
        }

        /// <summary>
        /// Builds the form model for Create and Edit. With an existing technique, a method's
        /// checkbox is ticked when that method is among the technique's active links. With null, a
        /// blank Technics supplies an empty ID, name and description. Both Select calls are lazy
        /// and run when the view enumerates ListOfItems.
        /// </summary>
        private TechnicCoEViewModel updateModel(Technics item)
        {
            var model = new TechnicCoEViewModel();

            var tempMethods = _repository.GetAll<Method>(x => x.DelFlg == false).ToList();
            IEnumerable<SelectListItem> methodItems;


            if (item != null)
            {
                var itemMethods = item.Methods.Where(x=> x.DelFlg == false);
                methodItems = tempMethods.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.MethodID.ToString(),
                    Selected = itemMethods.Contains(x)
                });
            }
            else
            {
                item = new Technics();
                methodItems = tempMethods.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.MethodID.ToString()
                });
            }


            model.ID = item.TechnicID;
            model.Name = item.Name;
            model.Description = item.Description;
            model.Methods = new Hopscotch.ViewModels.TemplatesViewModels.CheckboxListViewModel
            {
                AccordionID = Guid.NewGuid().ToString(),
                Name = "SelectedMethods",
                Header = "Metody",
                ListOfItems = methodItems
            };

            return model;
        }

        /// <summary>
        /// Null is returned either when no user is signed in or when no non-deleted teacher row has
        /// this user's provider key.
        /// </summary>
        private Teachers getTeacher()
        {
            var user = Membership.GetUser();

            if (user == null)
            {
                return null;
            }

            Teachers teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null)
            {
                return null;
            }

            return teacher;
        }
    }
}

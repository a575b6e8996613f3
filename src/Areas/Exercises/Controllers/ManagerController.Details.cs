/*
 * Builds the read-only details page for one exercise, as a part of the manager controller that
 * derives from PdfViewController. The Details action loads the exercise and turns each of its
 * related collections (classes, intelligence types, paths, methods, technics, modes, scopes, tags)
 * into a checkbox-list section. Each section holds only entries not flagged as deleted, and all of
 * them are pre-checked. Achievement relations are split into core and additional lists that carry
 * percentages. Attached files are mapped, the creator and updater names are resolved through
 * ASP.NET Membership, and the model is flagged as partial for AJAX requests before the view is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using ZendaLio.Web.PdfGenerator;
using System.Web.Security;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        /// <summary>
        /// Only users in the Admins or Teachers role reach this action; MVC's AuthorizeAttribute
        /// rejects everyone else with an unauthorized result before any code below runs.
        /// </summary>
        [Authorize(Roles = "Admins,Teachers")]
        public ViewResult Details(Guid id)
        {
            // The teacher record is needed only for the side menu; an admin who is not a teacher
            // gets null here and the page renders without that menu.
            var teacher = getTeacher();

            if (teacher != null)
            {
                // Builds the teacher menu with the Schedules menu type and hands it to the layout
                // through ViewData rather than through the exercise model.
                ViewData["TeacherMenu"] =
                    TeachersController.SetTeacherMenuViewModel(teacher,
                        School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
            }


            // Fetches the single exercise whose ExercisesID equals the route id; every section
            // below reads its collections from this one entity.
            var model = _repository.First<Exercise>(x => x.ExercisesID == id);

            var exerciseViewModel = new Exercises.ViewModels.ExerciseViewModel();

            // Both the whole entity and its id go on the view model, so the view can show raw
            // fields and still address the exercise by id.
            exerciseViewModel.ExerciseModel = model;
            exerciseViewModel.ID = model.ExercisesID;

            #region Klasy

            // DelFlg marks soft-deleted rows, so deleted classes stay linked in the data but are
            // hidden here. Where and Select are deferred, so this filtering runs when the view
            // enumerates ListOfItems.
            var validClass = model.Classes.Where(x => x.DelFlg == false);

            // Selected is true for every item because the list shows the exercise's own
            // associations, not a pick-list of all options. Name is the form field under which
            // checked values would be posted. AccordionID is a fresh Guid on each request, so no
            // two sections share an id.
            exerciseViewModel.Classes = new CheckboxListViewModel
                                            {
                                                ListOfItems = validClass.Select(x => new SelectListItem
                                                {
                                                    Text = x.Name,
                                                    Value = x.ClassID.ToString(),
                                                    Selected = true
                                                }),

                                                Name = "SelectedClasses",
                                                AccordionID = Guid.NewGuid().ToString(),
                                                Header = "Klasy",

                                            };

            #endregion

            #region IntelligenceTypes

            // Same soft-delete filter and pre-checked mapping as the classes section, applied to
            // intelligence types.
            var validIntellignceType = model.IntelligenceTypes.Where(x => x.DelFlg == false);

            exerciseViewModel.IntelligenceTypes = new CheckboxListViewModel
                                                      {
                                                          ListOfItems =
                                                              validIntellignceType.Select(x => new SelectListItem
                                                              {
                                                                  Text = x.Name,
                                                                  Value = x.IntelligenceTypeID.ToString(),
                                                                  Selected = true
                                                              }),

                                                          Name = "SelectedIntelligenceTypes",
                                                          AccordionID = Guid.NewGuid().ToString(),
                                                          Header = "Aktywizowane typy inteligencji",

                                                      };

            #endregion

            #region Paths

            // Paths follow the same pattern; only non-deleted paths appear, each keyed by PathID.
            var validPath = model.Paths.Where(x => x.DelFlg == false);

            exerciseViewModel.Paths = new CheckboxListViewModel
                                          {
                                              ListOfItems = validPath.Select(x => new SelectListItem
                                              {
                                                  Text = x.Name,
                                                  Value = x.PathID.ToString(),
                                                  Selected = true
                                              }),

                                              Name = "SelectedPaths",
                                              AccordionID = Guid.NewGuid().ToString(),
                                              Header = "Ścieżki",

                                          };

            #endregion

            #region  Methods

            // Methods use the same filter; the SelectListItem value is the MethodID rendered as a
            // string.
            var validMethod = model.Methods.Where(x => x.DelFlg == false);

            exerciseViewModel.Methods = new CheckboxListViewModel
                                            {
                                                ListOfItems = validMethod.Select(x => new SelectListItem
                                                {
                                                    Text = x.Name,
                                                    Value = x.MethodID.ToString(),
                                                    Selected = true
                                                }),

                                                Name = "SelectedMethods",
                                                AccordionID = Guid.NewGuid().ToString(),
                                                Header = "Metody",

                                            };

            #endregion

            #region technics

            // Technics are filtered and mapped the same way, keyed by TechnicID.
            var validTechnics = model.Technics.Where(x => x.DelFlg == false);

            exerciseViewModel.Technics = new CheckboxListViewModel
                                             {
                                                 ListOfItems = validTechnics.Select(x => new SelectListItem
                                                 {
                                                     Text = x.Name,
                                                     Value = x.TechnicID.ToString(),
                                                     Selected = true
                                                 }),

                                                 Name = "SelectedTechnics",
                                                 AccordionID = Guid.NewGuid().ToString(),
                                                 Header = "Techniki",

                                             };


            #endregion

            #region Mods

            // The source collection here is Modes while the view model property and field name use
            // Mods; the filter and pre-checked mapping are unchanged.
            var validMods = model.Modes.Where(x => x.DelFlg == false);

            exerciseViewModel.Mods = new CheckboxListViewModel
                                         {
                                             ListOfItems = validMods.Select(x => new SelectListItem
                                             {
                                                 Text = x.Name,
                                                 Value = x.ModeID.ToString(),
                                                 Selected = true
                                             }),

                                             Name = "SelectedMods",


                                             AccordionID = Guid.NewGuid().ToString(),
                                             Header = "Tryby pracy",

                                         };

            #endregion

            #region Scopes

            // The scope collection on the entity is named Scope in the singular, but it is
            // enumerated like the others and keyed by ScopeID.
            var validScopes = model.Scope.Where(x => x.DelFlg == false);

            exerciseViewModel.Scopes = new CheckboxListViewModel
                                           {
                                               ListOfItems = validScopes.Select(x => new SelectListItem
                                               {
                                                   Text = x.Name,
                                                   Value = x.ScopeID.ToString(),
                                                   Selected = true
                                               }),

                                               Name = "SelectedScopes",

                                               AccordionID = Guid.NewGuid().ToString(),
                                               Header = "Zakresy przedmiotowe",

                                           };

            #endregion

            #region Tags

            // Tags complete the plain checkbox sections with the same soft-delete filter.
            var validTags = model.Tags.Where(x => x.DelFlg == false);

            exerciseViewModel.Tags = new CheckboxListViewModel
                                         {
                                             ListOfItems = validTags.Select(x => new SelectListItem
                                             {
                                                 Text = x.Name,
                                                 Value = x.TagID.ToString(),
                                                 Selected = true
                                             }),

                                             Name = "SelectedTags",
                                             AccordionID = Guid.NewGuid().ToString(),
                                             Header = "Tagi",
                                         };

            #endregion

            #region Achievements

            // Both lists filter on the linked achievement, not on the relation row. For example,
            // relations to achievement A (not deleted, not additional), B (not deleted,
            // additional) and C (deleted) place A in this core list, B in the additional list, and
            // C in neither. This query stays deferred, while the additional list is materialized
            // with ToList.
            var validRelations = model.ExercisesToAchievementsGWK.Where(x => x.AchievementsGWK.DelFlg == false && x.AchievementsGWK.IsAdditional == false).AsQueryable();
            var validAdditionalAchievementGWKs = model.ExercisesToAchievementsGWK.Where(x => x.AchievementsGWK.DelFlg == false && x.AchievementsGWK.IsAdditional == true).ToList();


            #region GWK

            // Achievement rows need a percentage and a relation id beside the checkbox, so they
            // use a dedicated list view model instead of CheckboxListViewModel.
            var checkbox = new CheckboxListExerciseToAchievementGWKViewModel();

            var items = new List<ExerciseToAchievementGWKViewModel>();

            foreach (var relation in validRelations)
            {
                var checkboxItem = new ExerciseToAchievementGWKViewModel();

                // The checkbox value is GwkID, the achievement's id, while ID below is the
                // relation row's own id; the view therefore carries both keys for each
                // achievement.
                checkboxItem.Checkbox = (new SelectListItem
                {
                    Text = relation.AchievementsGWK.Name,
                    Value = relation.GwkID.ToString(),
                    Selected = true
                });

                // The percentage stored on the relation is passed to the view as text.
                checkboxItem.Percent = relation.Percent.ToString();

                checkboxItem.ID = relation.ID.ToString();

                items.Add(checkboxItem);
            }


            // The finished list is attached only after the loop, so an exercise with no core
            // achievements still gets an empty section rather than a null one.
            checkbox.ListOfEtAItems = items;

            checkbox.Name = "SelectedAchievementGWKs";

            checkbox.AccordionID = Guid.NewGuid().ToString();

            checkbox.Header = "Osiągnięcia GWK";

            exerciseViewModel.AchievementGWKs = checkbox;

            #endregion

            #region additionals

            // New instances are required, not a cleared list: AchievementGWKs still references the
            // first checkbox object, and mutating it would overwrite the core section.
            checkbox = new CheckboxListExerciseToAchievementGWKViewModel();

            items = new List<ExerciseToAchievementGWKViewModel>();

            // Same per-relation mapping as the core loop, applied to the achievements flagged
            // IsAdditional.
            foreach (var relation in validAdditionalAchievementGWKs)
            {
                var checkboxItem = new ExerciseToAchievementGWKViewModel();

                checkboxItem.Checkbox = (new SelectListItem
                {
                    Text = relation.AchievementsGWK.Name,
                    Value = relation.GwkID.ToString(),
                    Selected = true
                });

                checkboxItem.Percent = relation.Percent.ToString();

                checkboxItem.ID = relation.ID.ToString();

                items.Add(checkboxItem);
            }


            checkbox.ListOfEtAItems = items;

            // The field name keeps the spelling SelectedAditionalAchievementGWKs, and any form
            // binding must use it exactly as written.
            checkbox.Name = "SelectedAditionalAchievementGWKs";

            checkbox.AccordionID = Guid.NewGuid().ToString();

            checkbox.Header = "Osiągnięcia nieujęte w podstawie programowej GwK";

            exerciseViewModel.AditionalAchievementGWKs = checkbox;
            #endregion


            #endregion

            #region Files
            // UploadFiles is materialized with ToList before projecting. Every file is marked
            // non-temporary because it is already stored against this exercise, and each one
            // repeats the exercise id.
            var files = model.UploadFiles.ToList().Select(x => new UploadFileViewModel
                                                                   {
                                                                       ExerciseID = model.ExercisesID.ToString(),
                                                                       FileID = x.FileID.ToString(),
                                                                       IsTemporary = false,
                                                                       Name = x.Name,
                                                                       Url = x.Url
                                                                   });


            // The files section has no checkboxes; it uses the upload element view model with its
            // own fresh accordion id and header.
            exerciseViewModel.UploadFiles = new UploadElementViewModel
                                                {
                                                    Files = files,

                                                    AccordionID = Guid.NewGuid().ToString(),
                                                    Header = "Załączniki",
                                                };

            #endregion


            #region authors

            // CreatedBy is passed to Membership.GetUser as the user key, and only the resulting
            // user name reaches the view through ViewBag.
            ViewBag.UserNameCreate = Membership.GetUser(model.CreatedBy).UserName;

            // UpdatedBy is nullable, so the lookup runs only when the exercise has been updated;
            // otherwise the view receives an empty string.
            ViewBag.UserNameUpdate = model.UpdatedBy.HasValue ? Membership.GetUser(model.UpdatedBy).UserName : string.Empty;

            #endregion

            // AJAX requests set PartialView so the view can render a fragment, and full page loads
            // clear it; the flag is set explicitly on both branches.
            if (Request.IsAjaxRequest())
            {
                exerciseViewModel.PartialView = true;
            }
            else
            {
                exerciseViewModel.PartialView = false;
            }

            // Returns the view named after the action, with the assembled exercise view model.
            return View(exerciseViewModel);
        }
    }
}

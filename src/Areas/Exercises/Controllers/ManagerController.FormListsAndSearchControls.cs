/*
 * Builds the partial views for the exercise editor's checkbox lists and for the exercise search
 * form. The two achievement actions differ only in the flag passed to getAchievementsList, the
 * model property they fill and the partial they render. GetTechnics lists the technics linked to
 * the given methods and marks the ones the exercise already has or the caller selected. Search
 * fills its lists from rows with DelFlg false, sorted by name, and chooses a partial by region,
 * using TempData to tell a later request whether a schedule day opened the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.Mvc;
using System.Web;
using ZendaLio.Web.PdfGenerator;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        /// <summary>
        /// Passes false to getAchievementsList, where GetAdditionalAchievements passes true with
        /// the same filters, and fills AchievementGWKs for the _ListOfAchievements partial.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult GetAchievements(Guid[] classes, Guid[] scopes, Guid[] selectedAchives, Guid? exerciseId)
        {
            var model = new ExerciseCoEViewModel();
            model.AchievementGWKs = new CheckboxListExerciseToAchievementGWKViewModel();
            model.AchievementGWKs.ListOfEtAItems = getAchievementsList(classes, scopes, selectedAchives, exerciseId, false);
            return PartialView("_ListOfAchievements", model);
        }

        /// <summary>
        /// The same as GetAchievements except for the true flag, the AditionalAchievementGWKs
        /// property and the _ListOfAdditionalAchievements partial, so the two lists can be
        /// refreshed separately.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult GetAdditionalAchievements(Guid[] classes, Guid[] scopes, Guid[] selectedAchives, Guid? exerciseId)
        {
            var model = new ExerciseCoEViewModel();
            model.AditionalAchievementGWKs = new CheckboxListExerciseToAchievementGWKViewModel();
            model.AditionalAchievementGWKs.ListOfEtAItems = getAchievementsList(classes, scopes, selectedAchives, exerciseId, true);
            return PartialView("_ListOfAdditionalAchievements", model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost]
        public ActionResult GetTechnics(Guid[] guids, Guid[] selectedTechnics, Guid? exerciseId)
        {
            // Without an exerciseId a new Exercise is used, so the selection test below can read
            // exercise.Technics without checking the exercise itself for null.
            var exercise = new Exercise();
            if (exerciseId != null)
            {
                exercise = _repository.First<Exercise>(x => x.ExercisesID == exerciseId);
            }

            var model = new ExerciseCoEViewModel();
            model.Technics = new CheckBoxListWithDescriptionViewModel();
            model.Name = "SelectedTechnics";
            if (guids != null)
            {
                // Keeps technics that are not deleted and are linked to at least one method in
                // guids. ToList loads them before the Select, so the projection runs in memory. An
                // item is checked only when exercise.Technics is not null and either contains that
                // technic or selectedTechnics holds its id.
                model.Technics.ListOfItems = _repository.GetAll<Technics>(x => x.DelFlg == false && x.Methods.Any(c => guids.Contains(c.MethodID))).ToList()
                    .Select(x => new SelectItemWithDescription()
                    {
                        Description = x.Description,
                        Checkbox = new SelectListItem
                        {
                            Text = x.Name,
                            Value = x.TechnicID.ToString(),
                            Selected = (exercise.Technics != null && (exercise.Technics.Contains(x) || (selectedTechnics != null && selectedTechnics.Contains(x.TechnicID))))
                        }
                    });
            }
            else
            {
                // A null guids gives an empty list rather than a null one, so the partial renders
                // with no items.
                model.Technics.ListOfItems = new List<SelectItemWithDescription>();
            }
               
            return PartialView("_ListOfTechnics", model);
        }

        /// <summary>
        /// Routing reaches this action under the name ExercisesSearch, not Search.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        [ActionName("ExercisesSearch")]
        public ActionResult Search(SearchRegions region, Guid? scheduleId)
        {
            var model = new ExerciseSearchModel();
            // ControlLevel, SchoolClasses and PrimaryScope are single-select lists built the same
            // way: non-deleted rows ordered by name, then projected to SelectListItem after
            // ToList.
            model.ControlLevel = new SelectOneViewModel
        	{

                Items = _repository.GetAll<ControlLevel>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            	{
                    Text = x.Name,
                    Value = x.ControlLevelID.ToString()
            }),
                ItemGuid = ""
            };


            model.SchoolClasses = new SelectOneViewModel
            	{

                Items = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            	{
                    Text = x.Name,
                    Value = x.ClassID.ToString()
            }),
                ItemGuid = ""
            };


            model.PrimaryScope = new SelectOneViewModel
            	{

                Items = _repository.GetAll<Scope>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            	{
                    Text = x.Name,
                    Value = x.ScopeID.ToString()
            }),
                ItemGuid = ""
            };

            var tagsList = _repository.GetAll<Tag>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.TagID.ToString()
            }).ToList();
            // Each multi-select gets a "-- BRAK --" entry with an empty Value. It is added after
            // sorting, so it always comes last rather than in name order.
            tagsList.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Tags = new MultiSelectViewModel
            {
                Items = tagsList
            };

            var methodsList = _repository.GetAll<Method>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.MethodID.ToString()
            }).ToList();
            methodsList.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Methods = new MultiSelectViewModel
            {
                Items = methodsList
            };

            var pathsList = _repository.GetAll<Path>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.PathID.ToString()
            }).ToList();
            pathsList.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Paths = new MultiSelectViewModel
            {
                Items = pathsList
            };

            // Scopes reuses the same Scope query as PrimaryScope, but as a multi-select with the
            // extra empty entry.
            var scopesList = _repository.GetAll<Scope>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ScopeID.ToString()
            }).ToList();
            scopesList.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Scopes = new MultiSelectViewModel
            {
                Items = scopesList
            };

            var intelligenceTypesList = _repository.GetAll<IntelligenceType>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.IntelligenceTypeID.ToString()
            }).ToList();
            intelligenceTypesList.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.IntelligenceTypes = new MultiSelectViewModel
            {
                Items = intelligenceTypesList
            };

            var modesList = _repository.GetAll<Mode>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ModeID.ToString()
            }).ToList();
            modesList.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Mods = new MultiSelectViewModel
            {
                Items = modesList
            };

            // Unlike the other lists, achievements are sorted after ToList, so the ordering by
            // name is done in memory.
            var achievements = _repository.GetAll<AchievementGWK>(x => x.DelFlg == false).ToList().OrderBy(x => x.Name).Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.GwkID.ToString()
            }).ToList();
            achievements.Add(new SelectListItem { Text = "-- BRAK --", Value = "" });
            model.Achievements = new MultiSelectViewModel
            {
                Items = achievements
            };

            // The modern-technology filter starts unset, so a new form does not filter on it.
            model.Moderntechnology = false;

            switch (region)
            {
                case SearchRegions.ScheduleDayRegion:
                    {
                        // TempData keeps these values for a following request, where a search
                        // started from a schedule day can find the flag and the schedule it
                        // belongs to.
                        TempData["FromScheduleDaysController"] = true;
                        TempData["ScheduleId"] = scheduleId;
                        return PartialView("_SearchModalControls", model);
                    }
                // Any region other than ScheduleDayRegion falls through to the plain search
                // controls, and its searches answer the table, whatever a schedule day left set.
                case SearchRegions.ExerciseManagerRegion:
                default:
                    // Only the flag is removed. A ScheduleId left over from an earlier
                    // schedule-day visit stays in TempData.
                    TempData.Remove("FromScheduleDaysController");
                    return PartialView("_SearchControls", model);
            }
        }
    }
}

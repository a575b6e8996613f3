/*
 * Builds the form model for creating or editing an exercise from a stored Exercise entity and the
 * repository's lookup tables. UpdateVieModel loads each set of non-deleted lookup rows and turns
 * it into checkbox lists or single-choice lists, marking the entries the exercise is already
 * linked to. Techniques are limited to those tied to one of the exercise's methods, and GWK
 * achievements are split into a core list and an additional list by IsAdditional. An exercise
 * whose ExercisesID is Guid.Empty is treated as new: text fields come out empty, the repeat count
 * is 1 and nothing is preselected. Each multi-choice Selected list is created empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.Controllers;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using ZendaLio.Web.PdfGenerator;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        /// <summary>
        /// Returns a fresh view model on every call. It reads item.Classes, IntelligenceTypes,
        /// Paths, Methods, Modes, Scope, Tags, Technics, ExercisesToAchievementsGWK and
        /// UploadFiles, so none of these collections may be null, because LINQ's Where and ToList
        /// throw on a null source.
        /// </summary>
        private ExerciseCoEViewModel UpdateVieModel(Exercise item)
        {
            var viewModel = new ExerciseCoEViewModel();

            // ToList runs the query once. The Select below is lazy, so the SelectListItems are
            // only built when the view enumerates ListOfItems. A class is checked when the
            // exercise's own non-deleted classes contain that entity under the entity type's
            // equality.
            var classes = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList();
            // This is a deferred query, so each Contains call below walks item.Classes again and
            // filters DelFlg again.
            var itemClasses = item.Classes.Where(x => !x.DelFlg);
            // Name must match the SelectedClasses property so the posted checkbox values bind to
            // it. The accordion id is a new GUID on each call, so every render gets a distinct id.
            viewModel.Classes = new CheckboxListViewModel
            {
                ListOfItems = classes.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.ClassID.ToString(),
                    Selected = itemClasses != null && itemClasses.Contains(x)
                }),
                Name = "SelectedClasses",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Klasy",
            };
            viewModel.SelectedClasses = new List<string>();

            // Same pattern as classes: all non-deleted intelligence types, checked where the
            // exercise links them.
            var inteligenceTypes = _repository.GetAll<IntelligenceType>(x => x.DelFlg == false).ToList();
            var itemIntelligenceTypes = item.IntelligenceTypes.Where(x => !x.DelFlg);
            viewModel.IntelligenceTypes = new CheckboxListViewModel
            {
                ListOfItems = inteligenceTypes.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.IntelligenceTypeID.ToString(),
                    Selected = itemIntelligenceTypes != null && itemIntelligenceTypes.Contains(x)
                }),
                Name = "SelectedIntelligenceTypes",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Aktywizowane typy inteligencji"
            };
            viewModel.SelectedIntelligenceTypes = new List<string>();

            var paths = _repository.GetAll<Path>(x => x.DelFlg == false).ToList();
            var itemPaths = item.Paths.Where(x => !x.DelFlg);
            // Paths use the list type that carries a Description next to each checkbox, so the
            // text can be shown beside the name.
            viewModel.Paths = new CheckBoxListWithDescriptionViewModel
            {
                ListOfItems = paths.Select(x => new SelectItemWithDescription
                {
                    Description = x.Description,
                    Checkbox = new SelectListItem
                    {
                        Text = x.Name,
                        Value = x.PathID.ToString(),
                        Selected = itemPaths != null && itemPaths.Contains(x)
                    }
                }),
                Name = "SelectedPaths",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Ścieżki"
            };
            viewModel.SelectedPaths = new List<string>();

            var methods = _repository.GetAll<Method>(x => x.DelFlg == false).ToList();
            var itemMethods = item.Methods.Where(x => !x.DelFlg);
            // Unlike most accordions here, methods and techniques use fixed AccordionID strings,
            // so their ids stay the same from one render to the next.
            viewModel.Methods = new CheckBoxListWithDescriptionViewModel
            {
                ListOfItems = methods.Select(x => new SelectItemWithDescription
                {
                    Description = x.Description,
                    Checkbox = new SelectListItem
                    {
                        Text = x.Name,
                        Value = x.MethodID.ToString(),
                        Selected = itemMethods != null && itemMethods.Contains(x)
                    }
                }),
                Name = "SelectedMethods",
                AccordionID = "MethodsAccordion",
                Header = "Metody"
            };
            viewModel.SelectedMethods = new List<string>();


            var mods = _repository.GetAll<Mode>(x => x.DelFlg == false).ToList();
            var itemMods = item.Modes.Where(x => !x.DelFlg);
            // The list is built from item.Modes but bound under the name SelectedMods, which must
            // match the view model property of that spelling.
            viewModel.Mods = new CheckboxListViewModel
            {
                ListOfItems = mods.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.ModeID.ToString(),
                    Selected = itemMods != null && itemMods.Contains(x)
                }),
                Name = "SelectedMods",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Tryby pracy"
            };
            viewModel.SelectedMods = new List<string>();

            var scopes = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList();
            // item.Scope is the exercise's many-to-many scope links for this checkbox list. The
            // single primary scope comes from item.ScopeID further down.
            var itemScopes = item.Scope.Where(x => !x.DelFlg);
            viewModel.Scopes = new CheckboxListViewModel
            {
                ListOfItems = scopes.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.ScopeID.ToString(),
                    Selected = itemScopes != null && itemScopes.Contains(x)
                }),
                Name = "SelectedScopes",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Zakresy przedmiotowe"
            };
            viewModel.SelectedScopes = new List<string>();

            // Tags follow the same pattern: all non-deleted tags, with the exercise's non-deleted
            // tags checked.
            var tags = _repository.GetAll<Tag>(x => x.DelFlg == false).ToList();
            var itemTags = item.Tags.Where(x => !x.DelFlg);
            viewModel.Tags = new CheckboxListViewModel
            {
                ListOfItems = tags.Select(x => new SelectListItem
                {
                    Text = x.Name,
                    Value = x.TagID.ToString(),
                    Selected = itemTags != null && itemTags.Contains(x)
                }),
                Name = "SelectedTags",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Tagi"
            };
            viewModel.SelectedTags = new List<string>();

            // Only techniques linked to at least one of the exercise's methods are offered.
            var allTechnics = _repository.GetAll<Technics>(x => x.DelFlg == false).ToList();
            var methodTechnics = new List<Technics>();
            foreach (var technics in allTechnics)
            {
                // item.Methods is used unfiltered here, so a linked method counts even when its
                // DelFlg is set.
                foreach (var m in item.Methods)
                {
                    if (technics.Methods.Contains(m))
                    {
                        methodTechnics.Add(technics);
                        // The break stops after the first shared method, so each technique is
                        // added once. For example, a technique tied to methods A and B on an
                        // exercise that has both is added once, on A.
                        break;
                    }
                }
            }
            // A saved technique that no longer matches any of the exercise's methods is absent
            // from methodTechnics, so it is not shown even though it is still linked.
            var itemTechnics = item.Technics.Where(x => !x.DelFlg);
            viewModel.Technics = new CheckBoxListWithDescriptionViewModel
            {
                ListOfItems = methodTechnics.Select(x => new SelectItemWithDescription
                {
                    Description = x.Description,
                    Checkbox = new SelectListItem
                    {
                        Text = x.Name,
                        Value = x.TechnicID.ToString(),
                        Selected = itemTechnics != null && itemTechnics.Contains(x)
                    }
                }),
                Name = "SelectedTechnics",
                AccordionID = "TechnicsAccordion",
                Header = "Techniki"
            };
            viewModel.SelectedTechnics = new List<string>();
            // Every non-deleted achievement becomes a row, whether or not the exercise links it.
            var achievementsGWK = _repository.GetAll<AchievementGWK>(x => x.DelFlg == false).ToList();
            // Links whose achievement is flagged deleted are dropped. ToList fixes the set once
            // for the lookups in the loop.
            var itemAchievements =
                item.ExercisesToAchievementsGWK.Where(x => !x.AchievementsGWK.DelFlg).ToList();
            var newEtA = new CheckboxListExerciseToAchievementGWKViewModel();
            var achievementRows = new List<ExerciseToAchievementGWKViewModel>();
            var additionalAchievementRows = new List<ExerciseToAchievementGWKViewModel>();
            foreach (var x in achievementsGWK)
            {
                // Each achievement becomes one row, checked with its percent and link id when the
                // exercise is linked to it.
                var achievementRow = new ExerciseToAchievementGWKViewModel();
                // Match on GwkID. If several links share one GwkID, only the first one's percent
                // and id reach the row.
                var link = itemAchievements.FirstOrDefault(e => e.GwkID == x.GwkID);

                bool selected = link != null;
                // Percent and ID are strings, so an unlinked row carries empty strings instead of
                // zero values.
                var percent = link != null ? link.Percent.ToString() : string.Empty;
                var id = link != null ? link.ID.ToString() : string.Empty;

                achievementRow.Checkbox = new SelectListItem()
                {

                    Text = x.Name,
                    Value = x.GwkID.ToString(),
                    Selected = selected,
                };
                achievementRow.Percent = percent;
                achievementRow.ID = id;
                // IsAdditional decides which of the two accordions the row appears in. A row never
                // goes into both.
                if (x.IsAdditional)
                {
                    additionalAchievementRows.Add(achievementRow);
                }
                else
                {
                    achievementRows.Add(achievementRow);
                }
            }
            // Only core achievements go into AchievementGWKs. The additional ones get their own
            // model below, with its own binding name.
            newEtA.ListOfEtAItems = achievementRows;
            newEtA.Name = "SelectedAchievementGWKs";
            newEtA.AccordionID = Guid.NewGuid().ToString();
            newEtA.Header = "Osiągnięcia GWK";
            viewModel.AchievementGWKs = newEtA;
            viewModel.SelectedAchievementGWKs = new List<ExerciseToAchievementGWKViewModel>();

            var additionals = new CheckboxListExerciseToAchievementGWKViewModel();
            additionals.Header = "Osiągnięcia nieujęte w podstawie programowej GwK";
            additionals.Name = "SelectedAditionalAchievementGWKs";
            additionals.AccordionID = Guid.NewGuid().ToString();
            additionals.ListOfEtAItems = additionalAchievementRows;
            viewModel.AditionalAchievementGWKs = additionals;
            viewModel.SelectedAditionalAchievementGWKs = new List<ExerciseToAchievementGWKViewModel>();
            // Every stored file is listed, with no DelFlg filter, and IsTemporary is false because
            // these files already belong to the exercise. ToList reads the collection now, and the
            // projection runs when Files is enumerated.
            var uploadFiles = item.UploadFiles.ToList().Select(x => new UploadFileViewModel()
            {
                ExerciseID = item.ExercisesID.ToString(),
                FileID = x.FileID.ToString(),
                IsTemporary = false,
                Name = x.Name,
                Url = x.Url
            });

          
            viewModel.UploadFiles = new UploadElementViewModel()
            {
                Files = uploadFiles ?? new List<UploadFileViewModel>(),
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Załączniki"
            };

            // Guid.Empty marks an exercise that has not been saved, so it gets blank fields
            // instead of whatever the entity holds.
            viewModel.Name = item.ExercisesID != Guid.Empty ? item.Name : string.Empty;
            viewModel.Code = item.ExercisesID != Guid.Empty ? item.Code : string.Empty;
            // A saved exercise with a null or empty Goals shows the placeholder "Nie dotyczy",
            // while a new exercise shows an empty string. The same two-level choice applies to the
            // other free-text fields below.
            viewModel.Goals = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.Goals) ? "Nie dotyczy" : item.Goals : string.Empty;
            viewModel.Description = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.Description) ? "Nie dotyczy" : item.Description : string.Empty;
            // The result is NumberOfRepetitions for a saved exercise with a value, and 1
            // otherwise. For example, a saved exercise with 3 gives 3, a saved one with null gives
            // 1, and a new one gives 1.
            viewModel.HowManyRepeat = item.ExercisesID != Guid.Empty ? item.NumberOfRepetitions.HasValue ? item.NumberOfRepetitions.Value : 1 : 1;
            // True only for a saved exercise whose IsRepeated has the value true. A null
            // IsRepeated counts as false.
            viewModel.IsRepeated = item.ExercisesID != Guid.Empty && (item.IsRepeated.HasValue && item.IsRepeated.Value);
            viewModel.OptionalAchiwments = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.OptionalAchiwments) ? "Nie dotyczy" : item.OptionalAchiwments : string.Empty;
            viewModel.Options = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.Options) ? "Nie dotyczy" : item.Options : string.Empty;
            viewModel.Details = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.Details) ? "Nie dotyczy" : item.Details : string.Empty;
            viewModel.Materials = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.Materials) ? "Nie dotyczy" : item.Materials : string.Empty;
            viewModel.Continuation = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.Continuation) ? "Nie dotyczy" : item.Continuation : string.Empty;
            viewModel.ProblemsAndSolutions = item.ExercisesID != Guid.Empty ? string.IsNullOrEmpty(item.ProblemsAndSolutions) ? "Nie dotyczy" : item.ProblemsAndSolutions : string.Empty;

            // A new exercise always starts with Moderntechnology unchecked.
            viewModel.Moderntechnology = item.ExercisesID != Guid.Empty && item.Moderntechnology;

            // For a saved exercise, the control level whose ID equals item.ControlLevelID is
            // marked selected. ItemGuid is its string form, and a null nullable Guid gives an
            // empty string. A new exercise gets the same choices with none selected and an empty
            // ItemGuid.
            viewModel.SelectedControlLevel = item.ExercisesID != Guid.Empty ? new SelectOneViewModel()
            {
                Items = _repository.GetAll<ControlLevel>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem()
                {
                    Text = x.Name,
                    Value = x.ControlLevelID.ToString(),
                    Selected = item.ControlLevelID.HasValue && item.ControlLevelID.Value == x.ControlLevelID,
                }),

                ItemGuid = item.ControlLevelID.ToString()
            } : new SelectOneViewModel()
            {
                Items = _repository.GetAll<ControlLevel>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem()
                {
                    Text = x.Name,
                    Value = x.ControlLevelID.ToString(),
                }),

                ItemGuid = ""
            };

            // The primary scope is a single choice built from the same non-deleted Scope rows as
            // the Scopes checkbox list, but selected by item.ScopeID instead of by the exercise's
            // scope links.
            viewModel.PrimaryScope = item.ExercisesID != Guid.Empty ? new SelectOneViewModel()
            {
                Items =
                    _repository.GetAll<Scope>(x => x.DelFlg == false)
                        .ToList()
                        .Select(x => new SelectListItem()
                        {
                            Text = x.Name,
                            Value = x.ScopeID.ToString(),
                            Selected = item.ScopeID.HasValue && item.ScopeID.Value == x.ScopeID,
                        }),

                ItemGuid = item.ScopeID.ToString()
            } : new SelectOneViewModel()
            {
                Items =
                    _repository.GetAll<Scope>(x => x.DelFlg == false)
                        .ToList()
                        .Select(x => new SelectListItem() {Text = x.Name, Value = x.ScopeID.ToString()}),
                ItemGuid = ""
            };
            // A new exercise starts with a zero estimated time. A saved one keeps its stored
            // value.
            viewModel.EstimatedTime = item.ExercisesID != Guid.Empty ? item.EstimatedTime : TimeSpan.Zero;

            // The returned model is complete for rendering. No values from the request are merged
            // into it here.
            return viewModel;
        }
    }
}

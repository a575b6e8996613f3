/*
 * Shows one exercise as a read-only details view and creates new exercises. DetaisJson loads an
 * exercise from _repository and turns each related collection that is not soft-deleted into a
 * pre-checked checkbox list. It splits the achievement links into regular and additional, wraps
 * the stored files, and renders "_Details". The GET Create builds a blank form through
 * UpdateVieModel. The POST Create copies the posted fields into a new Exercise, resolves each
 * selected ID through _repository.First, attaches achievement links with parsed percentages and
 * moved upload files, then calls Create and SaveChanges in that order before redirecting.
 * DetaisJson and the GET Create both add the teacher menu when getTeacher returns a teacher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.DataModels;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using LinqKit;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{

    public partial class ManagerController : ZendaLio.Web.PdfGenerator.PdfViewController
    {
        /// <summary>
        /// Renders the "_Details" view (not a JSON result) for the exercise whose ExercisesID
        /// equals id. Every list it builds holds only items already attached to that exercise, so
        /// each checkbox is marked Selected.
        /// </summary>
        public ViewResult DetaisJson(Guid id)
        {
            // getTeacher can return null, for example for a user who is not a teacher. In that
            // case no TeacherMenu entry is put into ViewData.
            var teacher = getTeacher();            
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = School.Controllers.TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            // Everything below reads navigation collections of this one exercise, so this is the
            // only explicit repository lookup in the action.
            var exercise = _repository.First<Exercise>(x => x.ExercisesID == id);

            var exerciseViewModel = new ExerciseViewModel();
            exerciseViewModel.ExerciseModel = exercise;
            exerciseViewModel.ID = exercise.ExercisesID;

            #region SelectedClasses

            // Classes whose DelFlg is true are left out. The Select below is deferred, so the list
            // is built when the view enumerates ListOfItems. Name "SelectedClasses" matches the
            // SelectedClasses property that the POST Create reads.
            var classList = exercise.Classes.Where(x => x.DelFlg == false);
            // A new Guid for AccordionID gives each accordion its own id on every render, so the
            // sections on one page never share an id.
            exerciseViewModel.Classes = new CheckboxListViewModel()
            {
                ListOfItems = classList.Select(x => new SelectListItem() { Text = x.Name, Value = x.ClassID.ToString(), Selected = true }),
                Name = "SelectedClasses",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Klasy",
            };

            #endregion

            #region IntelligenceTypes

            // Same pattern as the classes, for intelligence types. The field name matches the
            // SelectedIntelligenceTypes property that Create reads.
            var intelligenceTypesList = exercise.IntelligenceTypes.Where(x => x.DelFlg == false);
            exerciseViewModel.IntelligenceTypes = new CheckboxListViewModel()
            {
                ListOfItems = intelligenceTypesList.Select(x => new SelectListItem() { Text = x.Name, Value = x.IntelligenceTypeID.ToString(), Selected = true }),
                Name = "SelectedIntelligenceTypes",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Aktywizowane typy inteligencji",
            };

            #endregion

            #region SelectedPaths

            // Paths without the DelFlg mark become checked items named "SelectedPaths".
            var pathsList = exercise.Paths.Where(x => x.DelFlg == false);
            exerciseViewModel.Paths = new CheckboxListViewModel()
            {
                ListOfItems = pathsList.Select(x => new SelectListItem() { Text = x.Name, Value = x.PathID.ToString(), Selected = true }),
                Name = "SelectedPaths",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Ścieżki",
            };

            #endregion

            #region SelectedMethods

            // Methods without the DelFlg mark become checked items named "SelectedMethods".
            var methodsList = exercise.Methods.Where(x => x.DelFlg == false);
            exerciseViewModel.Methods = new CheckboxListViewModel()
            {
                ListOfItems = methodsList.Select(x => new SelectListItem() { Text = x.Name, Value = x.MethodID.ToString(), Selected = true }),
                Name = "SelectedMethods",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Metody",
            };

            #endregion

            #region SelectedTechnics

            // Technics without the DelFlg mark become checked items named "SelectedTechnics".
            var technicsList = exercise.Technics.Where(x=> x.DelFlg == false);
            exerciseViewModel.Technics = new CheckboxListViewModel()
            {
                ListOfItems = technicsList.Select(x => new SelectListItem() { Text = x.Name, Value = x.TechnicID.ToString(), Selected = true }),
                Name = "SelectedTechnics",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Techniki",
            };

            #endregion

            #region SelectedMods

            // The navigation collection is Modes, but the view model property and field name use
            // "Mods", which matches the SelectedMods property that Create reads.
            var modsList = exercise.Modes.Where(x=> x.DelFlg == false);
            exerciseViewModel.Mods = new CheckboxListViewModel()
            {
                ListOfItems = modsList.Select(x => new SelectListItem() { Text = x.Name, Value = x.ModeID.ToString(), Selected = true }),
                Name = "SelectedMods",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Tryby pracy",
            };

            #endregion

            #region SelectedScopes

            // The many-to-many collection here is Scope. This is separate from the single primary
            // ScopeID that Create sets from PrimaryScope.
            var scopesList = exercise.Scope.Where(x => x.DelFlg == false);
            exerciseViewModel.Scopes = new CheckboxListViewModel()
            {
                ListOfItems = scopesList.Select(x => new SelectListItem() { Text = x.Name, Value = x.ScopeID.ToString(), Selected = true }),
                Name = "SelectedScopes",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Zakresy przedmiotowe",
            };

            #endregion

            #region SelectedTags

            // Tags without the DelFlg mark become checked items named "SelectedTags".
            var tagsList = exercise.Tags.Where(x => x.DelFlg == false);
            exerciseViewModel.Tags = new CheckboxListViewModel()
            {
                ListOfItems = tagsList.Select(x => new SelectListItem() { Text = x.Name, Value = x.TagID.ToString(), Selected = true }),
                Name = "SelectedTags",
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Tagi",
            };

            #endregion

            #region SelectedAchievementGWK

            // Each link row is sorted by the IsAdditional flag of its achievement, and links to
            // deleted achievements are dropped. Example: three links, one to a deleted achievement
            // and one to an additional achievement, give one item in each list. ToList loads both
            // lists now.
            var achievementGWKList = exercise.ExercisesToAchievementsGWK.Where(x => x.AchievementsGWK.DelFlg == false && x.AchievementsGWK.IsAdditional == false).ToList();
            var aditionalachievementGWKList = exercise.ExercisesToAchievementsGWK.Where(x => x.AchievementsGWK.DelFlg == false && x.AchievementsGWK.IsAdditional == true).ToList();

            var etaViewModelList = new CheckboxListExerciseToAchievementGWKViewModel();
            var etaItemList = new List<ExerciseToAchievementGWKViewModel>();
            foreach (var item in achievementGWKList)
            {                
                var etaItem = new ExerciseToAchievementGWKViewModel();
                // The checkbox value is the achievement's GwkID, and ID carries the link row's own
                // ID. Percent is turned into a string for the text box next to the checkbox.
                etaItem.Checkbox = new SelectListItem() { Text = item.AchievementsGWK.Name, Value = item.GwkID.ToString(), Selected = true };
                etaItem.Percent = item.Percent.ToString();
                etaItem.ID = item.ID.ToString();

                etaItemList.Add(etaItem);

            }

            etaViewModelList.ListOfEtAItems = etaItemList;
            etaViewModelList.Name = "SelectedAchievementGWKs";
            etaViewModelList.AccordionID = Guid.NewGuid().ToString();
            etaViewModelList.Header = "Osiągnięcia GWK";
            exerciseViewModel.AchievementGWKs = etaViewModelList;

            // Fresh instances are required here. Reusing the objects already assigned to
            // AchievementGWKs would overwrite the regular list with the additional one.
            etaViewModelList = new CheckboxListExerciseToAchievementGWKViewModel();
            etaItemList = new List<ExerciseToAchievementGWKViewModel>();

            foreach (var item in aditionalachievementGWKList)
            {
                var etaItem = new ExerciseToAchievementGWKViewModel();
                etaItem.Checkbox = new SelectListItem() { Text = item.AchievementsGWK.Name, Value = item.GwkID.ToString(), Selected = true };
                etaItem.Percent = item.Percent.ToString();
                etaItem.ID = item.ID.ToString();

                etaItemList.Add(etaItem);

            }

            etaViewModelList.ListOfEtAItems = etaItemList;
            // "SelectedAditionalAchievementGWKs" is the field name for the second list. The POST
            // Create reads this data from the AditionalAchievementGWKs property.
            etaViewModelList.Name = "SelectedAditionalAchievementGWKs";
            etaViewModelList.AccordionID = Guid.NewGuid().ToString();
            etaViewModelList.Header = "Dodatkowe Osiągnięcia GWK";
            exerciseViewModel.AditionalAchievementGWKs = etaViewModelList;

            #endregion

            #region UploadFiles
            // Files are not filtered by any delete flag. IsTemporary is false because these files
            // are already attached to the exercise. ToList loads the collection before the
            // deferred Select maps it.
            var filesList = exercise.UploadFiles.ToList().Select(x => new UploadFileViewModel()
            {
                ExerciseID = exercise.ExercisesID.ToString(),
                FileID = x.FileID.ToString(),
                IsTemporary = false,
                Name = x.Name,
                Url = x.Url
            });
            exerciseViewModel.UploadFiles = new UploadElementViewModel()
            {
                Files = filesList,
                AccordionID = Guid.NewGuid().ToString(),
                Header = "Pliki"
            };
            #endregion

            #region Dates

            // Membership.GetUser is called with the stored provider user key to show the creator's
            // user name.
            ViewBag.UserNameCreate = Membership.GetUser(exercise.CreatedBy).UserName;
            // UpdatedBy is nullable. An exercise that was never updated shows an empty string
            // instead of calling GetUser.
            ViewBag.UserNameUpdate = exercise.UpdatedBy.HasValue ? Membership.GetUser(exercise.UpdatedBy).UserName : String.Empty;
            // IsAjaxRequest checks the X-Requested-With header. PartialView records whether the
            // details were requested by script or by a normal page load.
            if (Request.IsAjaxRequest())
            {
                exerciseViewModel.PartialView = true;
            }
            else
            {
                exerciseViewModel.PartialView = false;
            }
            // The view name is given explicitly, so this action renders "_Details" and not a view
            // named after the action.
            return View("_Details", exerciseViewModel);

            #endregion
        }

        //
        // GET: /Exercises/Manager/Create

        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult Create()
        {
            // Same teacher-menu setup as in DetaisJson.
            var teacher = getTeacher();
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = School.Controllers.TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            // A new Exercise has no selections, so UpdateVieModel starts the form with nothing
            // checked.
            var exerciseViewModel = UpdateVieModel(new Exercise());


            return View(exerciseViewModel);
        }

        //
        // POST: /Exercises/Manager/Create

        [Authorize(Roles = "Admins,Teachers")]
        [HttpPost]
        public ActionResult Create(ExerciseCoEViewModel model, bool? isBackButton)
        {
            // When validation fails, the code skips everything down to the final return, and
            // nothing is saved.
            if (ModelState.IsValid)
            {
                var toCreate = new Exercise();
                toCreate.Name = model.Name;
                toCreate.Code = model.Code;
                toCreate.Goals = model.Goals;
                toCreate.Description = model.Description;
                toCreate.OptionalAchiwments = model.OptionalAchiwments;
                toCreate.Options = model.Options;
                toCreate.Details = model.Details;
                toCreate.Materials = model.Materials;
                toCreate.Continuation = model.Continuation;
                toCreate.ProblemsAndSolutions = model.ProblemsAndSolutions;
                // NumberOfRepetitions defaults to 1 and takes HowManyRepeat only when IsRepeated
                // is set. Example: IsRepeated false with HowManyRepeat 5 stores 1; IsRepeated true
                // stores 5.
                toCreate.NumberOfRepetitions = 1;
                toCreate.Moderntechnology = model.Moderntechnology;
                toCreate.IsRepeated = model.IsRepeated;
                if (model.IsRepeated)
                {
                    toCreate.NumberOfRepetitions = model.HowManyRepeat;
                }
                #region Select
                // An empty or null ItemGuid leaves ControlLevelID unset. A non-empty string that
                // is not a Guid makes Guid.Parse throw a FormatException.
                if (!String.IsNullOrEmpty(model.SelectedControlLevel.ItemGuid))
                {
                    toCreate.ControlLevelID = Guid.Parse(model.SelectedControlLevel.ItemGuid);
                }
                // The primary ScopeID follows the same empty check as the control level.
                if (!String.IsNullOrEmpty(model.PrimaryScope.ItemGuid))
                {
                    toCreate.ScopeID = Guid.Parse(model.PrimaryScope.ItemGuid);
                }

                #endregion
                toCreate.EstimatedTime = model.EstimatedTime;
                // The key is created here, before the checkbox sections run, because the
                // achievement link rows below copy it into their ExercisesID.
                toCreate.ExercisesID = Guid.NewGuid();
                toCreate.CreateDate = DateTime.Now;
                // The Authorize attribute requires a signed-in Admins or Teachers user, so
                // GetUser() refers to that user. Its ProviderUserKey is cast to Guid.
                toCreate.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                #region Select Checkboxes

                #region SelectedClasses

                // The list is null when no class box was posted, because unchecked checkboxes send
                // no value. Each posted string must parse as a Guid, and each matching class is
                // looked up and added to the navigation collection.
                if (model.SelectedClasses != null)
                {
                    foreach (var item in model.SelectedClasses)
                    {
                        var classID = Guid.Parse(item);
                        var oClass = _repository.First<SchoolClass>(x => x.ClassID == classID);
                        toCreate.Classes.Add(oClass);

                    }
                }
                #endregion
                #region SelectedScopes

                // Scopes are resolved the same way as classes and added to the many-to-many Scope
                // collection.
                if (model.SelectedScopes != null)
                {
                    foreach (var item in model.SelectedScopes)
                    {
                        var scopeID = Guid.Parse(item);
                        var oScopes = _repository.First<Scope>(x => x.ScopeID == scopeID);
                        toCreate.Scope.Add(oScopes);

                    }
                }
                #endregion

                #region SelectedIntelligenceTypes

                if (model.SelectedIntelligenceTypes != null)
                {
                    foreach (var item in model.SelectedIntelligenceTypes)
                    {
                        var intelligenceTypesID = Guid.Parse(item);
                        var oIntelligenceTypes = _repository.First<IntelligenceType>(x => x.IntelligenceTypeID == intelligenceTypesID);
                        toCreate.IntelligenceTypes.Add(oIntelligenceTypes);
                    }
                }

                #endregion

                #region AchievementGWK

                // Only items whose checkbox is Selected become link rows. The percent stays 0 when
                // the text is empty or not an integer, because TryParse writes 0 on failure.
                // Example: "40" gives 40 and "abc" gives 0.
                if (model.AchievementGWKs != null)
                {
                    foreach (var item in model.AchievementGWKs.ListOfEtAItems)
                    {
                        if (item.Checkbox.Selected)
                        {
                            var ejectedGWKID = Guid.Parse(item.Checkbox.Value);
                            var persentIntValue = 0;
                            if (!String.IsNullOrEmpty(item.Percent))
                            {
                                Int32.TryParse(item.Percent, out persentIntValue);
                            }
                            toCreate.ExercisesToAchievementsGWK.Add(
                                new ExercisesToAchievementsGWK()
                                {
                                    ID = Guid.NewGuid(),
                                    ExercisesID = toCreate.ExercisesID,
                                    GwkID = ejectedGWKID,
                                    Percent = persentIntValue
                                });
                        }
                    }
                }

                // Additional achievements go into the same ExercisesToAchievementsGWK collection.
                // DetaisJson tells the two kinds apart by the achievement's IsAdditional flag, not
                // by anything stored on the link.
                if (model.AditionalAchievementGWKs != null)
                {
                    foreach (var item in model.AditionalAchievementGWKs.ListOfEtAItems)
                    {
                        if (item.Checkbox.Selected)
                        {
                            var ejectedGWKID = Guid.Parse(item.Checkbox.Value);
                            var persentIntValue = 0;
                            if (!String.IsNullOrEmpty(item.Percent))
                            {
                                Int32.TryParse(item.Percent, out persentIntValue);
                            }
                            toCreate.ExercisesToAchievementsGWK.Add(
                                new ExercisesToAchievementsGWK()
                                {
                                    ID = Guid.NewGuid(),
                                    ExercisesID = toCreate.ExercisesID,
                                    GwkID = ejectedGWKID,
                                    Percent = persentIntValue
                                });
                        }
                    }
                }

                #endregion

                // Modes, paths, methods, tags and technics below all follow the same null check,
                // Guid.Parse and First lookup as the classes.
                if (model.SelectedMods != null)
                {
                    foreach (var item in model.SelectedMods)
                    {
                        var modsID = Guid.Parse(item);
                        var Mods = _repository.First<Mode>(x => x.ModeID == modsID);
                        toCreate.Modes.Add(Mods);

                    }
                }

                if (model.SelectedPaths != null)
                {
                    foreach (var item in model.SelectedPaths)
                    {
                        var pathID = Guid.Parse(item);
                        var path = _repository.First<Path>(x => x.PathID == pathID);
                        toCreate.Paths.Add(path);

                    }
                }

                if (model.SelectedMethods != null)
                {
                    foreach (var item in model.SelectedMethods)
                    {
                        var methodID = Guid.Parse(item);
                        var method = _repository.First<Method>(x => x.MethodID == methodID);
                        toCreate.Methods.Add(method);

                    }
                }

                if (model.SelectedTags != null)
                {
                    foreach (var item in model.SelectedTags)
                    {
                        var tagID = Guid.Parse(item);
                        var oTag = _repository.First<Tag>(x => x.TagID == tagID);
                        toCreate.Tags.Add(oTag);

                    }
                }

                if (model.SelectedTechnics != null)
                {
                    foreach (var item in model.SelectedTechnics)
                    {
                        var technicID = Guid.Parse(item);
                        var technic = _repository.First<Technics>(x => x.TechnicID == technicID);
                        toCreate.Technics.Add(technic);
                    }
                }
                #endregion

                #region UploadFiles
                // Each posted file gets a new FileID and is passed to FileManager.MoveFile. The
                // entity added to the exercise is the one the repository returns for the moved
                // file's FileID, not the local uploadFile object.
                if (model.UploadFiles != null)
                {
                    foreach (var item in model.UploadFiles.Files)
                    {
                        var uploadFile = new UploadFile();
                        uploadFile.FileID = Guid.NewGuid();
                        uploadFile.Name = item.Name;
                        uploadFile.Type = item.Type;
                        uploadFile.Url = item.Url;
                        uploadFile.CreateDate = DateTime.Now;
                        uploadFile.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                        var movedFile = Helpers.UploadFiles.FileManager.MoveFile(uploadFile);
                        toCreate.UploadFiles.Add(_repository.First<UploadFile>(x => x.FileID == movedFile.FileID));

                    }
                }

                #endregion


                // Create registers the new exercise with the repository, and SaveChanges persists
                // it together with its links and attachments. Nothing is written before this call.
                _repository.Create(toCreate);
                _repository.SaveChanges();

                // TempData keeps the message across the redirect that follows.
                TempData["Message"] = "Zadanie zostało pomyślnie zapisane";
                // A back-button submit returns to Index. A null or false value opens Edit for the
                // exercise just created.
                if (isBackButton.HasValue && isBackButton.Value)
                {
                    return RedirectToAction("Index");
                }
                return RedirectToAction("Edit", new { id = toCreate.ExercisesID });
            }

            // The form is rebuilt from a new empty Exercise, not from the posted model.
            return View(UpdateVieModel(new Exercise()));
        }
    }
}

/*
 * Handles the posted edit form of an exercise. It loads the stored exercise and, when the form
 * validates, brings each of eight many-to-many lists (classes, scopes, intelligence types, paths,
 * methods, modes, tags, technics) into line with the posted selections. It then reconciles the
 * achievement links and their percentages, the attached upload files and the plain fields, and
 * saves. Each of the eight lists follows one pattern: compare the string ids of all non-deleted
 * candidates with the ids currently linked, collect additions and removals, then apply both.
 * Achievement links and files are matched by the id of the link or file row, and rows dropped from
 * the form are passed to the repository's Delete rather than only detached. After saving, a
 * message goes into TempData and the user is redirected to the list or back to the edit page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq.Expressions;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Helpers.UploadFiles;
using ZendaLio.Web.Hopscotch.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.PdfGenerator;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
		/// <summary>
		/// Only users in the Admins or Teachers role may post here. isBackButton chooses where to
		/// redirect after a successful save, and a null value behaves like false.
		/// </summary>
		[Authorize(Roles = "Admins,Teachers")]
        [HttpPost]
        public ActionResult Edit(ExerciseCoEViewModel model, bool? isBackButton)
        {
            // The exercise is loaded before the validity check because the invalid branch also
            // needs it to rebuild the view.
            var exercise = _repository.First<Exercise>(x => x.ExercisesID == model.ID);
            if (ModelState.IsValid)
            {
                // Candidates are the string forms of every class whose DelFlg is false. ToList
                // runs the query once, and the Select then projects over that materialized list.
                var classAll = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => x.ClassID.ToString());
                // A ToList snapshot of the class ids linked now, so later removals from
                // exercise.Classes do not alter it. Soft-deleted classes are in neither this list
                // nor the candidates, so their links are never touched by this step.
                var classSelected = exercise.Classes.Where(x => x.DelFlg == false).Select(x => x.ClassID.ToString()).ToList();
                // ClassAdd and ClassDel collect the ids to change, so no link is altered while the
                // diff is still being computed.
                var ClassAdd = new List<string>();
                var ClassDel = new List<string>();

                // Example: candidates {A, B, C}, linked {A, B} and posted {B, C} give ClassAdd {C}
                // and ClassDel {A}. B is both selected and linked, so it needs no change.
                foreach (var item in classAll)
                {
                    // A null selection means no class was posted, and that is treated as clearing
                    // every class link.
                    if (model.SelectedClasses != null)
                    {
                        // A candidate that was posted but is not yet linked is queued for adding.
                        // The match is an exact string comparison between the posted value and the
                        // Guid's string form.
                        if (model.SelectedClasses.FirstOrDefault(x => x == item) != null && !classSelected.Contains(item))
                        {
                            ClassAdd.Add(item);
                        }
                        else if (model.SelectedClasses.FirstOrDefault(x => x == item) == null && classSelected.Contains(item))
                        {
                            // A candidate that is linked but absent from the posted selection is
                            // queued for removal.
                            ClassDel.Add(item);
                        }
                    }
                    else
                    {
                        var classId = new Guid();
                        // Iterates the string snapshot rather than exercise.Classes, so removing
                        // from the collection does not change what is being enumerated.
                        foreach (var g in classSelected)
                        {
                            classId = Guid.Parse(g);
                            exercise.Classes.Remove(_repository.First<SchoolClass>(x => x.ClassID == classId));
                        }
                    }
                }

                // Additions and removals run only after the diff loop, so every comparison above
                // saw the links as they stood when the request began.
                if (ClassAdd.Count > 0)
                {
                    var classId = new Guid();

                    foreach (var item in ClassAdd)
                    {
                        classId = Guid.Parse(item);

                        // Each queued id is parsed back to a Guid, and the class loaded from the
                        // repository is added to the exercise's collection.
                        exercise.Classes.Add(_repository.First<SchoolClass>(x => x.ClassID == classId));
                    }
                }
                if (ClassDel.Count > 0)
                {
                    var classId = new Guid();

                    foreach (var item in ClassDel)
                    {
                        classId = Guid.Parse(item);

                        // The class loaded by the parsed id is removed from the exercise's
                        // collection.
                        exercise.Classes.Remove(_repository.First<SchoolClass>(x => x.ClassID == classId));
                    }
                }



                // Scopes go through the same diff as classes. This collection is separate from
                // exercise.ScopeID, which is set from PrimaryScope near the end of the method.
                var scopeAll = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList().Select(x => x.ScopeID.ToString());
                // Snapshot of linked, non-deleted scope ids. Removals below cannot change it.
                var scopeSelected = exercise.Scope.Where(x => x.DelFlg == false).Select(x => x.ScopeID.ToString()).ToList();
                var scopeAdd = new List<string>();
                var scopeDel = new List<string>();

                foreach (var item in scopeAll)
                {
                    // A null SelectedScopes clears every scope link.
                    if (model.SelectedScopes != null)
                    {
                        if (model.SelectedScopes.FirstOrDefault(x => x == item) != null && !scopeSelected.Contains(item))
                        {
                            scopeAdd.Add(item);
                        }
                        else if (model.SelectedScopes.FirstOrDefault(x => x == item) == null && scopeSelected.Contains(item))
                        {
                            scopeDel.Add(item);
                        }
                    }
                    else
                    {
                        var scopeId = new Guid();
                        // Removes each linked scope found in the snapshot.
                        foreach (var g in scopeSelected)
                        {
                            scopeId = Guid.Parse(g);
                            exercise.Scope.Remove(_repository.First<Scope>(x => x.ScopeID == scopeId));
                        }
                    }

                }

                // Applied after the diff loop, so the comparisons used the original links.
                if (scopeAdd.Count > 0)
                {
                    var scopeId = new Guid();

                    foreach (var item in scopeAdd)
                    {
                        scopeId = Guid.Parse(item);

                        exercise.Scope.Add(_repository.First<Scope>(x => x.ScopeID == scopeId));
                    }
                }
                if (scopeDel.Count > 0)
                {
                    var scopeId = new Guid();

                    foreach (var item in scopeDel)
                    {
                        scopeId = Guid.Parse(item);

                        exercise.Scope.Remove(_repository.First<Scope>(x => x.ScopeID == scopeId));
                    }
                }


                // Intelligence types use the same diff: non-deleted candidates, a snapshot of the
                // current links, then add and remove lists.
                var intelligenceTypeAll = _repository.GetAll<IntelligenceType>(x => x.DelFlg == false).ToList().Select(x => x.IntelligenceTypeID.ToString());
                var intelligenceTypeSelected = exercise.IntelligenceTypes.Where(x => x.DelFlg == false).Select(x => x.IntelligenceTypeID.ToString()).ToList();
                var intelligenceTypeAdd = new List<string>();
                var intelligenceTypeDel = new List<string>();

                foreach (var item in intelligenceTypeAll)
                {
                    // A null SelectedIntelligenceTypes removes every linked intelligence type.
                    if (model.SelectedIntelligenceTypes != null)
                    {
                        // Posted and not linked means add. Linked and not posted means remove.
                        // Otherwise nothing changes.
                        if (model.SelectedIntelligenceTypes.FirstOrDefault(x => x == item) != null && !intelligenceTypeSelected.Contains(item))
                        {
                            intelligenceTypeAdd.Add(item);
                        }
                        else if (model.SelectedIntelligenceTypes.FirstOrDefault(x => x == item) == null && intelligenceTypeSelected.Contains(item))
                        {
                            intelligenceTypeDel.Add(item);
                        }
                    }
                    else
                    {
                        var intelligenceTypeId = new Guid();
                        foreach (var g in intelligenceTypeSelected)
                        {
                            intelligenceTypeId = Guid.Parse(g);
                            exercise.IntelligenceTypes.Remove(_repository.First<IntelligenceType>(x => x.IntelligenceTypeID == intelligenceTypeId));
                        }
                    }
                }

                // Applies the queued additions, then the removals.
                if (intelligenceTypeAdd.Count > 0)
                {
                    var intelligenceTypeId = new Guid();

                    foreach (var item in intelligenceTypeAdd)
                    {
                        intelligenceTypeId = Guid.Parse(item);

                        exercise.IntelligenceTypes.Add(_repository.First<IntelligenceType>(x => x.IntelligenceTypeID == intelligenceTypeId));
                    }
                }
                if (intelligenceTypeDel.Count > 0)
                {
                    var intelligenceTypeId = new Guid();

                    foreach (var item in intelligenceTypeDel)
                    {
                        intelligenceTypeId = Guid.Parse(item);

                        exercise.IntelligenceTypes.Remove(_repository.First<IntelligenceType>(x => x.IntelligenceTypeID == intelligenceTypeId));
                    }
                }


                // Paths follow the same diff pattern, keyed by the string form of PathID.
                var pathAll = _repository.GetAll<Path>(x => x.DelFlg == false).ToList().Select(x => x.PathID.ToString());
                var pathSelected = exercise.Paths.Where(x => x.DelFlg == false).Select(x => x.PathID.ToString()).ToList();
                var pathAdd = new List<string>();
                var pathDel = new List<string>();

                foreach (var item in pathAll)
                {
                    // A null SelectedPaths clears all path links.
                    if (model.SelectedPaths != null)
                    {
                        if (model.SelectedPaths.FirstOrDefault(x => x == item) != null && !pathSelected.Contains(item))
                        {
                            pathAdd.Add(item);
                        }
                        else if (model.SelectedPaths.FirstOrDefault(x => x == item) == null && pathSelected.Contains(item))
                        {
                            pathDel.Add(item);
                        }
                    }
                    else
                    {
                        var pathId = new Guid();
                        foreach (var g in pathSelected)
                        {
                            pathId = Guid.Parse(g);
                            exercise.Paths.Remove(_repository.First<Path>(x => x.PathID == pathId));
                        }
                    }

                }

                // Adds each queued path loaded from the repository by its parsed id.
                if (pathAdd.Count > 0)
                {
                    var pathId = new Guid();

                    foreach (var item in pathAdd)
                    {
                        pathId = Guid.Parse(item);

                        exercise.Paths.Add(_repository.First<Path>(x => x.PathID == pathId));
                    }
                }
                // Removes each queued path.
                if (pathDel.Count > 0)
                {
                    var pathId = new Guid();

                    foreach (var item in pathDel)
                    {
                        pathId = Guid.Parse(item);

                        exercise.Paths.Remove(_repository.First<Path>(x => x.PathID == pathId));
                    }
                }


                // Methods follow the same diff pattern, keyed by MethodID.
                var methodAll = _repository.GetAll<Method>(x => x.DelFlg == false).ToList().Select(x => x.MethodID.ToString());
                var methodSelected = exercise.Methods.Where(x => x.DelFlg == false).Select(x => x.MethodID.ToString()).ToList();
                var methodAdd = new List<string>();
                var methodDel = new List<string>();

                foreach (var item in methodAll)
                {
                    // A null SelectedMethods clears all method links.
                    if (model.SelectedMethods != null)
                    {
                        if (model.SelectedMethods.FirstOrDefault(x => x == item) != null && !methodSelected.Contains(item))
                        {
                            methodAdd.Add(item);
                        }
                        else if (model.SelectedMethods.FirstOrDefault(x => x == item) == null && methodSelected.Contains(item))
                        {
                            methodDel.Add(item);
                        }
                    }
                    else
                    {
                        var methodId = new Guid();
                        foreach (var g in methodSelected)
                        {
                            methodId = Guid.Parse(g);
                            exercise.Methods.Remove(_repository.First<Method>(x => x.MethodID == methodId));
                        }
                    }

                }

                // Queued method additions are applied first, then removals.
                if (methodAdd.Count > 0)
                {
                    var methodId = new Guid();

                    foreach (var item in methodAdd)
                    {
                        methodId = Guid.Parse(item);

                        exercise.Methods.Add(_repository.First<Method>(x => x.MethodID == methodId));
                    }
                }
                if (methodDel.Count > 0)
                {
                    var methodId = new Guid();

                    foreach (var item in methodDel)
                    {
                        methodId = Guid.Parse(item);

                        exercise.Methods.Remove(_repository.First<Method>(x => x.MethodID == methodId));
                    }
                }

                // Modes follow the same diff pattern. The posted selection arrives in
                // SelectedMods.
                var modAll = _repository.GetAll<Mode>(x => x.DelFlg == false).ToList().Select(x => x.ModeID.ToString());
                var modSelected = exercise.Modes.Where(x => x.DelFlg == false).Select(x => x.ModeID.ToString()).ToList();
                var modAdd = new List<string>();
                var modDel = new List<string>();

                foreach (var item in modAll)
                {
                    // A null SelectedMods clears all mode links.
                    if (model.SelectedMods != null)
                    {
                        if (model.SelectedMods.FirstOrDefault(x => x == item) != null && !modSelected.Contains(item))
                        {
                            modAdd.Add(item);
                        }
                        else if (model.SelectedMods.FirstOrDefault(x => x == item) == null && modSelected.Contains(item))
                        {
                            modDel.Add(item);
                        }
                    }
                    else
                    {
                        var modeId = new Guid();
                        foreach (var g in modSelected)
                        {
                            modeId = Guid.Parse(g);
                            exercise.Modes.Remove(_repository.First<Mode>(x => x.ModeID == modeId));
                        }
                    }

                }

                // Applies the queued mode additions, then the removals.
                if (modAdd.Count > 0)
                {
                    var modeId = new Guid();

                    foreach (var item in modAdd)
                    {
                        modeId = Guid.Parse(item);

                        exercise.Modes.Add(_repository.First<Mode>(x => x.ModeID == modeId));
                    }
                }
                if (modDel.Count > 0)
                {
                    var modeId = new Guid();

                    foreach (var item in modDel)
                    {
                        modeId = Guid.Parse(item);

                        exercise.Modes.Remove(_repository.First<Mode>(x => x.ModeID == modeId));
                    }
                }

                // Tags follow the same diff pattern, keyed by TagID.
                var tagAll = _repository.GetAll<Tag>(x => x.DelFlg == false).ToList().Select(x => x.TagID.ToString());
                var tagSelected = exercise.Tags.Where(x => x.DelFlg == false).Select(x => x.TagID.ToString()).ToList();
                var tagAdd = new List<string>();
                var tagDel = new List<string>();

                foreach (var item in tagAll)
                {
                    // A null SelectedTags clears all tag links.
                    if (model.SelectedTags != null)
                    {
                        if (model.SelectedTags.FirstOrDefault(x => x == item) != null && !tagSelected.Contains(item))
                        {
                            tagAdd.Add(item);
                        }
                        else if (model.SelectedTags.FirstOrDefault(x => x == item) == null && tagSelected.Contains(item))
                        {
                            tagDel.Add(item);
                        }
                    }
                    else
                    {
                        var tagId = new Guid();
                        foreach (var g in tagSelected)
                        {
                            tagId = Guid.Parse(g);
                            exercise.Tags.Remove(_repository.First<Tag>(x => x.TagID == tagId));
                        }
                    }

                }

                // Applies the queued tag additions, then the removals.
                if (tagAdd.Count > 0)
                {
                    var tagId = new Guid();

                    foreach (var item in tagAdd)
                    {
                        tagId = Guid.Parse(item);

                        exercise.Tags.Add(_repository.First<Tag>(x => x.TagID == tagId));
                    }
                }
                if (tagDel.Count > 0)
                {
                    var tagId = new Guid();

                    foreach (var item in tagDel)
                    {
                        tagId = Guid.Parse(item);

                        exercise.Tags.Remove(_repository.First<Tag>(x => x.TagID == tagId));
                    }
                }

                // Technics follow the same diff pattern, keyed by TechnicID.
                var technicAll = _repository.GetAll<Technics>(x => x.DelFlg == false).ToList().Select(x => x.TechnicID.ToString());
                var technicSelected = exercise.Technics.Where(x => x.DelFlg == false).Select(x => x.TechnicID.ToString()).ToList();
                var technicAdd = new List<string>();
                var technicDel = new List<string>();

                foreach (var item in technicAll)
                {
                    // A null SelectedTechnics clears all technic links.
                    if (model.SelectedTechnics != null)
                    {
                        if (model.SelectedTechnics.FirstOrDefault(x => x == item) != null && !technicSelected.Contains(item))
                        {
                            technicAdd.Add(item);
                        }
                        else if (model.SelectedTechnics.FirstOrDefault(x => x == item) == null && technicSelected.Contains(item))
                        {
                            technicDel.Add(item);
                        }
                    }
                    else
                    {
                        var technicId = new Guid();
                        foreach (var g in technicSelected)
                        {
                            technicId = Guid.Parse(g);
                            exercise.Technics.Remove(_repository.First<Technics>(x => x.TechnicID == technicId));
                        }
                    }

                }

                // Applies the queued technic additions, then the removals. This is the last of the
                // eight link lists.
                if (technicAdd.Count > 0)
                {
                    var technicId = new Guid();

                    foreach (var item in technicAdd)
                    {
                        technicId = Guid.Parse(item);

                        exercise.Technics.Add(_repository.First<Technics>(x => x.TechnicID == technicId));
                    }
                }
                if (technicDel.Count > 0)
                {
                    var technicId = new Guid();

                    foreach (var item in technicDel)
                    {
                        technicId = Guid.Parse(item);

                        exercise.Technics.Remove(_repository.First<Technics>(x => x.TechnicID == technicId));
                    }
                }

                /* Achiwements ******************************************** */

                var listAdditionalAchievementGWKs = exercise.ExercisesToAchievementsGWK.Where(x => x.AchievementsGWK.DelFlg == false && x.AchievementsGWK.IsAdditional).Select(x => x.ID.ToString()).ToList();
                // Base achievement links are identified by the link row's own id (x.ID), not by
                // the achievement id. The additional list above is built the same way from links
                // whose achievement has IsAdditional set. Links whose achievement is soft-deleted
                // appear in neither list, so they are never updated or removed here.
                var listExercisetoAchievementGWK = exercise.ExercisesToAchievementsGWK.Where(x => x.AchievementsGWK.DelFlg == false && !x.AchievementsGWK.IsAdditional).Select(x => x.ID.ToString()).ToList();

                // listGWK collects link row ids to delete, and toAdd collects posted items that
                // need a new link. The base and additional sections share both lists.
                List<string> listGWK = new List<string>();
                List<ExerciseToAchievementGWKViewModel> toAdd = new List<ExerciseToAchievementGWKViewModel>();
                #region Base

                // A null AchievementGWKs means the base list was not posted, and the else branch
                // then deletes every base link.
                if (model.AchievementGWKs != null)
                {
                    foreach (var item in model.AchievementGWKs.ListOfEtAItems)
                    {
                        // Each posted item falls into one case. Checked with an unknown link id
                        // creates a new link. Checked with a known id updates its percent.
                        // Unchecked with a known id deletes the link. Unchecked with an unknown id
                        // is ignored.
                        if (item.Checkbox.Selected)
                        {
                            if (!listExercisetoAchievementGWK.Contains(item.ID))
                            {
                                toAdd.Add(item);
                                continue;
                            }
                            else
                            {
                                // Only the percent of an existing link changes. Its achievement
                                // stays as stored.
                                var itemSel = Guid.Parse(item.ID);
                                var link = exercise.ExercisesToAchievementsGWK.Where(x => x.ID == itemSel).FirstOrDefault();
                                // TryParse leaves parsed at 0 when the text is not a whole number.
                                // For example, "40" stores 40, while "" or "4.5" stores 0.
                                int.TryParse(item.Percent, out int parsed);
                                link.Percent = parsed;
                            }
                        }
                        else if (listExercisetoAchievementGWK.Contains(item.ID))
                        {
                            listGWK.Add(item.ID);
                            continue;
                        }
                    }
                    // Existing base links that the form did not post at all are also queued for
                    // deletion. A link missing from ListOfEtAItems is treated like an unchecked
                    // one.
                    foreach (var item in listExercisetoAchievementGWK)
                    {
                        if(!model.AchievementGWKs.ListOfEtAItems.Any(x => x.ID == item))
                            listGWK.Add(item);
                    }


                    // p receives each parsed percent and percent_ carries it into the nullable
                    // Percent property.
                    int p = 0;
                    int? percent_;

                    if (toAdd.Count > 0)
                    {
                        foreach (var item in toAdd)
                        {
                            int.TryParse(item.Percent, out p);
                            percent_ = p;

                            // A new link gets a fresh row id, and its achievement id comes from
                            // the checkbox value. item.ID was used only to look up existing links.
                            // Percent is 0 when the posted text did not parse.
                            var et = new ExercisesToAchievementsGWK() { ID = Guid.NewGuid(), ExercisesID = exercise.ExercisesID, GwkID = Guid.Parse(item.Checkbox.Value), Percent = percent_ };

                            exercise.ExercisesToAchievementsGWK.Add(et);
                        }
                        // Clearing toAdd stops the base items from being added a second time by
                        // the additional section, which reuses the same list.
                        toAdd.Clear();
                    }

                    if (listGWK.Count > 0)
                    {

                        // Each queued link is loaded by its row id and removed from the exercise's
                        // collection. It is also handed to the repository's Delete, so the link
                        // row itself is deleted rather than only detached.
                        foreach (var item in listGWK)
                        {
                            var gwk = Guid.Parse(item);

                            var exerciseToAchievementGWK = _repository.First<ExercisesToAchievementsGWK>(x => x.ID == gwk);

                            exercise.ExercisesToAchievementsGWK.Remove(exerciseToAchievementGWK);

                            _repository.Delete<ExercisesToAchievementsGWK>(exerciseToAchievementGWK);
                        }
                        // Cleared so the additional section starts with an empty delete list.
                        listGWK.Clear();
                    }
                }
                else
                {
                    // No base list was posted, so every non-deleted base link is removed and
                    // deleted.
                    foreach (var item in listExercisetoAchievementGWK)
                    {
                        var gwk = Guid.Parse(item);

                        var exerciseToAchievementGWK = _repository.First<ExercisesToAchievementsGWK>(x => x.ID == gwk);

                        exercise.ExercisesToAchievementsGWK.Remove(exerciseToAchievementGWK);

                        _repository.Delete<ExercisesToAchievementsGWK>(exerciseToAchievementGWK);
                    }
                }
                #endregion

                /* Aditional Achiwements ******************************************** */
                #region Aditional
                if (model.AditionalAchievementGWKs != null)
                {
                    // Additional achievements follow the same three cases as the base list,
                    // checked against the snapshot of additional link ids.
                    foreach (var item in model.AditionalAchievementGWKs.ListOfEtAItems)
                    {
                        if (item.Checkbox.Selected)
                        {
                            if (!listAdditionalAchievementGWKs.Contains(item.ID))
                            {
                                toAdd.Add(item);
                                continue;
                            }
                            else
                            {
                                var itemSel = Guid.Parse(item.ID);
                                int.TryParse(item.Percent, out int parsed);
                                // Updates the percent of an existing additional link. Unparsable
                                // text stores 0.
                                exercise.ExercisesToAchievementsGWK.Where(x => x.ID == itemSel).FirstOrDefault().Percent = parsed;
                            }
                        }
                        else if (listAdditionalAchievementGWKs.Contains(item.ID))
                        {
                            listGWK.Add(item.ID);
                            continue;
                        }
                    }

                    // Additional links that were not posted at all are queued for deletion, as in
                    // the base section.
                    foreach (var item in listAdditionalAchievementGWKs)
                    {
                        if (!model.AditionalAchievementGWKs.ListOfEtAItems.Any(x => x.ID == item))
                            listGWK.Add(item);
                    }

                    int p = 0;
                    int? percent_;

                    if (toAdd.Count > 0)
                    {
                        foreach (var item in toAdd)
                        {
                            int.TryParse(item.Percent, out p);
                            percent_ = p;

                            // New additional links are built like base ones, with a fresh row id
                            // and the achievement id taken from the checkbox value.
                            var et = new ExercisesToAchievementsGWK() { ID = Guid.NewGuid(), ExercisesID = exercise.ExercisesID, GwkID = Guid.Parse(item.Checkbox.Value), Percent = percent_ };

                            exercise.ExercisesToAchievementsGWK.Add(et);
                        }
                    }

                    if (listGWK.Count > 0)
                    {

                        // Each queued additional link is removed from the collection and deleted
                        // through the repository.
                        foreach (var item in listGWK)
                        {
                            var gwk = Guid.Parse(item);

                            var exerciseToAchievementGWK = _repository.First<ExercisesToAchievementsGWK>(x => x.ID == gwk);

                            exercise.ExercisesToAchievementsGWK.Remove(exerciseToAchievementGWK);

                            _repository.Delete<ExercisesToAchievementsGWK>(exerciseToAchievementGWK);
                        }
                    }

                }
                else
                {
                    // No additional list was posted, so every non-deleted additional link is
                    // deleted.
                    foreach (var item in listAdditionalAchievementGWKs)
                    {
                        var gwk = Guid.Parse(item);

                        var exerciseToAchievementGWK = _repository.First<ExercisesToAchievementsGWK>(x => x.ID == gwk);

                        exercise.ExercisesToAchievementsGWK.Remove(exerciseToAchievementGWK);

                        _repository.Delete<ExercisesToAchievementsGWK>(exerciseToAchievementGWK);
                    }
                }
                #endregion

                //Uploaded Files
                /* Uploaded files ******************************************** */
                var fileIDs = exercise.UploadFiles.ToList().Select(x => x.FileID.ToString());

                // fileIDs above holds the string id of each attached file, taken from a ToList
                // snapshot. updatedFildegids will hold the ids of posted files that already exist.
                // startingList will hold attached files that were not posted and are therefore
                // deleted.
                var updatedFildegids = new List<string>();
                var startingList = new List<string>();

                // Posted entries without a FileID are new uploads and are collected here.
                var listofFiles = new List<UploadFileViewModel>();

                if (model.UploadFiles != null)
                {
                    // Posted entries that carry a FileID refer to files already stored.
                    updatedFildegids = model.UploadFiles.Files.Where(x => x.FileID != null).Select(x => x.FileID).ToList();

                    // Example: attached {F1, F2} and posted existing {F2} give startingList {F1},
                    // so F1 is deleted and F2 kept.
                    foreach (var item in fileIDs)
                    {
                        if (!updatedFildegids.Contains(item))
                        {
                            startingList.Add(item);
                        }
                    }

                    var fileBeforeUpdate = model.UploadFiles.Files.Where(x => x.FileID != null).ToList();
                    // Each posted existing file takes its posted name.
                    foreach (var item in fileBeforeUpdate)
                    {
                        var upFile_ = Guid.Parse(item.FileID);

                        // A posted FileID that is not attached to this exercise is skipped, so
                        // only this exercise's files are renamed.
                        if (!exercise.UploadFiles.Any(x => x.FileID == upFile_))
                        {
                            continue;
                        }

                        var file = _repository.First<UploadFile>(x => x.FileID == upFile_);

                        file.Name = item.Name;
                    }

                    // Entries with a null FileID are kept aside to be created as new uploads.
                    listofFiles = model.UploadFiles.Files.Where(x => x.FileID == null).ToList();
                }
                else
                {
                    // No file list was posted, so every attached file is queued for deletion.
                    foreach (var item in fileIDs)
                    {
                        startingList.Add(item);
                    }
                }
                var uploadFile = new UploadFile();

                if (startingList.Count > 0)
                {
                    // Each file is deleted inside its own try block. An exception for one file is
                    // caught and the loop continues with the next, and whatever was saved before
                    // the exception stays saved.
                    foreach (var item in startingList)
                    {
                        try
                        {
                            var upFile = Guid.Parse(item);

                            var file = _repository.First<UploadFile>(x => x.FileID == upFile);

                            // The file is detached from the exercise before its rows are deleted.
                            exercise.UploadFiles.Remove(file);

                            // The share rows referencing the file are deleted and saved before the
                            // file row itself, so nothing still points at the file when it is
                            // deleted. ToList copies them before the loop deletes them.
                            var shareExercisesToFile = file.hopscotch_ShareExercisesToExerciseFile.ToList();
                            foreach (var item_ in shareExercisesToFile)
                            {
                                _repository.Delete<ShareExercisesToExerciseFile>(item_);
                            }
                            _repository.SaveChanges();

                            // The second SaveChanges commits the file deletion, and any other
                            // pending changes, before the next file is handled.
                            _repository.Delete<UploadFile>(file);
                            _repository.SaveChanges();
                        }
                        catch (Exception e) { }
                    }
                }


                if (listofFiles.Count > 0)
                {
                    // Each new upload gets a fresh FileID, the posted name, type and url, the
                    // current server time, and the current Membership user's key as creator.
                    foreach (var item in listofFiles)
                    {
                        uploadFile = new UploadFile();
                        uploadFile.FileID = Guid.NewGuid();
                        uploadFile.Name = item.Name;
                        uploadFile.Type = item.Type;
                        uploadFile.Url = item.Url;
                        uploadFile.CreateDate = DateTime.Now;
                        uploadFile.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                        // FileManager.MoveFile receives the new record. The FileID of the file it
                        // returns is used to load the stored entity, which is then attached to the
                        // exercise.
                        var file = FileManager.MoveFile(uploadFile);

                        exercise.UploadFiles.Add(_repository.First<UploadFile>(x => x.FileID == file.FileID));
                    }
                }

                // Plain fields are copied last, after all the link and file changes.
                exercise.Name = model.Name;
                exercise.Code = model.Code;
                // A null or empty value is stored as a fixed placeholder text instead of an empty
                // string. The same rule applies to each text field below that uses
                // string.IsNullOrEmpty.
                exercise.Goals = string.IsNullOrEmpty(model.Goals) ? "Nie dotyczy" : model.Goals;
                exercise.Description = string.IsNullOrEmpty(model.Description) ? "Nie dotyczy" : model.Description;
                exercise.IsRepeated = model.IsRepeated;
                // Example: IsRepeated true with HowManyRepeat 3 stores 3. IsRepeated false stores
                // 1 whatever count was posted.
                exercise.NumberOfRepetitions = model.IsRepeated ? model.HowManyRepeat : 1;
                exercise.OptionalAchiwments = string.IsNullOrEmpty(model.OptionalAchiwments) ? "Nie dotyczy" : model.OptionalAchiwments;
                exercise.Options = string.IsNullOrEmpty(model.Options) ? "Nie dotyczy" : model.Options;
                exercise.Details = string.IsNullOrEmpty(model.Details) ? "Nie dotyczy" : model.Details;
                exercise.Materials = string.IsNullOrEmpty(model.Materials) ? "Nie dotyczy" : model.Materials;
                exercise.Continuation = string.IsNullOrEmpty(model.Continuation) ? "Nie dotyczy" : model.Continuation;
                exercise.ProblemsAndSolutions = string.IsNullOrEmpty(model.ProblemsAndSolutions) ? "Nie dotyczy" : model.ProblemsAndSolutions;
                exercise.Moderntechnology = model.Moderntechnology;
                // An empty ItemGuid clears the control level. Any other value must parse as a
                // Guid.
                exercise.ControlLevelID = !string.IsNullOrEmpty(model.SelectedControlLevel.ItemGuid) ? Guid.Parse(model.SelectedControlLevel.ItemGuid) : (Guid?)null;
                // The primary scope is set separately from the Scope collection synchronized
                // above, and an empty ItemGuid clears it.
                exercise.ScopeID = !string.IsNullOrEmpty(model.PrimaryScope.ItemGuid) ?  Guid.Parse(model.PrimaryScope.ItemGuid) : (Guid?)null;
                exercise.EstimatedTime = model.EstimatedTime;
                exercise.UpdateDate = DateTime.Now;
                // The updater is the current Membership user, whose ProviderUserKey is cast to
                // Guid.
                exercise.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                // Update and SaveChanges persist whatever is still pending from the steps above.
                // File deletions were already saved inside their loop.
                _repository.Update<Exercise>(exercise);
                _repository.SaveChanges();

                // The success message goes into TempData so it survives the redirect that follows.
                TempData["Message"] = "Zadanie zostało pomyślnie zapisane";
                // Redirect after post. true goes to Index, while false or null reloads the edit
                // page for the same exercise.
                if (isBackButton.HasValue && isBackButton.Value) {
                    return RedirectToAction("Index");
                }
                return RedirectToAction("Edit", new { id = exercise.ExercisesID });
            }
            else
            {
                // The form failed validation, so nothing has been changed. The edit view is
                // rendered from the model that UpdateVieModel builds for the stored exercise.
                return View(UpdateVieModel(exercise));
            }
        }
    }
}

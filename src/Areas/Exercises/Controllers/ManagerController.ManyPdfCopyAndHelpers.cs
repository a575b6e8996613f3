/*
 * Serves batch PDF printing of exercises, duplication of one exercise, and helpers that build an
 * achievement checklist, the refreshed exercise table and the current teacher. ManyPdfOptions puts
 * the chosen exercise IDs into a form partial, and that form posts back to ManyPdfPrint, which
 * loads each exercise and renders them into one PDF. Copy clones an exercise with its links and,
 * once saved, answers with the table partial that refreshTable builds. All members read and write
 * through the shared _repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.PdfGenerator;
using DataTable = System.Data.DataTable;
using System.Data;
using System.Linq.Expressions;
using System.Web.Security;
using System.Collections;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        /// <summary>
        /// Only wraps the posted IDs for the options form; a null array makes ToList throw, so at
        /// least an empty selection must be posted.
        /// </summary>
        [HttpPost]
        public ActionResult ManyPdfOptions(Guid[] guids)
        {
            var model = new ExercisesPdfViewModel();
            model.Guids = guids.ToList();
            return PartialView("_ManyPdfOptions", model);
        }

        [HttpPost]
        [ActionName("ManyPdfPrint")]
        public ActionResult PrintPdfView(ExercisesPdfViewModel model)
        {
            // One repository lookup per posted ID, so the exercises reach the PDF in the order the
            // IDs were posted.
            model.Exercises = new List<Exercise>();
            foreach (var item in model.Guids)
            {
                model.Exercises.Add(_repository.First<Exercise>(x => x.ExercisesID == item));
            }
            // Black-and-white printing picks the "papier1" image and colour printing picks
            // "papier"; the name becomes the image path passed to the PDF renderer.
            var logoImageName = model.PrintBlackAndWhite ? "papier1" : "papier";
            // No-cache makes the browser fetch a newly generated PDF each time and not reuse an
            // earlier file.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            return ViewPdf("", "_PrintManyExercises", model, "zadania.pdf", "~/Content/fonts/cambria.ttc", "~/Content/img/" + logoImageName + ".jpg",
                model.PrintPageNumbers, model.ExerciseOnNextPage);
        }

        [HttpPost]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Copy(Guid id)
        {
            // A request that is not Ajax skips all work and returns null.
            if (Request.IsAjaxRequest())
            {
                var exercise = _repository.First<Exercise>(x => x.ExercisesID == id && x.DelFlg == false);


                // The serialized copy keeps the scalar values, but it needs a null EntityKey and a
                // new ID so it is added as a new row and not tied to the source exercise. It is
                // serialized detached, so lazy loading does not copy the related rows along.
                _repository.Detach(exercise);
                var newExercise = Utilities.DataContractSerialization(exercise);
                _repository.Attach(exercise);
                newExercise.EntityKey = null;
                newExercise.ExercisesID = Guid.NewGuid();
                // Names over 55 characters are cut before " KOPIA" is added, so a 70-character
                // name becomes 55 + 6 = 61 characters, while a 20-character name becomes 26.
                newExercise.Name = exercise.Name.Length > 55 ? exercise.Name.Substring(0, 55) + " KOPIA" : exercise.Name + " KOPIA";
                newExercise.CreateDate = DateTime.Now;
                // The copy is credited to the logged-in member, whose provider key is cast to a
                // Guid.
                newExercise.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                // Each linked row is fetched again by its ID and added, so the copy points at the
                // same class, scope, method, technique, mode, path, intelligence type and tag rows
                // as the source and does not duplicate them.
                foreach (var classes in exercise.Classes)
                {
                    newExercise.Classes.Add(_repository.First<SchoolClass>(x => x.ClassID == classes.ClassID));
                }
                foreach (var scope in exercise.Scope)
                {
                    newExercise.Scope.Add(_repository.First<Scope>(x => x.ScopeID == scope.ScopeID));
                }
                foreach (var method in exercise.Methods)
                {
                    newExercise.Methods.Add(_repository.First<Method>(x => x.MethodID == method.MethodID));
                }

                foreach (var method in exercise.Technics)
                {
                    newExercise.Technics.Add(_repository.First<Technics>(x => x.TechnicID == method.TechnicID));
                }

                foreach (var mode in exercise.Modes)
                {
                    newExercise.Modes.Add(_repository.First<Mode>(x => x.ModeID == mode.ModeID));
                }

                foreach (var path in exercise.Paths)
                {
                    newExercise.Paths.Add(_repository.First<Path>(x => x.PathID == path.PathID));
                }

                foreach (var intelligentType in exercise.IntelligenceTypes)
                {
                    newExercise.IntelligenceTypes.Add(_repository.First<IntelligenceType>(x => x.IntelligenceTypeID == intelligentType.IntelligenceTypeID));
                }

                foreach (var tag in exercise.Tags)
                {
                    newExercise.Tags.Add(_repository.First<Tag>(x => x.TagID == tag.TagID));
                }

                // Achievement links are join rows with their own data, so each one is built new
                // with a fresh ID and the source's GwkID and Percent.
                foreach (var item in exercise.ExercisesToAchievementsGWK)
                {
                    newExercise.ExercisesToAchievementsGWK.Add(new ExercisesToAchievementsGWK { ExercisesID = item.ExercisesID, GwkID = item.GwkID, ID = Guid.NewGuid(), Percent = item.Percent });
                }

                try
                {
                    _repository.Create(newExercise);
                    _repository.SaveChanges();
                }
                catch (Exception)
                {
                    // A copy that could not be saved answers with an error, not with the list.
                    return new HttpStatusCodeResult(System.Net.HttpStatusCode.InternalServerError);
                }

                // Passing null makes refreshTable list every exercise that is not deleted, sorted
                // by name, with the new copy among them.
                var result = refreshTable(null);
                if (result != null)
                    return result;
            }
            return null;
        }

        #region Support

        /// <summary>
        /// Returns the achievements that match both a selected class and a selected scope, limited
        /// to additional or non-additional ones by isAdditional. When an exercise ID is given, each
        /// entry is marked with that exercise's existing link.
        /// </summary>
        List<ExerciseToAchievementGWKViewModel> getAchievementsList(Guid[] classes, Guid[] scopes, Guid[] selectedAchives, Guid? exerciseId, bool isAdditional)
        {
            // A null filter array is replaced with a one-element array so that the Contains calls
            // in the queries get a non-null list.
            if (classes == null) classes = new[] { Guid.Empty };
            if (scopes == null) scopes = new[] { Guid.Empty };
            if (selectedAchives == null) selectedAchives = new[] { Guid.Empty };

            var achiByClasses = _repository.GetAll<AchievementGWK>(x => x.DelFlg == false && x.Classes.Any(c => classes.Contains(c.ClassID))).ToList();
            var achiByScopes = _repository.GetAll<AchievementGWK>(x => x.DelFlg == false && x.Scopes.Any(s => scopes.Contains(s.ScopeID))).ToList();

            // Intersect keeps only achievements that appear in both the class results and the
            // scope results. The IsAdditional filter then splits them into the two groups.
            var achiList = isAdditional ? achiByClasses.Intersect(achiByScopes).Where(x => x.IsAdditional).ToList() : achiByClasses.Intersect(achiByScopes).Where(x => !x.IsAdditional).ToList();

            if (exerciseId.HasValue)
            {
                var exercise = _repository.First<Exercise>(x => x.ExercisesID == exerciseId);
                var exerciseAchievementsGuids = exercise.ExercisesToAchievementsGWK.Select(x => x.GwkID);
                // A checkbox is ticked when the exercise already links that achievement, and
                // Percent and ID come from that link. Both are null when there is no link.
                return achiList.Select(x => new ExerciseToAchievementGWKViewModel
                {
                    Checkbox = new SelectListItem
                    {
                        Value = x.GwkID.ToString(),
                        Text = x.Name,
                        Selected = exerciseAchievementsGuids.Contains(x.GwkID)
                    },
                    Code = x.Code,
                    Percent = exercise.ExercisesToAchievementsGWK.FirstOrDefault(y => y.GwkID == x.GwkID) != null ? exercise.ExercisesToAchievementsGWK.FirstOrDefault(y => y.GwkID == x.GwkID).Percent.ToString() : null,
                    ID = exercise.ExercisesToAchievementsGWK.FirstOrDefault(y => y.GwkID == x.GwkID) != null ? exercise.ExercisesToAchievementsGWK.FirstOrDefault(y => y.GwkID == x.GwkID).ID.ToString() : null
                }).ToList();
            }

            // With no exercise, every checkbox is left unticked and Percent and ID are empty
            // strings, not null.
            return achiList.Select(x => new ExerciseToAchievementGWKViewModel
            {
                Checkbox = new SelectListItem
                {
                    Value = x.GwkID.ToString(),
                    Text = x.Name,
                    Selected = false
                },
                Code = x.Code,
                Percent = string.Empty,
                ID = string.Empty
            }).ToList();

        }

        /// <summary>
        /// Builds the exercise table partial from the given list, or from all non-deleted exercises
        /// sorted by name when list is null.
        /// </summary>
        ActionResult refreshTable(IEnumerable<Exercise> list)
        {
            if (list == null)
                list = _repository.GetAll<Exercise>(x => x.DelFlg == false).OrderBy(x => x.Name);

            var viewModel = new ExerciseListViewModel();
            viewModel.ExercisesList = list.ToList();
            // Minutes are EstimatedTime times repetitions, where a null time counts as 0 and 0 or
            // null repetitions count as 1. The sum is cast to int and then integer-divided by 45.
            // For example, 30 minutes × 3 plus 10 minutes × null gives 100, and 100 / 45 = 2
            // lesson hours.
            viewModel.HowManyLessonHours =
            (int)list.Select(x => new { time = x.EstimatedTime, x.NumberOfRepetitions })
            .ToList().Select(x => x.time == null ? 0 : (x.time.Value.TotalMinutes * (x.NumberOfRepetitions == 0 || x.NumberOfRepetitions == null ? 1 : x.NumberOfRepetitions))).Sum() / 45;

            return PartialView("_RefreshTable", viewModel);
        }

        /// <summary>
        /// Returns null when nobody is logged in or when no non-deleted teacher row has the
        /// member's provider key as UserID.
        /// </summary>
        Teachers getTeacher()
        {
            var user = Membership.GetUser();
            if (user == null) return null;
            var teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);
            if (teacher == null)
                return null;
            return teacher;
        }
        #endregion
    }
}

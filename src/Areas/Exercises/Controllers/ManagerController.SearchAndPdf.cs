/*
 * Filters exercises from a posted search model and renders a single exercise as a PDF. Search
 * turns each filled filter into a clause and ANDs them all into one LinqKit predicate, looking up
 * each selected GUID's entity in the repository first; an empty entry in a multi-select list
 * instead asks for exercises with none of that kind. Exercises whose DelFlg is set are left out in
 * both the filtered and the unfiltered branch. A TempData flag from the schedule days flow makes
 * Search answer with JSON directly; otherwise the list goes to refreshTable. PdfOptions returns
 * the options partial, and Print builds the PDF with a file name derived from the exercise name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using LinqKit;
using log4net;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.PdfGenerator;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
	public partial class ManagerController : PdfViewController
	{
		[HttpPost, ActionName("ExercisesSearch"), Authorize(Roles = "Admins, Teachers")]
		public ActionResult Search(ExerciseSearchModel model)
		{
			// Set by any clause that gets added; only then is the composed predicate used instead
			// of the plain DelFlg query.
			var hasParams = false;
			// Seeded with True so that clauses can be chained with And; with no clause it would
			// match every exercise.
			var predicate = PredicateBuilder.True<Exercise>();
			var guid = Guid.Empty;
			if (model.SchoolClasses != null && model.SchoolClasses.ItemGuid != null)
			{
				// Guid.Parse throws on a malformed string, and nothing here catches it.
				guid = Guid.Parse(model.SchoolClasses.ItemGuid);
				var sclass = _repository.First<SchoolClass>(x => x.ClassID == guid);
				predicate = predicate.And(x => x.Classes.Contains(sclass));
				hasParams = true;
			}
			if (model.PrimaryScope != null && model.PrimaryScope.ItemGuid != null)
			{
				guid = Guid.Parse(model.PrimaryScope.ItemGuid);
				var scope = _repository.First<Scope>(x => x.ScopeID == guid);
				predicate = predicate.And(x => x.PrimalScope == scope);
				hasParams = true;
			}
			if (model.Tags != null)
				foreach (var itemGuid in model.Tags.ItemGuids)
					if (!string.IsNullOrEmpty(itemGuid))
					{
						guid = Guid.Parse(itemGuid);
						var tag = _repository.First<Tag>(x => x.TagID == guid);
						// Clauses are ANDed, so tags [A, B] require an exercise to carry both A
						// and B, not either one.
						predicate = predicate.And(x => x.Tags.Contains(tag));
						hasParams = true;
		    		}
	    			else
	    			{
		  		   		// An empty entry means "no tags"; with ["", A] the query demands no tags
		  		   		// and tag A at once, so nothing matches.
		  		   		predicate = predicate.And(x => x.Tags.Count == 0);
		  		   		hasParams = true;
	    			}
	    	if (model.Methods != null)
		    	foreach (var itemGuid in model.Methods.ItemGuids)
			    	if (!string.IsNullOrEmpty(itemGuid))
			    	{
				    	guid = Guid.Parse(itemGuid);
				    	var method = _repository.First<Method>(x => x.MethodID == guid);
				    	predicate = predicate.And(x => x.Methods.Contains(method));
				    	hasParams = true;
			    	}
		    		else
		    		{
			    		predicate = predicate.And(x => x.Methods.Count == 0);
			    		hasParams = true;
		    		}
		    if (model.Paths != null)
			    foreach (var itemGuid in model.Paths.ItemGuids)
		        	if (!string.IsNullOrEmpty(itemGuid))
		        	{
			        	guid = Guid.Parse(itemGuid);
			        	var path = _repository.First<Path>(x => x.PathID == guid);
			        	predicate = predicate.And(x => x.Paths.Contains(path));
			        	hasParams = true;
		        	}
		        	else
		        	{
			    		predicate = predicate.And(x => x.Paths.Count == 0);
			    		hasParams = true;
		    		}
		    if (model.Scopes != null)
			    foreach (var itemGuid in model.Scopes.ItemGuids)
		        	if (!string.IsNullOrEmpty(itemGuid))
			        {
			        	guid = Guid.Parse(itemGuid);
			        	var scope = _repository.First<Scope>(x => x.ScopeID == guid);
			        	predicate = predicate.And(x => x.Scope.Contains(scope));
			        	hasParams = true;
		        	}
		        	else
		        	{
			    		predicate = predicate.And(x => x.Scope.Count == 0);
			    		hasParams = true;
		    		}
		   	if (model.IntelligenceTypes != null)
			   	foreach (var itemGuid in model.IntelligenceTypes.ItemGuids)
				   	if (!string.IsNullOrEmpty(itemGuid))
				   	{
				   		guid = Guid.Parse(itemGuid);
				   		var inType = _repository.First<IntelligenceType>(x => x.IntelligenceTypeID == guid);
				   		predicate = predicate.And(x => x.IntelligenceTypes.Contains(inType));
				   		hasParams = true;
				   	}
				   	else
				   	{
				   		predicate = predicate.And(x => x.IntelligenceTypes.Count == 0);
				   		hasParams = true;
					}
			if (model.Mods != null)
				foreach (var itemGuid in model.Mods.ItemGuids)
					if (!string.IsNullOrEmpty(itemGuid))
			    	{
				    	guid = Guid.Parse(itemGuid);
				    	var mode = _repository.First<Mode>(x => x.ModeID == guid);
				    	predicate = predicate.And(x => x.Modes.Contains(mode));
				    	hasParams = true;
			    	}
			    	else
			    	{
				    	predicate = predicate.And(x => x.Modes.Count == 0);
				    	hasParams = true;
			    	}
			if (model.Achievements != null)
			    foreach (var itemGuid in model.Achievements.ItemGuids)
			        if (!string.IsNullOrEmpty(itemGuid))
			        {
			        	guid = Guid.Parse(itemGuid);
			        	var ach = _repository.First<AchievementGWK>(x => x.GwkID == guid);
			        	// Matches through the join rows by GwkID rather than by containment of the
			        	// entity.
			        	predicate = predicate.And(x => x.ExercisesToAchievementsGWK.Any(e => e.GwkID == ach.GwkID));
			            hasParams = true;
			        }
			        else
			        {
			        	predicate = predicate.And(x => x.ExercisesToAchievementsGWK.Count == 0);
			        	hasParams = true;
		        	}
		  	if (model.Moderntechnology)
		  	{
		  		// Only reached when the flag is true, so an unchecked box adds no filter rather
		  		// than asking for false.
		  		predicate = predicate.And(x => x.Moderntechnology == model.Moderntechnology);
				hasParams = true;
			}
			if (model.IsWithFiles)
			{
				predicate = predicate.And(x => x.UploadFiles.Count > 0);
				hasParams = true;
			}
			if (model.Repeated)
			{
				// IsRepeated is nullable; null counts as not repeated.
				predicate = predicate.And(x => x.IsRepeated != null && (bool)x.IsRepeated);
				hasParams = true;
			}
			// ControlLevel itself must be non-null here, since only its ItemGuid is checked.
			if (model.ControlLevel.ItemGuid != null)
			{
				guid = Guid.Parse(model.ControlLevel.ItemGuid);
				// This closure captures the guid variable itself; it is the last assignment in the
				// method, so the clause sees the parsed control level.
				predicate = predicate.And(x => x.ControlLevelID.Equals(guid));
				hasParams = true;
			}
			var result = new List<Exercise>();
			if (hasParams)
			{
				// Appended last so every filtered search still excludes exercises with DelFlg set.
				predicate = predicate.And(x => x.DelFlg.Equals(false));
				result = _repository.Search(predicate).ToList();
			}
			else
				result = _repository.Search<Exercise>(x => x.DelFlg == false).ToList();
			if (TempData["FromScheduleDaysController"] != null)
			{
				var exes = new List<Exercise>();
				var id = (Guid) TempData["ScheduleId"];
				// Stores the id again so that it is still available in TempData on the next
				// request.
				TempData["ScheduleID"] = id;
				var schedule = _repository.First<Schedule>(x => x.ScheduleID == id);
				schedule.ScheduleDays.ToList().ForEach(x => {
					x.ScheduleDaysHours.SelectMany(h => h.Exercises).ToList().ForEach(y => {
						exes.Add(y.Exercises);
					});
				});
				// The name swaps stored "<br>" out and then turns "^" into "<br>", so "A^B<br>"
				// becomes "A<br>B"; erc is always 0 and rows are sorted by the cleaned name.
				return Json(new SearchResultModel<List<ExerciseSearchResultModel>> {Model = result.Select(x => new ExerciseSearchResultModel
				{
					guid = x.ExercisesID,
					name = x.Name != null ? x.Name.Replace("<br>", "").Replace("^", "<br>") : "",
					erc = 0,
					scopes = x.Scope.Select(y => y.Name).ToList(),
					primaryScopeWeight = x.PrimalScope != null ? x.PrimalScope.Name : "",
					duration = x.EstimatedTime,
				}).OrderBy(x => x.name).ToList()});
			} 
			return refreshTable(result);
		}

		#region Pdf Print

		/// <summary>
		/// Carries only the exercise id into the partial; the print options are posted back to
		/// Print.
		/// </summary>
		public ActionResult PdfOptions(Guid id)
		{
			var model = new ExercisePdfViewModel
			{ 
				ID = id
			};
			return PartialView("_PdfOptions", model);
		}

		[ActionName("Print"), HttpPost]
		public ActionResult PrintPdfView(ExercisePdfViewModel model)
		{
			var exercise = _repository.First<Exercise>(x => x.ExercisesID == model.ID);
			// Disables caching so that each print request produces a fresh PDF.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			model.ExerciseModel = exercise;
			// The black-and-white flag picks the "papier1" background image instead of "papier".
			var path = model.PrintBlackAndWhite ? "papier1" : "papier";
			// The listed punctuation becomes spaces and runs of whitespace are then collapsed, so
			// "Run, jump!" becomes "Run jump ".
			var pattern = @"[\~#%&*,(){}/:!<>?.|""-]";
			var replacement = " ";
			var pat = new System.Text.RegularExpressions.Regex(pattern);
			var res = pat.Replace(exercise.Name, replacement);
			var filename = System.Text.RegularExpressions.Regex.Replace(res, @"\s+", " ");
			// Passes the file name, font, background image, page-number flag and next-page flag
			// straight from the posted model.
			return ViewPdf("", "_Print", model, filename + ".pdf", "~/Content/fonts/cambria.ttc", "~/Content/img/" + path + ".jpg", model.PrintPageNumbers, model.ExerciseOnNextPage);
		}

		#endregion
	}
}

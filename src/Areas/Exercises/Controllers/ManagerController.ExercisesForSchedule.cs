/*
 * Builds the partial view for picking exercises for a schedule: non-deleted exercises created by
 * any admin or by the current teacher, sorted by name. Each exercise comes with its scope names
 * and how many times the given schedule already uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Models;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Controllers;
using Exercise = ZendaLio.Web.Hopscotch.DataModels.Exercise;
using LinqKit;
using ZendaLio.Web.PdfGenerator;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult ExercisesForSchedule(Guid id)
        {
            var viewModel = new List<ScheduleExercise>();
            var teacher = getTeacher();
            var admins = Roles.GetUsersInRole("Admins");
            // Starts from False so each Or adds one allowed creator. With no admins and no
            // teacher, nothing matches.
            Expression<Func<Exercise, bool>> predicate = PredicateBuilder.False<Exercise>();
            foreach (var admin in admins)
            {
                predicate = predicate.Or(x => x.CreatedBy == (Guid)System.Web.Security.Membership.GetUser(admin).ProviderUserKey);
            }
            if (teacher != null)
            {
                predicate = predicate.Or(x => x.CreatedBy == teacher.UserID);
            }
            // The And wraps the whole Or chain, so deleted exercises are dropped whoever created
            // them.
            predicate = predicate.And(x => x.DelFlg.Equals(false));
            
            var exes = new List<Exercise>();
            var schedule = _repository.First<Schedule>(x => x.ScheduleID == id);
            // Collects every exercise link across all days and hours, keeping duplicates. An
            // exercise placed in two hours gives HowManyUses 2.
            schedule.ScheduleDays.ToList().ForEach(x => x.ScheduleDaysHours.SelectMany(h => h.Exercises).ToList().ForEach(h => exes.Add(h.Exercises)));
            var realExs = _repository.Search<Exercise>(predicate);
            viewModel = realExs.OrderBy(x => x.Name).Select(x => new ScheduleExercise{
                ExerciseModel = x,
                ScopesList = x.Scope.Select(y=>y.Name).ToList(),
                HowManyUses = exes.Where(z=>z.ExercisesID == x.ExercisesID).Count()
            }).ToList();
            // These TempData entries last only until the next request reads them.
            TempData["FromScheduleDaysController"] = true;
            //-------|Passing along the ScheduleID to refresh all the scheduledays on the screen at once|-------//            
            TempData["ScheduleID"] = id;
            
            return PartialView("_ExercisesForSchedule", viewModel);
        }
    }
}

/*
 * Returns, as JSON, the undeleted exercises created by any admin or by the current teacher that
 * are assigned to the schedule's class, sorted by name. Each entry carries its estimated minutes,
 * its scope names and how often it is booked on other schedule days. The schedule id is also left
 * in TempData for the next request.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using System.Web.Security;
using LinqKit;
using System.Data;
#endregion
namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : ZendaLio.Web.PdfGenerator.PdfViewController
    {
        #region Json

        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult ExercisesForScheduleJson(Guid id)
        {
            var admins = Roles.GetUsersInRole("Admins");
            var teacher = getTeacher();
            // Starting from false means a match comes only from the OR branches added below; with
            // no admins and no teacher, nothing matches.
            var predicate = PredicateBuilder.False<Exercise>();

            foreach (var admin in admins) {
                predicate = predicate.Or(x => x.CreatedBy == (Guid)Membership.GetUser(admin).ProviderUserKey);
            }

            if (teacher != null) {
                predicate = predicate.Or(x => x.CreatedBy == teacher.UserID);
            }
            // The AND wraps the whole OR chain built so far, so deleted exercises are excluded
            // whatever their creator.
            predicate = predicate.And(x => x.DelFlg.Equals(false));

            var exes = new List<Exercise>();

            var schedule = _repository.First<Schedule>(x => x.ScheduleID == id);
            // Each exercise booked in any hour of a schedule day is followed to all of its hour
            // links, and each link in an hour of a different day adds it to exes again, so repeats
            // accumulate.
            schedule.ScheduleDays.ToList().ForEach(x => x.ScheduleDaysHours.SelectMany(h => h.Exercises)
            .ToList().ForEach(z => z.Exercises.hopscotch_Schedule_Day_HoursToExercises.Where(n => n.Schedule_Days_Hours.ScheduleDayID != x.ScheduleDayID).ToList().ForEach(n => exes.Add(n.Exercises))));

            // Applied after the OR chain, so an exercise must also be linked to the schedule's
            // class.
            predicate = predicate.And(x => x.Classes.Any(z => z.ClassID == schedule.SchoolClassID));

            // The used value is a count: an exercise linked to hours on two other days gives 2,
            // and 0 means it is not booked elsewhere.
            var list =
                _repository.Search<Exercise>(predicate).OrderBy(x => x.Name).Select(
                    x =>
                    new
                        {
                            id =x.ExercisesID,
                            name = x.Name,
                            estimatedTime = x.EstimatedTime.GetValueOrDefault().TotalMinutes,
                            scopes = x.Scope.Select(y => y.Name).ToList(),
                            used = exes.Count(z => z.ExercisesID == x.ExercisesID)   
                        }).ToList();

       
            // TempData lasts only until it is read in a following request.
            TempData["FromScheduleDaysController"] = true;
            TempData["ScheduleID"] = id; 

            return Json(list, JsonRequestBehavior.AllowGet);
        }

        
        #endregion
    }
}

#region

using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Models;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Models.Entities;
using DataAnnotationsExtensions;

#endregion

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
    /// <summary>
    /// Implicit values follow declaration order: ExerciseManagerRegion is 0 and ScheduleDayRegion
    /// is 1.
    /// </summary>
    public enum SearchRegions
    {
        ExerciseManagerRegion,
        ScheduleDayRegion
    }
}

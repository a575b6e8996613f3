/*
 * For one hour, offers a list of exercises to choose from and receives the Guids of those picked.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules
{
    public class ScheduleHourViewModel
    {
        public Guid ID { get; set; }
        public IEnumerable<Exercise> ExerciseList { get; set; }
        public Guid[] SelectedExercisesGuids { get; set; }
    }
}

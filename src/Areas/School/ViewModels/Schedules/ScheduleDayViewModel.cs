/*
 * Pairs a ScheduleDay entity, under its own ID, with a list of ScheduleHourViewModel entries for
 * that day.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules
{
    public class ScheduleDayViewModel
    {
        public Guid ID { get; set; }
        public ScheduleDay ScheduleDayModel { get; set; }

        public List<ScheduleHourViewModel> SelectedHours { get; set; }
    }
}

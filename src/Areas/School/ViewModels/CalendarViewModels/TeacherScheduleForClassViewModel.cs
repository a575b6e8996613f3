/*
 * Carries one schedule for a class view, with its id, name, color and working days, each day
 * pairing a ScheduleDay entity with a visibility flag.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels
{
    public class TeacherScheduleForClassViewModel
    {
        public Guid Id { get; set; }

        public string ScheduleName { get; set; }

        public List<WorkingDay> WorkingDays { get; set; }

        public string Color { get; set; }
    }

    public class WorkingDay
    {
        public ScheduleDay ScheduleDayModel { get; set; }
        public bool Visibility { get; set; }
    }
}

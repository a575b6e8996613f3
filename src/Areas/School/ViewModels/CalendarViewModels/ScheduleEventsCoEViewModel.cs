/*
 * Bundles a date, a CanEdit flag and the list of ScheduleHourEventModel entries shown together in
 * one calendar view.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels
{
    public class ScheduleEventsCoEViewModel
    {
        public DateTime Date { get; set; }
        public bool CanEdit { get; set; }

        public List<ScheduleHourEventModel> ScheduleHours { get; set; }
    }
}

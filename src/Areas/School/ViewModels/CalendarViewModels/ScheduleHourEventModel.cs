/*
 * Describes one schedule hour in an event form: its IDs, name and exercises, and dropdown items
 * for picking an hour and a minute.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels
{
    public class ScheduleHourEventModel
    {
        public Guid ScheduleDayID { get; set; }
        public Guid ScheduleHourID { get; set; }
        public Guid StudentClassID { get; set; }
        public Guid TeacherID { get; set; }

        public string ScheduleHourName { get; set; }
        public List<Exercise> Exercises { get; set; }
        public string SelectedHour { get; set; }
        public List<SelectListItem> Hours { get; set; }
        public string SelectedMinute { get; set; }
        public List<SelectListItem> Minutes { get; set; }

        /// <summary>
        /// The MVC default model binder needs a parameterless constructor; this one leaves Hours,
        /// Minutes and Exercises null.
        /// </summary>
        public ScheduleHourEventModel()
        {

        }

        public ScheduleHourEventModel(int startHour, int endHour, List<Exercise> exercises, int selectedHour, int selectedMinutes)
        {
            this.Hours = new List<SelectListItem>();
            this.Minutes = new List<SelectListItem>();
            this.Exercises = exercises;
            // One item per hour from startHour to endHour minus one, selecting offset
            // selectedHour: startHour 8, endHour 16, selectedHour 2 give items 8 to 15 with 10
            // selected. If endHour is not above startHour, the list is empty.
            for (int i = startHour; i < endHour; i++)
            {
                this.Hours.Add(new SelectListItem()
                {
                    Text = i.ToString(),
                    Value = i.ToString(),
                    Selected = i == startHour + selectedHour
                });
            }
            // Twelve items, 0 to 55 in steps of 5, compared exactly, so selectedMinutes 15 selects
            // one item and 17 selects none.
            for (int i = 0; i < 12; i++)
            {
                int m = i * 5;
                this.Minutes.Add(new SelectListItem()
                {
                    Text = m.ToString(),
                    Value = m.ToString(),
                    Selected = m == selectedMinutes
                });
            }
        }

    }
}

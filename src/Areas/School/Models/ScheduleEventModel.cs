/*
 * Carries one scheduled event as plain data: the IDs that link it to a schedule, day, hour slot,
 * student class and teacher, plus its day number, start and end times, estimated time and
 * exercises.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.Models
{
    public class ScheduleEventModel
    {
        public Guid ID { get; set; }

        public Guid ScheduleDayID { get; set; }

        public Guid ScheduleID { get; set; }

        public Guid ScheduleDayHourID { get; set; }

        public Guid StudentClassID { get; set; }

        public Guid TeacherID { get; set; }

        public int DayNumber { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int EstimatedTime { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<ExerciseJson> Exercises { get; set; }
    }
}

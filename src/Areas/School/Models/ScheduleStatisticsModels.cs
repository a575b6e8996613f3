/*
 * Holds summary figures for one schedule: counts of days, exercises and lesson hours, total
 * exercise minutes, and counts for two kinds of exercise. A list of scopes breaks the minutes and
 * exercise counts down further.
 */
using System;
using System.Collections.Generic;

namespace ZendaLio.Web.Hopscotch.Areas.School.Models
{
    public class ScheduleStatistics
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public Int32 DaysCount { get; set; }

        public Int32 ExercisesCount { get; set; }

        public Int32 ExercisesMinutes { get; set; }

        public Int32 LessonHours { get; set; }

        /// <summary>
        /// No constructor fills this list, so it is null until a caller assigns one.
        /// </summary>
        public List<StatisticScopes> Scopes { get; set; }

        public Int32 NewTechnologyCount { get; set; }

        public Int32 InnovativeMethodsCount { get; set; }
    }

    public class StatisticScopes
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public Int32 TotalMinutes { get; set; }

        public Int32 ExercisesCount { get; set; }
    }
}

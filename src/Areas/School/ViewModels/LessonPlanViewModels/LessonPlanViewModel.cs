/*
 * Shapes a lesson plan for JSON as a list of days, each holding its own list of lessons.
 * OrderNumber gives the position of a day or a lesson, and each lesson repeats its day's ID in
 * DayID.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.Models;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.LessonPlanViewModels
{
    public class LessonPlanViewModel
    {
        public Guid ID { get; set; }
        public List<LessonPlanDaysJson> Days { get; set; }

        public LessonPlanViewModel()
        {
            // Created empty so callers can add days at once, and an empty plan still has a list.
            Days = new List<LessonPlanDaysJson>();
        }

    }

    /// <summary>
    /// Json Model for LessonPlan ViewModel
    /// </summary>
    public class LessonPlanDaysJson
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public int OrderNumber { get; set; }

        public List<LessonPlanLessonsJson> Lessons { get; set; }

        public LessonPlanDaysJson()
        {
            // Each new day starts with an empty lesson list rather than null.
            Lessons = new List<LessonPlanLessonsJson>();
        }
    }

    /// <summary>
    /// Json Model for LessonPlan Days
    /// </summary>
    public class LessonPlanLessonsJson
    {
        public Guid ID { get; set; }
        /// <summary>
        /// Points back to the ID of the day whose Lessons list holds this lesson.
        /// </summary>
        public Guid DayID { get; set; }
        public string Name { get; set; }
        public int OrderNumber { get; set; }
    }
}

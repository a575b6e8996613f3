/*
 * Models that drive PDF printing of exercises and schedules. ExersisePdfBase carries the print
 * options: page layout switches plus one flag for each exercise element. Four models inherit these
 * options and add what selects the content: one exercise, a list of exercises, a schedule with a
 * day range, or a student class. The print models pair the loaded data with those options so that
 * one template can read both.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
    public class ExersisePdfBase
    {
        public Boolean PrintEmptyFields { get; set; }
        public Boolean PrintPageNumbers { get; set; }
        public Boolean ExerciseOnNextPage { get; set; }

        //Drukuj elementy
        public bool PrintTIK { get; set; }
        public bool PrintTime { get; set; }
        public bool PrintControlLevel { get; set; }
        public bool PrintBlackAndWhite { get; set; }
        public bool PrintCode { get; set; }
        public bool PrintIsRepeated { get; set; }
        public bool PrintDescription { get; set; }
        public bool PrintMaterials { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintGoals { get; set; }
        public bool PrintOptions { get; set; }
        public bool PrintContinuations { get; set; }
        public bool PrintProblemsAndSolutions { get; set; }
        public bool PrintClasses { get; set; }
        public bool PrintIntelligenceTypes { get; set; }
        public bool PrintPaths { get; set; }
        public bool PrintMethods { get; set; }
        public bool PrintTechnics { get; set; }
        public bool PrintMods { get; set; }
        public bool PrintScopes { get; set; }
        public bool PrintPrimalScope { get; set; }
        public bool PrintTags { get; set; }
        public bool PrintAchievements { get; set; }
        public bool PrintAditionalAchievements { get; set; }
        public bool PrintOptionalAchievements { get; set; }
        public bool PrintFiles { get; set; }
    }

    public class ExercisePdfViewModel : ExersisePdfBase
    {
        public Guid ID { get; set; }

        public Exercise ExerciseModel { get; set; }
    }

    /// <summary>
    /// Guids and Exercises are separate lists; nothing here ties one to the other or creates
    /// either, so both start null.
    /// </summary>
    public class ExercisesPdfViewModel : ExersisePdfBase
    {
        public List<Guid> Guids { get; set; }

        public List<Exercise> Exercises { get; set; }
    }

    /// <summary>
    /// The day bounds are kept as strings, the selected values of the two SelectListItem lists.
    /// </summary>
    public class DaysPdfOptionsViewModel : ExersisePdfBase
    {
        public Guid ScheduleID { get; set; }
        public List<SelectListItem> MinDayNumnerList { get; set; }
        public List<SelectListItem> MaxDayNumnerList { get; set; }
        public string SelectedMinDayNumber { get; set; }
        public string SelectedMaxDayNumber { get; set; }
    }

    /// <summary>
    /// Pairs a loaded schedule with the options chosen for it.
    /// </summary>
    public class DaysPdfPrintViewModel
    {
        public Schedule ScheduleModel { get; set; }
        public DaysPdfOptionsViewModel Options { get; set; }
    }

    public class EventsPdfOptionsViewModel : ExersisePdfBase
    {
        public Guid StudentClassId { get; set; }
    }

    /// <summary>
    /// The events of one schedule, grouped by a DateTime key, under that schedule's name.
    /// </summary>
    public class SchoolClassEventsCollections
    {
        public String ScheduleName { get; set; }
        public GroupedListCollection<ScheduleEventDbo, DateTime> Events { get; set; }
    }

    public class EventsPdfPrintViewModel
    {
        public List<SchoolClassEventsCollections> Schedules { get; set; }
        public EventsPdfOptionsViewModel Options { get; set; }

        /// <summary>
        /// Starts with an empty list so schedules can be added without a null check.
        /// </summary>
        public EventsPdfPrintViewModel()
        {
            Schedules = new List<SchoolClassEventsCollections>();
        }
    }
}

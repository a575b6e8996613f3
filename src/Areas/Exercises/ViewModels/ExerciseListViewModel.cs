/*
 * Two list models for views that show exercises, one over Exercise and one over ExercisePrint,
 * each with a lesson-hour count.
 */
using System.Collections.Generic;
using System.Web;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
    public class ExerciseListViewModel
    {
        public List<Exercise> ExercisesList { get; set; }
        public int HowManyLessonHours { get; set; }

        public ExerciseListViewModel()
        {
            // Starts with an empty list so a view can enumerate it before anything is added.
            ExercisesList = new List<Exercise>();
        }
    }

    public class ExercisePrintListViewModel
    {
        public List<ExercisePrint> ExercisesList { get; set; }
        public int HowManyLessonHours { get; set; }

        public ExercisePrintListViewModel()
        {
            ExercisesList = new List<ExercisePrint>();
        }
    }
}

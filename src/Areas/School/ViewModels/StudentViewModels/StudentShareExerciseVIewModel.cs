/*
 * Shapes the student's view of shared exercises as a three-level tree: day groups, each with a
 * Date and its shared exercises, and each exercise with its files and notes. The top model keeps
 * day groups in three separate lists. Every constructor here starts its lists empty, so views can
 * enumerate them without null checks.
 */
using System;
using System.Collections.Generic;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentViewModels
{
    public class StudentShareExerciseViewModel
    {
        public StudentShareExerciseViewModel()
        {
            Shares = new List<StudentShareExerciseModel>();
            TodayShares = new List<StudentShareExerciseModel>();
            TommorowShares = new List<StudentShareExerciseModel>();
        }

        public List<StudentShareExerciseModel> TodayShares { get; set; }
        public List<StudentShareExerciseModel> TommorowShares { get; set; }
        /// <summary>
        /// Shares is filled independently of the today and tomorrow lists, and nothing here moves
        /// groups between them.
        /// </summary>
        public List<StudentShareExerciseModel> Shares { get; set; }
    }

    public class StudentShareExerciseModel
    {
        public StudentShareExerciseModel()
        {
            SharedExercises = new List<ShareEx>();
        }
        public DateTime Date { get; set; }
        public List<ShareEx> SharedExercises { get; set; }
    }

    public class ShareEx
    {
        public ShareEx()
        {
            Files = new List<ShareFile>();
        }

        public Guid ID { get; set; }
        public Guid ExerciseID { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
        public List<ShareFile> Files { get; set; }
    }

    public class ShareFile
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string Note { get; set; }
    }
}

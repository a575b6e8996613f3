/*
 * Holds the form data for sharing exercises with students: a name, an optional show date, a
 * calendar switch, and two lists in which each student and each exercise has its own IsShared
 * flag. Exercise items also carry their attached files and a note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.Models
{
    public class ShareExerciseToStudentsModel
    {
        public Guid ID { get; set; }
        public Guid ScheduleDayID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so the form can be posted without a date.
        /// </summary>
        public DateTime? ShowDate { get; set; }
        public Boolean NotUseCalendar { get; set; }

        public List<ShareStudents> Students { get; set; }
        public List<ShareExercise> Exercises { get; set; }

    }
    public class ShareStudents
    {
        public Guid ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Boolean IsShared { get; set; }
    }
    public class ShareExercise
    {
        public Guid ID { get; set; }
        public Guid ExerciseID { get; set; }
        public string Name { get; set; }
        public Boolean IsShared { get; set; }
        public List<ExerciseShareFiles> ExerciseFiles { get; set; }
        public string Note { get; set; }
    }
}

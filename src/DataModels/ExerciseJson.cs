/*
 * Extends the exercise fields with the list of attached files; Files stays null until a caller
 * assigns it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ExerciseJson:ExerciseDbo
    {
        /// <summary>
        /// Pliki dodane do scenariusza
        /// </summary>
        public List<ExerciseFiles> Files
        {
            get;
            set;
        }
    }
}

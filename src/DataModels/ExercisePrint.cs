/*
 * Extends the exercise fields with a list of school classes and a flag for whether printing is
 * requested; the list starts null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ExercisePrint:ExerciseDbo
    {
        public List<SchoolClass> Classes
        {
            get;
            set;
        }
        /// <summary>
        /// Czy dokonac wydruku ?
        /// </summary>
        public bool Print
        {
            get;
            set;
        }

    }
}

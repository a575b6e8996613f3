using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// Klasa oznaczająca prowadzony scenariusz
    /// </summary>
    public class ScheduleExercise
    {
        /// <summary>
        /// Prowadzony scenariusz
        /// </summary>
        public Exercise ExerciseModel
        {
            // Nothing sets defaults here: ExerciseModel and ScopesList start null, and HowManyUses
            // starts at zero.
            get;
            set;
        }
        /// <summary>
        /// Moduły, których dotyczy dany scenariusz
        /// </summary>
        public List<string> ScopesList
        {
            get;
            set;
        }
        /// <summary>
        /// Ile razy dany scenariusz został wykonany
        /// </summary>
        public int HowManyUses
        {
            get;
            set;
        }
    }
}

/*
 * Defines exercise equality by ExercisesID alone, ignoring every other field, for use in
 * hash-based sets and LINQ set operations.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.Controllers {
    using System.Collections.Generic;

    using ZendaLio.Web.Hopscotch.DataModels;

    public class ExerciseComparer : IEqualityComparer<Exercise> {
        #region Methods

        /// <summary>
        /// Neither argument may be null, because ExercisesID is read without a check.
        /// </summary>
        public bool Equals(Exercise x, Exercise y) {
            if (x.ExercisesID == y.ExercisesID) {
                return true;
            }

            return false;
        }

        public int GetHashCode(Exercise e) { return e.ExercisesID.GetHashCode(); }

        #endregion
    }
}

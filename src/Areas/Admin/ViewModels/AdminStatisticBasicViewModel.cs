/*
 * One named statistic row holding an exercise count, a name and a minutes-with-lesson-hours pair.
 * The constructor creates TotalMinutes, so its totals start at zero rather than the object being
 * null.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    using System;
    using System.ComponentModel.DataAnnotations;

    public class AdminStatisticBasicViewModel {
        #region Properties

        public int InHowManyExercises { get; set; }
        public String Name { get; set; }
        public TotalMinutesModel TotalMinutes { get; set; }
        #endregion

        #region Constructors

        public AdminStatisticBasicViewModel() {
            this.TotalMinutes = new TotalMinutesModel();
        }

        #endregion
    }
}

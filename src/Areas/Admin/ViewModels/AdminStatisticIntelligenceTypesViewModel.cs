/*
 * Groups intelligence-type statistics: the integers Count3IntelligenceTypesInOneExercise and
 * LessonHours, plus one AdminStatisticBasicViewModel row per type. Only the list is created in the
 * constructor, so it starts empty while both integers start at zero.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class AdminStatisticIntelligenceTypesViewModel {
        #region Properties

        public int Count3IntelligenceTypesInOneExercise { get; set; }
        public int LessonHours { get; set; }
        public List<AdminStatisticBasicViewModel> IntelligenceTypeList { get; set; }
        #endregion

        #region Constructors

        public AdminStatisticIntelligenceTypesViewModel() {
            this.IntelligenceTypeList = new List<AdminStatisticBasicViewModel>();
        }

        #endregion
    }
}

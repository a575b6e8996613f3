/*
 * Pairs per-class statistic rows with a checkbox list of classes. Both lists are created empty in
 * the constructor and are never null, so views can enumerate them before any data is added.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    using ZendaLio.Web.Hopscotch.DataModels;

    public class AdminStatisticClassViewModel {
        #region Properties

        public List<AdminStatisticBasicViewModel> ClassList { get; set; }
        /// <summary>
        /// Rendered through the StatisticClassCheckbox template.
        /// </summary>
        [UIHint("StatisticClassCheckbox")]
        public List<SelectListItem> CheckboxClassList { get; set; } 
        #endregion

        #region Constructors

        public AdminStatisticClassViewModel() {
            this.ClassList = new List<AdminStatisticBasicViewModel>();
            this.CheckboxClassList = new List<SelectListItem>();
        }

        #endregion
    }
}

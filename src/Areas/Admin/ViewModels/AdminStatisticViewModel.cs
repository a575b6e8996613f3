/*
 * Gathers every admin statistic section into one model: three minute totals, scope rows,
 * intelligence-type and class sections, tag and method lists, and a StatisticType selector. The
 * constructor creates each nested model and list, so a view can render any section with zero
 * totals and empty lists before the statistics are filled in.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;

    using ZendaLio.Web.Hopscotch.DataModels;

    public class AdminStatisticViewModel {
        #region Properties

        public TotalMinutesModel TotalMinutesForAllExercises{ get; set; }
        public TotalMinutesModel TotalMinutesForNewTechnology { get; set; }
        public TotalMinutesModel TotalMinutesForInnovative { get; set; }
        public List<AdminStatisticBasicViewModel> ScopesList { get; set; }
        public AdminStatisticIntelligenceTypesViewModel IntelligenceTypeStatistic { get; set; }
        public AdminStatisticClassViewModel ClassesStatistic { get; set; }
        public List<Tag> Top5TagsList { get; set; }
        public List<Method> TopMethodsList { get; set; }
        /// <summary>
        /// Type has no initialiser, so it keeps its type's default value until a caller sets it.
        /// </summary>
        public StatisticType Type { get; set; }        
        #endregion

        #region Constructors

        public AdminStatisticViewModel() {
            this.TotalMinutesForAllExercises = new TotalMinutesModel();            
            this.TotalMinutesForNewTechnology = new TotalMinutesModel();            
            this.TotalMinutesForInnovative = new TotalMinutesModel();            
            this.ScopesList = new List<AdminStatisticBasicViewModel>();
            this.IntelligenceTypeStatistic = new AdminStatisticIntelligenceTypesViewModel();
            this.ClassesStatistic = new AdminStatisticClassViewModel();
            this.Top5TagsList = new List<Tag>();
            this.TopMethodsList = new List<Method>();
        }

        #endregion
    }
}

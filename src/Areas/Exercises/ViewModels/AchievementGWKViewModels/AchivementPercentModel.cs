using System;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels
{
    /// <summary>
    /// The percent of an achievement that its exercises reach.
    /// </summary>
    public class AchivementPercentModel
    {
        public Guid ID { get; set; }

        public int Percent { get; set; }
    }
}

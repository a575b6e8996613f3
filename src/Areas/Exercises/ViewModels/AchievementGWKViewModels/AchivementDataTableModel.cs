using System;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.AchievementGWKViewModels
{
    /// <summary>
    /// One row of the achievements table; Classes, Scopes and Type hold text the search filters on.
    /// </summary>
    public class AchivementDataTableModel
    {
        public Guid ID { get; set; }

        public Guid TempID { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public int ExercisesCount { get; set; }

        public int Procent { get; set; }

        public string IsAdditional { get; set; }

        public string Classes { get; set; }

        public string Scopes { get; set; }

        public string Type { get; set; }
    }
}

using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;

using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Models.Entities;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels
{
    using DataAnnotationsExtensions;
    using School = Areas.Exercises.Models.Entities.School;

    /// <summary>
    /// Filled by ShareGameBinder, which Application_Start registers. School here refers to the
    /// Exercises entity, not the School area namespace.
    /// </summary>
    public partial class ShareGamesViewModel
    {
        public string Subject { get; set; }

        public string Description { get; set; }

        public List<Exercise> ExercisesToShare { get; set; }

        public List<School> TargerSchools { get; set; }

        public List<Teacher> TargetTeachers { get; set; }

        public List<Class> TargetClasses { get; set; }

        public bool PublicExercises { get; set; }
    }


}

/*
 * Describes one checkbox section: a header, an accordion id, a name, and the
 * exercise-to-achievement items it lists.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels
{
    public class CheckboxListExerciseToAchievementGWKViewModel
    {
        public String Header { get; set; }
        public String AccordionID { get; set; }
        public String Name { get; set; }

        public IEnumerable<ExerciseToAchievementGWKViewModel> ListOfEtAItems { get; set; }
    }
}

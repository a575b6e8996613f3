/*
 * Registers the "Exercises" area and routes Exercises/{controller}/{action}/{id} to its
 * controllers, with Home and Index as defaults.
 */
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises
{
    public class ExerciseAreaRegistration : AreaRegistration 
    {
        public override string AreaName 
        {
            get 
            {
                return "Exercises";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context) 
        {
            // For example, Exercises/Technic/Edit/{guid} reaches TechnicController.Edit with that
            // id, and Exercises alone reaches Home/Index.
            context.MapRoute(
                "Exercises_default",
                "Exercises/{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}

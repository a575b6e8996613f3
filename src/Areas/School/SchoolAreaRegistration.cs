/*
 * Registers the School area with ASP.NET MVC so that URLs shaped School/{controller}/{action}/{id}
 * reach its controllers, with Home and Index as defaults and id allowed to be absent.
 */
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.School
{
    public class SchoolAreaRegistration : AreaRegistration 
    {
        public override string AreaName 
        {
            get 
            {
                return "School";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context) 
        {
            context.MapRoute(
                "School_default",
                "School/{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}

/*
 * Registers the Admin area and maps its single route, so URLs under Admin/ reach controllers
 * inside that area.
 */
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Admin
{
    /// <summary>
    /// Registers the Admin area (statistics).
    /// </summary>
    public class AdminAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "Admin";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            // The controller segment has no default, so a bare Admin/ matches nothing; action
            // falls back to Index and id may be left out.
            context.MapRoute(
                "Admin_default",
                "Admin/{controller}/{action}/{id}",
                new { action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}

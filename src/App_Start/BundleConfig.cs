/*
 * Registers two bundles with ASP.NET optimization: a script bundle of jQuery, jQuery UI and the
 * validation and unobtrusive AJAX plugins, and a style bundle of the jQuery UI theme plus the site
 * stylesheet.
 */
using System.Web.Optimization;

namespace ZendaLio.Web.Hopscotch.App_Start
{
    public class BundleConfig
    {
        /// <summary>
        /// The client libraries come from package.json into node_modules.
        /// </summary>
        public static void RegisterBundles(BundleCollection bundles)
        {
            // Scripts load in the listed order, so jQuery must stay first for the plugins after it
            // to attach to it.
            bundles.Add(new ScriptBundle("~/bundles/jquery").Include(
                "~/node_modules/jquery/dist/jquery.min.js",
                "~/node_modules/jquery-ui-dist/jquery-ui.min.js",
                "~/node_modules/jquery-validation/dist/jquery.validate.min.js",
                "~/node_modules/jquery-validation-unobtrusive/dist/jquery.validate.unobtrusive.min.js",
                "~/node_modules/jquery-ajax-unobtrusive/dist/jquery.unobtrusive-ajax.min.js"));
            bundles.Add(new StyleBundle("~/Content/css").Include(
                "~/node_modules/jquery-ui-dist/jquery-ui.min.css",
                "~/Content/Site.css"));
        }
    }
}

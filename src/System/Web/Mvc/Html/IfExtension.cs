using System.Web.Mvc;
using System.Web.Routing;
using Newtonsoft.Json;

namespace System.Web.Mvc.Html
{
    public static class IfExtension
    {
        /// <summary>
        /// The caller builds the markup before the check; false only drops it.
        /// </summary>
        public static MvcHtmlString If(this MvcHtmlString value, bool evaluation)
        {
            return evaluation ? value : MvcHtmlString.Empty;
        }
    }
}

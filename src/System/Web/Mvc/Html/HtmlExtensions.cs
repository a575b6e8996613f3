/*
 * Helpers for deferred view output and absolute URLs. Resource stores a Razor template in
 * per-request HttpContext.Items under a type key. RenderResources later writes every template
 * stored under that key, in registration order. A template therefore only appears if its Resource
 * call runs before the matching RenderResources call in the rendering sequence. ContentFullPath
 * prefixes an app-relative path with the request's scheme and host.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;

namespace System.Web.Mvc.Html
{
    public static class HtmlExtensions
    {
        public static IHtmlString Resource(this HtmlHelper HtmlHelper, Func<dynamic, HelperResult> Template, string Type)
        {
            // The first call for a key creates the list, and later calls append to it, so each key
            // accumulates templates for the whole request.
            if (HtmlHelper.ViewContext.HttpContext.Items[Type] != null)
            {
                ((List<Func<dynamic, HelperResult>>)HtmlHelper.ViewContext.HttpContext.Items[Type]).Add(Template);
            }
            else
            {
                HtmlHelper.ViewContext.HttpContext.Items[Type] = new List<Func<dynamic, HelperResult>>() { Template };
            }

            // Returns an empty string so the call site itself renders nothing.
            return new HtmlString(string.Empty);
        }

        public static IHtmlString RenderResources(this HtmlHelper HtmlHelper, string Type)
        {
            if (HtmlHelper.ViewContext.HttpContext.Items[Type] != null)
            {
                List<Func<dynamic, HelperResult>> Templates = (List<Func<dynamic, HelperResult>>)HtmlHelper.ViewContext.HttpContext.Items[Type];

                foreach (Func<dynamic, HelperResult> Template in Templates)
                {
                    if (Template != null)
                    {
                        // Templates are invoked with a null model and written straight to the view
                        // writer, not returned.
                        HtmlHelper.ViewContext.Writer.Write(Template(null));
                    }
                }
            }

            return new HtmlString(string.Empty);
        }

        public static string ContentFullPath(this UrlHelper url, string virtualPath)
        {
            Uri uri = url.RequestContext.HttpContext.Request.Url;
            // For example, with the app mounted at "/app", "~/Content/site.css" becomes
            // "/app/Content/site.css", prefixed by the scheme and authority, which includes any
            // non-default port.
            return string.Format("{0}://{1}{2}", uri.Scheme, uri.Authority, System.Web.VirtualPathUtility.ToAbsolute(virtualPath));
        }
    }
}

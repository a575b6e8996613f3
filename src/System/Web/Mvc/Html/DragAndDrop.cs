/*
 * HTML helper that builds the markup for a two-list drag-and-drop control. The left list renders
 * each value of the supplied pool through one partial view. The right list renders the items held
 * by the model property selected by the expression through another partial. A null argument omits
 * its list. The element ids are fixed strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web.Mvc.Html;

namespace System.Web.Mvc.Html
{
    public static class DragAndDrop
    {
        public static MvcHtmlString DragAndDropFor<TModel>(this HtmlHelper<TModel> htmlHelper, 
                                  Expression<Func<TModel, IEnumerable<SelectListItem>>> expression,
                                  IEnumerable<SelectListItem> listOfValues, string partialViewNameNormal, string partialViewNameSelected)
        {
            // Evaluate metadata
            var containerMetadata = expression != null ? ModelMetadata.FromLambdaExpression(expression, htmlHelper.ViewData) : null;

            // HTML
            StringBuilder sb = new StringBuilder();

            sb.Append("<div class=\"draganddrop\">");

            if (listOfValues != null)
            {
                sb.Append("<div id=\"items\"><ul id=\"itemsList\">");
                // An empty pool renders one Polish placeholder item saying that no students remain
                // unassigned to a class.
                if (listOfValues.Count() > 0)
                {
                    foreach(var item in listOfValues)
                    {
                        // The partial output is inserted as already-rendered HTML, with no further
                        // encoding.
                        sb.Append(htmlHelper.Partial(partialViewNameNormal, item).ToString());
                    }
                }
                else
                {
                    sb.Append("<li>Brak uczniów, którzy nie zostali przypisani do żadnej klasy</li>");
                }
                
                sb.Append("</ul></div>");

            }
            if (expression != null)
            {
                // A null model property renders as an empty selected list rather than failing.
                var listOfSelects = containerMetadata.Model != null ? (IEnumerable<SelectListItem>)(containerMetadata.Model) : new List<SelectListItem>();
                sb.Append("<div id=\"selectedItems\"><ul id=\"selectedItemsList\">");
                foreach (var item in listOfSelects)
                {
                    sb.Append(htmlHelper.Partial(partialViewNameSelected,item).ToString());
                }
                sb.Append("</ul></div>");
            }
            // The clearing div closes the layout after the two lists.
            sb.Append("<div class=\"clearfix\"></div>");
            sb.Append("</div>");
            return MvcHtmlString.Create(sb.ToString());
        }
    }
}

using System.Web;
using System.Web.Mvc;

namespace System.Web.Mvc.Html {
    public static class TemplateExtension {

        /// <summary>
        /// Skips EntityState properties, complex types and metadata already visited, which stops
        /// recursion through related objects.
        /// </summary>
        public static bool ShouldShow(this HtmlHelper html, ModelMetadata metadata, ViewDataDictionary viewData) {
            return metadata.ShowForDisplay
                      && metadata.ModelType != typeof(System.Data.Entity.EntityState)
                      && !metadata.IsComplexType
                      && !viewData.TemplateInfo.Visited(metadata);
        }
    }
}

// Stand-in for Microsoft.AspNet.Web.Optimization (System.Web.Optimization), which is not served here.
// Only what the project calls: BundleTable.Bundles, ScriptBundle/StyleBundle with Include, and
// Scripts.Render/Styles.Render, which write one tag per included file (no bundling or minifying).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace System.Web.Optimization
{
    public class Bundle
    {
        private readonly List<string> _paths = new List<string>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; private set; }

        public IEnumerable<string> Paths
        {
            get { return _paths; }
        }

        public Bundle Include(params string[] virtualPaths)
        {
            // Paths are stored exactly as given: System.Web.Optimization's Include expands the
            // {version} token and * wildcards against the files on disk, but this stub passes such
            // a pattern unchanged to Render, which writes it as a literal URL.
            _paths.AddRange(virtualPaths);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }

    public class BundleCollection : List<Bundle>
    {
        public Bundle GetBundleFor(string virtualPath)
        {
            return this.FirstOrDefault(b => string.Equals(b.Path, virtualPath, StringComparison.OrdinalIgnoreCase));
        }
    }

    public static class BundleTable
    {
        private static readonly BundleCollection _bundles = new BundleCollection();

        public static BundleCollection Bundles
        {
            get { return _bundles; }
        }
    }

    internal static class BundleRenderer
    {
        internal static IHtmlString Render(string format, string[] paths)
        {
            var html = new StringBuilder();
            foreach (var path in paths)
            {
                var bundle = BundleTable.Bundles.GetBundleFor(path);
                foreach (var file in bundle != null ? bundle.Paths : new[] { path })
                {
                    html.AppendFormat(format, HttpUtility.HtmlAttributeEncode(VirtualPathUtility.ToAbsolute(file))).AppendLine();
                }
            }
            return new HtmlString(html.ToString());
        }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleRenderer.Render("<script src=\"{0}\"></script>", paths);
        }
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths)
        {
            return BundleRenderer.Render("<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\" />", paths);
        }
    }
}

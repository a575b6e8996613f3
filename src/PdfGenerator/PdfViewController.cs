using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;

namespace ZendaLio.Web.PdfGenerator
{
    /// <summary>
    /// Base of the controllers that print: ViewPdf renders a view to HTML and turns it into a PDF
    /// with wkhtmltopdf.
    /// </summary>
    public class PdfViewController : Controller
    {
        // Debian's wkhtmltopdf (Qt without the wkhtmltopdf patches) has no headers or footers and
        // paints each page's text area white. So the numbers and the background are printed on
        // "paper" pages of their own (no margins) laid under the text with qpdf, and the background
        // is repeated under the text in its own HTML, cut to the text area. Sizes (tried): the body
        // is PageWidth CSS px wide and WebKit fits it to the A4 width, so a page is PageHeight px
        // high, the text area between the 15 mm margins TextHeight px, the top margin TopMargin px.
        private const int PageWidth = 1050, PageHeight = 1486, TextHeight = 1336, TopMargin = 75;
        private const string TextMargins = "-T 15mm -B 15mm", PaperMargins = "-T 0 -B 0";
        private const string Page = "<div class=\"pdf-page\" style=\"top: {0}px; height: {1}px; background-position: 0 {2}px\">{3}</div>";

        /// <summary>
        /// Renders viewName with the model and returns it as a PDF named fileName. The font and the
        /// background image are used when their files exist; the background stands on every page.
        /// With printPageNumbers each page is numbered; with exerciseOnNextPage each element of
        /// class "exercise" after the first begins a new page.
        /// </summary>
        protected ActionResult ViewPdf(string pageTitle, string viewName, object model, string fileName,
            string fontPath, string backgroundImagePath, bool printPageNumbers, bool exerciseOnNextPage)
        {
            string background = MapExisting(backgroundImagePath);
            string head = Head(pageTitle, MapExisting(fontPath), background, exerciseOnNextPage);
            string body = RenderView(viewName, model);
            string dir = Path.Combine(Path.GetTempPath(), "pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string pdf = HtmlToPdf(dir, "text", head + body, TextMargins);
                if (background != null || printPageNumbers)
                {
                    // The pages are known once the text is printed: each gets its block of paper.
                    int pages = Regex.Matches(System.IO.File.ReadAllText(pdf, Encoding.ASCII), @"/Type\s*/Page[^s]").Count;
                    var text = new StringBuilder(head + body);
                    var paper = new StringBuilder(head);
                    for (int i = 0; i < pages; i++)
                    {
                        // The blocks stop 2 px short of the page so that they never add a page.
                        text.AppendFormat(Page, i * TextHeight, TextHeight - 2, -TopMargin, "");
                        paper.AppendFormat(Page, i * PageHeight, PageHeight - 2, 0, printPageNumbers ? "<span>" + (i + 1) + "</span>" : "");
                    }
                    if (background != null)
                    {
                        pdf = HtmlToPdf(dir, "text-on-paper", text.ToString(), TextMargins);
                    }
                    string output = Path.Combine(dir, "output.pdf");
                    Run("qpdf", Quote(pdf) + " --underlay " + Quote(HtmlToPdf(dir, "paper", paper.ToString(), PaperMargins)) + " -- " + Quote(output));
                    pdf = output;
                }
                return File(System.IO.File.ReadAllBytes(pdf), "application/pdf", fileName);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        private string MapExisting(string virtualPath)
        {
            if (string.IsNullOrEmpty(virtualPath)) return null;
            string path = Server.MapPath(virtualPath);
            return System.IO.File.Exists(path) ? path : null;
        }

        private string RenderView(string viewName, object model)
        {
            ViewData.Model = model;
            var view = ViewEngines.Engines.FindPartialView(ControllerContext, viewName);
            if (view.View == null)
            {
                throw new InvalidOperationException("View not found: " + viewName);
            }
            var body = new StringWriter();
            view.View.Render(new ViewContext(ControllerContext, view.View, ViewData, TempData, body), body);
            view.ViewEngine.ReleaseView(ControllerContext, view.View);
            return body.ToString();
        }

        /// <summary>
        /// The document up to the start of the body's content; HtmlToPdf closes it.
        /// </summary>
        private static string Head(string pageTitle, string font, string background, bool exerciseOnNextPage)
        {
            var style = new StringBuilder();
            style.AppendFormat("body {{ margin: 0; padding: 0 90px; width: {0}px; box-sizing: border-box; font-size: 20px; word-wrap: break-word; }} img {{ max-width: 100%; }}", PageWidth);
            style.AppendFormat(" .pdf-page {{ position: absolute; left: 0; width: {0}px; z-index: -1; }} .pdf-page span {{ position: absolute; bottom: 35px; width: 100%; text-align: center; }}", PageWidth);
            if (font != null)
            {
                style.AppendFormat(" @font-face {{ font-family: 'PdfFont'; src: url('{0}'); }} body {{ font-family: 'PdfFont', serif; }}", new Uri(font).AbsoluteUri);
            }
            if (background != null)
            {
                style.AppendFormat(" .pdf-page {{ background: url('{0}') no-repeat; background-size: {1}px {2}px; }}", new Uri(background).AbsoluteUri, PageWidth, PageHeight);
            }
            if (exerciseOnNextPage)
            {
                style.Append(" .exercise ~ .exercise { page-break-before: always; }");
            }
            return string.Format("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>{0}</title><style>{1}</style></head><body>",
                System.Web.HttpUtility.HtmlEncode(pageTitle), style);
        }

        private static string HtmlToPdf(string dir, string name, string html, string margins)
        {
            string input = Path.Combine(dir, name + ".html"), output = Path.Combine(dir, name + ".pdf");
            System.IO.File.WriteAllText(input, html + "</body></html>", Encoding.UTF8);
            Run("wkhtmltopdf", "--quiet --encoding utf-8 --page-size A4 -L 0 -R 0 " + margins + " --enable-local-file-access " + Quote(input) + " " + Quote(output));
            return output;
        }

        private static string Quote(string path)
        {
            return "\"" + path + "\"";
        }

        private static void Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
            using (var process = Process.Start(start))
            {
                process.StandardOutput.ReadToEndAsync();
                string errors = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // qpdf ends with 3 when it only warns.
                if (process.ExitCode != 0 && !(program == "qpdf" && process.ExitCode == 3))
                {
                    throw new InvalidOperationException(program + " failed: " + errors);
                }
            }
        }
    }
}

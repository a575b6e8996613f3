using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web.Mvc;

namespace ZendaLio.Web.PdfGenerator
{
    /// <summary>
    /// Base of the controllers that print: ViewPdf renders a view to HTML and turns it into a PDF
    /// with wkhtmltopdf.
    /// </summary>
    public class PdfViewController : Controller
    {
        /// <summary>
        /// Renders viewName with the model and returns it as a PDF named fileName. The font and the
        /// background image are used when their files exist; the background stands on every page.
        /// With printPageNumbers each page is numbered; with exerciseOnNextPage each element of
        /// class "exercise" after the first begins a new page.
        /// </summary>
        protected ActionResult ViewPdf(string pageTitle, string viewName, object model, string fileName,
            string fontPath, string backgroundImagePath, bool printPageNumbers, bool exerciseOnNextPage)
        {
            string html = RenderHtml(pageTitle, viewName, model, MapExisting(fontPath), MapExisting(backgroundImagePath), exerciseOnNextPage);
            return File(HtmlToPdf(html, printPageNumbers), "application/pdf", fileName);
        }

        private string MapExisting(string virtualPath)
        {
            if (string.IsNullOrEmpty(virtualPath)) return null;
            string path = Server.MapPath(virtualPath);
            return System.IO.File.Exists(path) ? path : null;
        }

        private string RenderHtml(string pageTitle, string viewName, object model, string font, string background, bool exerciseOnNextPage)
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

            var style = new StringBuilder("body { margin: 0; padding: 10mm; }");
            if (font != null)
            {
                style.AppendFormat(" @font-face {{ font-family: 'PdfFont'; src: url('{0}'); }} body {{ font-family: 'PdfFont', serif; }}", new Uri(font).AbsoluteUri);
            }
            if (background != null)
            {
                // One A4 page is 1123 CSS pixels high at the zoom wkhtmltopdf is run with.
                style.AppendFormat(" html {{ background: url('{0}') repeat-y; background-size: 794px 1123px; }}", new Uri(background).AbsoluteUri);
            }
            if (exerciseOnNextPage)
            {
                style.Append(" .exercise + .exercise { page-break-before: always; }");
            }
            return string.Format("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>{0}</title><style>{1}</style></head><body>{2}</body></html>",
                System.Web.HttpUtility.HtmlEncode(pageTitle), style, body);
        }

        private static byte[] HtmlToPdf(string html, bool printPageNumbers)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string input = Path.Combine(dir, "page.html"), output = Path.Combine(dir, "page.pdf");
                System.IO.File.WriteAllText(input, html, Encoding.UTF8);
                Run("--quiet --encoding utf-8 --page-size A4 -B 0 -L 0 -R 0 -T 0 --enable-local-file-access " + Quote(input) + " " + Quote(output));
                byte[] pdf = System.IO.File.ReadAllBytes(output);
                return printPageNumbers ? NumberPages(pdf, dir) : pdf;
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The Debian build of wkhtmltopdf has no footers, so the numbers are printed on pages of
        /// their own and laid over the document with qpdf.
        /// </summary>
        private static byte[] NumberPages(byte[] pdf, string dir)
        {
            string document = Path.Combine(dir, "document.pdf"), numbers = Path.Combine(dir, "numbers.html");
            string numbersPdf = Path.Combine(dir, "numbers.pdf"), output = Path.Combine(dir, "numbered.pdf");
            System.IO.File.WriteAllBytes(document, pdf);
            int pages = CountPages(pdf);
            var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><style>body { margin: 0; } div { position: relative; height: 1122px; page-break-after: always; } span { position: absolute; bottom: 30px; width: 100%; text-align: center; font-size: 12px; }</style></head><body>");
            for (int i = 1; i <= pages; i++)
            {
                html.AppendFormat("<div><span>{0}</span></div>", i);
            }
            System.IO.File.WriteAllText(numbers, html.Append("</body></html>").ToString(), Encoding.UTF8);
            Run("--quiet --encoding utf-8 --page-size A4 -B 0 -L 0 -R 0 -T 0 " + Quote(numbers) + " " + Quote(numbersPdf));
            Run(Quote(document) + " --overlay " + Quote(numbersPdf) + " --to=1-" + pages + " -- " + Quote(output), "qpdf");
            return System.IO.File.ReadAllBytes(output);
        }

        private static int CountPages(byte[] pdf)
        {
            string text = Encoding.ASCII.GetString(pdf);
            return Math.Max(1, System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page[^s]").Count);
        }

        private static string Quote(string path)
        {
            return "\"" + path + "\"";
        }

        private static void Run(string arguments, string program = "wkhtmltopdf")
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
                string errors = process.StandardError.ReadToEnd();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0 && !(program == "qpdf" && process.ExitCode == 3))
                {
                    throw new InvalidOperationException(program + " failed: " + errors);
                }
            }
        }
    }
}

/*
 * Accepts file uploads into a temporary area, streams stored files back under a readable name, and
 * removes temporary files on request. Upload answers with either a partial view describing the
 * temporary file or a JSON error. Download looks up the file record by ID and serves it from the
 * main upload folder.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
using ZendaLio.Web.Hopscotch.Helpers.UploadFiles;
using System.IO;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers;
using Path = System.IO.Path;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public class UploadFileController : Controller
    {
        private readonly IRepository _repository;

        /// <summary>
        /// 5242880 bytes is 5 × 1024 × 1024. The field is static and not readonly, so it is shared
        /// by all requests and can be reassigned.
        /// </summary>
        public static int MAX_FILE_SIZE = 5242880;

        public UploadFileController(IRepository repository)
        {
            _repository = repository;
        }

        [HttpPost]
        [Authorize(Roles = "Admins")]
        public ActionResult Upload(HttpPostedFileBase file)
        {
            UploadFileViewModel model = new UploadFileViewModel();
            // Every upload starts out temporary. Url and Type stay empty unless FileManager
            // reports a saved file name.
            model.IsTemporary = true;
            model.Url = String.Empty;

            // The file is saved to the temporary area before its size is checked; an oversized
            // file is removed from there again.
            var fileName = file != null ? FileManager.SaveTempFile(file) : String.Empty;
            if (!String.IsNullOrEmpty(fileName))
            {
                model.Url = fileName;
                model.Type = file.ContentType;
            }

            bool valid = true;

            if (String.IsNullOrEmpty(fileName) || file.ContentLength > MAX_FILE_SIZE)
            {
                valid = false;
                FileManager.DeleteTempFile(fileName);
            }

            if (valid)
            {
                return PartialView("~/Areas/Exercises/Views/Shared/Partials/_UploadFileViewModel.cshtml", model);
            }

            // A missing, empty, refused or oversized file gets a JSON error in place of the
            // partial view, so the client has to handle both kinds of response.
            return Json(new { error = "Błędny plik prosze o wybranie innego pliku" });
        }

        [Authorize(Roles = "Admins, Teachers,Students")]
        public FilePathResult Download(Guid id)
        {
            var mainPath = FileManager.UPLOAD_MAIN_PATH;
            var file = _repository.First<UploadFile>(x => x.FileID == id);

            if (file != null)
            {
                // Path.GetFileName keeps only the last segment of the stored Url, so the file is
                // always looked for directly inside the main upload folder.
                var path = Path.Combine(mainPath, Path.GetFileName(file.Url));
                // The extension is the text after the last dot. Url "x1.pdf" with Name "Report"
                // downloads as "Report.pdf". With no dot, LastIndexOf gives -1, so the whole Url
                // becomes the extension.
                var extension = file.Url.Substring(file.Url.LastIndexOf('.') + 1);
                var fileDownloadName = string.Format("{0}.{1}", file.Name, extension);

                return File(path, file.Type, fileDownloadName);
            }

            // A null result is returned when no record matches the ID.
            return null;
        }


        [HttpPost]
        [Authorize(Roles = "Admins")]
        [ActionName("Delete")]
        public JsonResult DeleteConfirmedJson(UploadFileViewModel file)
        {
            string message = string.Empty;
            bool removed = false;

            if (file.IsTemporary)
            {
                removed = FileManager.DeleteTempFile(file.Url);
                message = removed ? "Tymczasowy plik został usunięty." : "Problem z usunięciem pliku.";
            }
            else
            {
                // Non-temporary files are reported as removed without any deletion being done in
                // this action.
                removed = true;
                message = "Plik został usunięty.";
            }

            return new JsonResult { Data = new { message = message, valid = removed } };
        }
    }
}

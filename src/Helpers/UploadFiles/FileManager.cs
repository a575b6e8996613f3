/*
 * Stores uploaded files under the site's Files folder, with a Temp subfolder for staging. Saves
 * give each upload a GUID name that keeps its original extension and return only the bare file
 * name, or an empty string on failure. Delete methods reduce their argument to a file name inside
 * the fixed folder. MoveFile moves a staged file from Temp to the main folder and then records it
 * in the database, so the temp save must come first.
 */
using ZendaLio.Web.Hopscotch.DataModels;
using System;
using System.IO;
using System.Web;
using Path = System.IO.Path;

namespace ZendaLio.Web.Hopscotch.Helpers.UploadFiles
{
    /// <summary>
    /// Class that manages file upload
    /// </summary>
    public class FileManager
    {
        /// <summary>
        /// These are computed when the type is first used, through HttpContext.Current, so that
        /// first use must happen during a request.
        /// </summary>
        public static string UPLOAD_TEMP_PATH = HttpContext.Current.Server.MapPath("~/Files/Temp");
        public static string UPLOAD_MAIN_PATH = HttpContext.Current.Server.MapPath("~/Files/");

        /// <summary>
        /// Extensions the web server runs as code: files with them are not saved under the web root.
        /// </summary>
        private static readonly string[] EXECUTABLE_EXTENSIONS = { ".aspx", ".asmx", ".ashx", ".axd", ".cshtml", ".vbhtml", ".svc", ".rem", ".soap" };

        /// <summary>
        /// Save the file
        /// </summary>
        /// <param name="file">File to save</param>
        /// <returns>Return file name or string.empty if impossible</returns>
        public static string SaveFile(HttpPostedFileBase file)
        {
            string uniqueFilePath = string.Empty;
            if (CanBeSaved(file))
            {
                //create unique file name
                var uniquefilename = Guid.NewGuid();
                // For example, "notes.PDF" becomes "<guid>.PDF". Only the extension of the client
                // name is kept.
                var filename = string.Format("{0}{1}", uniquefilename.ToString(), Path.GetExtension(file.FileName));
                uniqueFilePath = Path.Combine(UPLOAD_MAIN_PATH, Path.GetFileName(filename));

                try
                {
                    file.SaveAs(uniqueFilePath);
                    // Returns the bare name, not the full path, so callers store names that
                    // DeleteFile and MoveFile resolve against the folders again.
                    return filename;
                }
                catch (Exception ex)
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        public static string SaveTempFile(HttpPostedFileBase file)
        {
            string uniqueFilePath = string.Empty;
            if (CanBeSaved(file))
            {
                //create unique file name
                var uniquefilename = Guid.NewGuid();
                var filename = string.Format("{0}{1}", uniquefilename.ToString(), Path.GetExtension(file.FileName));
                // Same naming as SaveFile, but the file goes to the Temp folder, where MoveFile
                // looks for it later.
                uniqueFilePath = Path.Combine(UPLOAD_TEMP_PATH, Path.GetFileName(filename));

                try
                {
                    file.SaveAs(uniqueFilePath);
                    return filename;
                }
                catch (Exception ex)
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A file with content and an extension the web server does not run.
        /// </summary>
        private static bool CanBeSaved(HttpPostedFileBase file)
        {
            // Empty uploads are refused, and the extension test ignores case, so "page.ASPX" is
            // refused as well.
            return file.ContentLength > 0 && !Array.Exists(EXECUTABLE_EXTENSIONS, x => x.Equals(Path.GetExtension(file.FileName), StringComparison.OrdinalIgnoreCase));
        }

        public static bool DeleteTempFile(string filename)
        {
            // GetFileName keeps only the last path segment, so the target always resolves inside
            // the Temp folder.
            var filePath = Path.Combine(UPLOAD_TEMP_PATH, Path.GetFileName(filename));

            // A missing file reports false instead of throwing; a failed delete also reports
            // false.
            if (!File.Exists(filePath))
            {
                return false;
            }

            try
            {
                File.Delete(filePath);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool DeleteFile(string filename)
        {
            // Same resolution as DeleteTempFile, against the main upload folder.
            var filePath = Path.Combine(UPLOAD_MAIN_PATH, Path.GetFileName(filename));

            if (!File.Exists(filePath))
            {
                return false;
            }

            try
            {
                File.Delete(filePath);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static UploadFile MoveFile(UploadFile file)
        {
            // The stored Url is reduced to its file name, which must match the name returned by
            // SaveTempFile.
            var oldFilePath = Path.Combine(UPLOAD_TEMP_PATH, Path.GetFileName(file.Url));
            var newFilePath = Path.Combine(UPLOAD_MAIN_PATH, Path.GetFileName(file.Url));


            try
            {
                // The move comes before the insert. A failed move adds no record, but a failed
                // insert leaves the file already in the main folder.
                File.Move(oldFilePath, newFilePath);
                using (var db = new Hopscotch_Entities())
                {
                    db.hopscotch_UploadFiles.AddObject(file);
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return file;
        }
    }
}

/*
 * Action result that streams a zip archive straight into the HTTP response. Files are taken from a
 * three-level day / exercise / file model, and each file is stored under the path
 * "DayName/ExerciseName/FileName". Files missing from disk are skipped silently. ScheduleZipModel
 * and ExerciseZipModel create empty child lists, so nested loops never meet a null list on new
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Web.Mvc;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace ZendaLio.Web.Hopscotch.Helpers.Results
{
    public class ZipResult : ActionResult
    {
        IEnumerable<ScheduleZipModel> _files;

        string _fileName;
        public string FileName
        {
            get
            {
                // A null name falls back to a fixed default archive name.
                return _fileName ?? "pliki.zip";
            }
            set
            {
                _fileName = value;
            }
        }

        public ZipResult(string fileName, IEnumerable<ScheduleZipModel> files)
        {
            _files = files;
            FileName = fileName;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            try
            {
                // Set response ContentType and Headers
                context.HttpContext.Response.ContentType = "application/zip";
                // An "attachment" disposition makes the browser download the archive rather than
                // display it.
                context.HttpContext.Response.AppendHeader("content-disposition", string.Format("attachment; filename={0}", FileName));

                using (ZipOutputStream outStream = new ZipOutputStream(context.HttpContext.Response.OutputStream))
                {
                    // Level 3 trades a lower compression ratio for less CPU time per request.
                    outStream.SetLevel(3); // 0-9, 9 being the highest level of compression

                    foreach (var day in _files)
                    {

                        foreach (var exercise in day.Exercises)
                        {
                            foreach (var ef in exercise.Files)
                            {
                                // Checking existence per file means a bad path only drops that one
                                // entry instead of failing the whole download.
                                var fileInfo = new FileInfo(ef.Path);
                                if (fileInfo.Exists)
                                {
                                    var entry =
                                         new ICSharpCode.SharpZipLib.Zip.ZipEntry(string.Format("{0}/{1}/{2}", day.DayName, exercise.Name, ef.Name))
                                         {
                                             DateTime = DateTime.Now,
                                             Size = fileInfo.Length
                                         };
                                    // An entry must be opened before its bytes are written and
                                    // closed before the next entry begins.
                                    outStream.PutNextEntry(entry);

                                    // The 4 KB buffer is only a copy chunk, so large files are
                                    // never loaded whole into memory.
                                    byte[] buffer = new byte[4096];
                                    using (var fs = File.OpenRead(ef.Path))
                                    {
                                        StreamUtils.Copy(fs, outStream, buffer);
                                    }

                                    outStream.CloseEntry();
                                }
                            }
                        }
                    }
                    // With the stream marked as owner, disposing the zip stream at the end of the
                    // using block also closes the response output stream.
                    outStream.IsStreamOwner = true;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }

    public class ScheduleZipModel
    {
        public string DayName { get; set; }
        public List<ExerciseZipModel> Exercises { get; set; }

        public ScheduleZipModel()
        {
            this.Exercises = new List<ExerciseZipModel>();
        }
    }

    public class ExerciseZipModel
    {
        public string Name { get; set; }
        public List<FileZipModel> Files { get; set; }

        public ExerciseZipModel()
        {
            this.Files = new List<FileZipModel>();
        }
    }

    public class FileZipModel
    {
        public string Name { get; set; }
        /// <summary>
        /// Absolute disk path read by FileInfo and File.OpenRead.
        /// </summary>
        public string Path { get; set; }
    }

}

/*
 * Describes one attached file. Only Name is required; the identifiers and URL are plain strings
 * that may be null, and IsTemporary stays false until set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels
{
    public class UploadFileViewModel
    {

        public bool IsTemporary { get; set; }

        [Required(ErrorMessage = "to pole jest wymagane")]
        public string Name { get; set; }

        public string FileID { get; set; }

        public string Type { get; set; }

        public string ExerciseID { get; set; }

        public string Url { get; set; }
        
    }
}

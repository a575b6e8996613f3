/*
 * Groups one file-upload input, rendered by the UploadFileInput template, with the files already
 * attached, plus a header and accordion identifier for the section.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels
{
    public class UploadElementViewModel
    {
        public string Header { get; set; }
        public string AccordionID { get; set; }
        [UIHint("UploadFileInput")]
        public HttpPostedFileBase File { get; set; }
        public IEnumerable<UploadFileViewModel> Files { get; set; }
    }
}

/*
 * Options and chosen values for a multi-choice field: Items feeds the rendered list, and ItemGuids
 * holds several selected values.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels
{
    public class MultiSelectViewModel
    {
        public string[] ItemGuids { get; set; }
        public IEnumerable<SelectListItem> Items { get; set; }
    }
}

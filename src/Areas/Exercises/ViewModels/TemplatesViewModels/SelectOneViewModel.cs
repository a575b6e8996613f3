/*
 * Options and one chosen value for a single-choice field: Items supplies the SelectListItem
 * entries, and ItemGuid holds the selected one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels
{
    public class SelectOneViewModel
    {
        public string ItemGuid { get; set; }
        public IEnumerable<SelectListItem> Items { get; set; }
    }
}

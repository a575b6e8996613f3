/*
 * Holds start and end page dropdowns, each as a posted string value plus its list of items,
 * together with an ID and an integer Size.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules
{
    public class ZipViewModel
    {
        public Guid ID { get; set; }

        public string SelectedStartPage { get; set; }
        public List<SelectListItem> StartPages { get; set; }

        public string SelectedEndPage { get; set; }
        public List<SelectListItem> EndPages { get; set; }

        public int Size { get; set; }
    }
}

/*
 * Pairs a dropdown select-list entry with a color string for display.
 */
using System.Web;
using System.Web.Mvc;

namespace ZendaLio.Web.Hopscotch.Areas.School.Models
{
    public class ClassesWithColor
    {
        public SelectListItem SLI { get; set; }
        public string Color { get; set; }
    }
}

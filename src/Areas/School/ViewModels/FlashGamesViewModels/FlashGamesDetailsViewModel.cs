/*
 * Flat set of fields shown for one flash game: its ID, name, URL and description.
 */
using System;
using System.Web;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.FlashGamesViewModels
{
    public class FlashGamesDetailsViewModel
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string Description { get; set; }
    }
}

/*
 * Pairs a FlashGames entity with a file uploaded from the same form. The constructor creates an
 * empty entity so the model starts non-null for binding and views.
 */
using System.Web;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.FlashGamesViewModels
{
    public class FlashGamesCoEViewModel
    {
        public FlashGamesCoEViewModel()
        {
            FlashGamesModel = new FlashGames();
        }

        public FlashGames FlashGamesModel { get; set; }
        public HttpPostedFileBase File { get; set; }
    }
}

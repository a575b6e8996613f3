/*
 * Carries a single MenuType value to a calendar view.
 */
namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.CalendarViewModels
{
    public class MenuViewModel
    {
        public MenuType MenuType { get; set; }
    }
}

/*
 * Page model holding the admin menu; the constructor creates Menu so views can read Menu.MenuType
 * without a null check.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    public class AdminMainPageViewModel {
        #region Properties

        public AdminMenuViewModel Menu { get; set; }

        #endregion
        #region Constructors

        public AdminMainPageViewModel() {
            Menu = new AdminMenuViewModel();
        }

        #endregion
    }
}

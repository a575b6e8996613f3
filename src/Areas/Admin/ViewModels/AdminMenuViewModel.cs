/*
 * Carries one AdminMenuType setting for the menu, which keeps its type's default until set.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    public class AdminMenuViewModel {
        #region Properties

        public AdminMenuType MenuType { get; set; }
        #endregion

        #region Constructors

        #endregion
    }
}

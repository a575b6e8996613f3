using ZendaLio.Web.Hopscotch.Areas.School.ViewModels;

namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels
{
    #region Enums
    public enum AdminMenuType
    {
        Exercises,
        Achivements,
        Statistics
    }

    /// <summary>
    /// Implicit values 0 and 1 follow the declaration order.
    /// </summary>
    public enum StatisticType
    {
        CLASS_1_3,
        CLASS_4_6
    }
    #endregion
}

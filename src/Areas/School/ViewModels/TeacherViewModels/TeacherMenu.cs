#region


#endregion

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    /// <summary>
    /// Implicit values run 0 to 6 in declaration order.
    /// </summary>
    public enum TeacherMenuType
    {
        Start, Calendar, Classes, Settings, Schedules, Shares, Games
    }

    public enum TeacherClassMenuType
    {
        Students,Schedules,Achivements
    }
}

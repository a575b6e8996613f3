/*
 * Teacher page model that adds calendar settings to the teacher and menu data.
 */
using ZendaLio.Web.Hopscotch.DataModels;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherSettingsViewModel : TeacherMainPageViewModel
    {
        public CallendarSettings CallendarSetting { get; set; }
    }
}

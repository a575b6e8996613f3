/*
 * Extends the teacher page model with one student class and a schedule form.
 */
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherClassViewModel : TeacherMainPageViewModel
    {
        public StudentClass Class { get; set; }
        public TeacherScheduleViewModel Schedule { get; set; }
    }
}

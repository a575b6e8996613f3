/*
 * Teacher page model that adds one student's record to the teacher and menu data.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherStudentDetailsViewModel : TeacherMainPageViewModel
    {
        public Student StudentModel { get; set; }
    }
}

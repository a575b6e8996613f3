/*
 * Base model for teacher pages: the teacher entity plus the menu data, which the derived page
 * models inherit.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherMainPageViewModel
    {
        public Teachers TeacherModel { get; set; }
        public TeacherMenuViewModel Menu { get; set; }
    }
}

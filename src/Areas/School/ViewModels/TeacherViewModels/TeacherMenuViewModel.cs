/*
 * Menu data for teacher pages: the full menu lists classes and a menu type, while the class menu
 * points at one class by ID.
 */
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels
{
    public class TeacherMenuViewModel
    {
        public List<StudentClass> ClassesList { get; set; }

        public TeacherMenuType MenuType { get; set; }
    }

    public class TeacherClassMenuViewModel
    {
        public System.Guid ClassID { get; set; }
        public TeacherClassMenuType MenuType { get; set; }
    }
}

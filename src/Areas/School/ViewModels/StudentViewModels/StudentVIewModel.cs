/*
 * Pairs a student entity with its membership account for display in views.
 */
using System.Web.Security;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentViewModels
{
    public class StudentViewModel
    {
        public Student StudentModel { get; set; }
        public MembershipUser User { get; set; }
    }
}

/*
 * Describes one game being shared: its id and name, and the classes it can go to, each class
 * listing its students.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.Areas.School.Models;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels
{
    public partial class ShareGamesViewModel
    {
        public Guid GameID { get; set; }

        public string GameName { get; set; }

        public List<ShareStudentClass> Classes { get; set; }

        /// <summary>
        /// Both constructors start with empty lists, so a view can enumerate Classes and Students
        /// on a new instance without null checks.
        /// </summary>
        public ShareGamesViewModel()
        {
            this.Classes = new List<ShareStudentClass>();
        }



    }

    public class ShareStudentClass
    {
        public Guid ID { get; set; }

        public string Name { get; set; }

        public IEnumerable<ShareStudents> Students { get; set; }

        public ShareStudentClass()
        {
            this.Students = new List<ShareStudents>();
        }

    }
}

/*
 * Builds a view model that groups shared games under the teachers who shared them. Both
 * constructors create empty lists, so a view can loop over them without null checks.
 */
using System;
using System.Collections.Generic;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels
{
    public class SharedStudentGamesViewModel
    {
        public List<SharedTeacherModel> Teachers { get; set; }

        public SharedStudentGamesViewModel()
        {
            // An empty list here means no teachers, not a missing value.
            Teachers = new List<SharedTeacherModel>();
        }
    }

    public class SharedTeacherModel
    {
        public String FullName { get; set; }

        public List<SharedGameModel> SharedGames { get; set; }

        public Guid ID { get; set; }

        public SharedTeacherModel()
        {
            SharedGames = new List<SharedGameModel>();
        }
    }

    public class SharedGameModel
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public String Description { get; set; }
    }
}

/*
 * Holds one file entry of an exercise as an identifier, a display name and a link, with no
 * validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ExerciseFiles
    {
        public Guid ID
        {
            get;
            set;
        }
        public String Name
        {
            get;
            set;
        }
        public String Link
        {
            get;
            set;
        }
    }
}

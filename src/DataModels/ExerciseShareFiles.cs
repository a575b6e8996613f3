/*
 * Adds to a file entry the file and exercise identifiers it links, an instruction text and a
 * sharing flag, while inheriting ID, Name and Link.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    public class ExerciseShareFiles:ExerciseFiles
    {
        public Guid FileID
        {
            get;
            set;
        }
        public Guid ExerciseID
        {
            get;
            set;
        }
        public String Instruction
        {
            get;
            set;
        }
        public bool IsShared
        {
            get;
            set;
        }
    }
}

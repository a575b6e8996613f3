namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Models.Entities
{
    /// <summary>
    /// The targets ShareGamesViewModel lists; nothing reads their members.
    /// </summary>
    public class School
    {
    }

    public class Teacher
    {
    }

    public class Class
    {
    }
}

namespace ZendaLio.Web.Hopscotch.DataModels
{
    using System.ComponentModel.DataAnnotations;

    [MetadataType(typeof(CommentDbo))]
    public partial class Comment
    {
    }
}

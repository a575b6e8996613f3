/*
 * Pairs a sequence of Comment entities with one more Comment for the same view.
 */
namespace ZendaLio.Web.Hopscotch.ViewModels.CommentsViewModel
{
    using System.Collections.Generic;
    using ZendaLio.Web.Hopscotch.DataModels;

    public class CommentsViewModel
    {
        public IEnumerable<Comment> CommentsList { get; set; }
        public Comment CommentModel { get; set; }
    }
}

/*
 * Serves comments attached to any item by that item's ID. It provides a partial view listing the
 * current user's comments, JSON endpoints that create, edit and soft-delete comments, and a
 * plain-text download of a student's comments. Every action requires a signed-in user, whose
 * membership ProviderUserKey is cast to Guid and stored as the author. Edits and deletes go
 * through only for the author or a member of the Admins role.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.CommentsViewModel;
using System.Text;
using System.IO;

namespace ZendaLio.Web.Hopscotch.Controllers
{
    public class CommentController : Controller
    {

        /// <summary>
        /// Changes are staged with Create or Update and stored only when SaveChanges runs.
        /// </summary>
        private readonly IRepository _repository;

        public CommentController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Lists only non-deleted comments that this user wrote for item id, newest first. It also
        /// pre-fills a blank Comment with that id, so the form in the partial posts back to the
        /// same item.
        /// </summary>
        [Authorize]
        public ActionResult Index(Guid id)
        {
            System.Web.Security.MembershipUser user = Membership.GetUser();

            var item = new CommentsViewModel();
            var comments = _repository.GetAll<Comment>(x => x.DelFlg == false && x.CommentedItemID == id && x.CreatedBy == (Guid)user.ProviderUserKey).OrderByDescending(x => x.CreateDate);
            item.CommentsList = comments;
            item.CommentModel = new Comment();
            item.CommentModel.CommentedItemID = id;

            return PartialView("_Index", item);
        }

        [Authorize]
        [HttpPost]
        public ActionResult Create(Comment model)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    // A fresh entity takes only Text and CommentedItemID from the post, and the
                    // key, author and date are set on the server.
                    var item = new Comment();
                    item.CommentID = Guid.NewGuid();
                    item.Text = model.Text;
                    item.CreateDate = DateTime.Now;
                    item.CommentedItemID = model.CommentedItemID;

                    var user = Membership.GetUser();

                    // Without a provider key, CreatedBy keeps its default value.
                    if (user != null && user.ProviderUserKey != null)
                        item.CreatedBy = (Guid)user.ProviderUserKey;

                    _repository.Create(item);
                    _repository.SaveChanges();

                    // The JSON echo lets the page show the new comment without reloading, and
                    // invalid input returns null JSON instead.
                    return Json(new
                    {
                        Text = model.Text,
                        Date = item.CreateDate,
                        ID = item.CommentID
                    });
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
                return Json(null);

        }

        /// <summary>
        /// Non-Ajax requests, and users who are neither the author nor an admin, get an empty
        /// response.
        /// </summary>
        [Authorize]
        public ActionResult Edit(Guid id)
        {
            if (Request.IsAjaxRequest())
            {
                var item = _repository.First<Comment>(x => x.CommentID == id);

                //empowerment checking
                if (!(Roles.IsUserInRole("Admins") || (Guid)Membership.GetUser().ProviderUserKey == item.CreatedBy))
                    return null;

                return PartialView("_Edit", item);
            }
            return null;
        }

        [HttpPost]
        [Authorize]
        public ActionResult Edit(Comment model)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    // The comment is reloaded from the repository, so only Text and the update
                    // fields change, and the author and creation date stay as stored.
                    var item = _repository.First<Comment>(x => x.CommentID == model.CommentID);
                    var user = Membership.GetUser();

                    //empowerment checking
                    if (user == null || user.ProviderUserKey == null ||
                        !(Roles.IsUserInRole("Admins") || (Guid)user.ProviderUserKey == item.CreatedBy))
                        return Json(null);

                    item.Text = model.Text;
                    item.UpdateDate = DateTime.Now;

                    if (user != null && user.ProviderUserKey != null)
                        item.UpdatedBy = (Guid)user.ProviderUserKey;

                    _repository.Update(item);
                    _repository.SaveChanges();

                    // Date in this response is the creation date, not the update time.
                    return Json(new
                    {
                        Text = model.Text,
                        Date = item.CreateDate,
                        ID = item.CommentID
                    });
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
                return Json(null);

        }

        [HttpPost]
        [Authorize]
        public ActionResult Delete(Guid id)
        {
            // Stays false unless the user is allowed to delete and the change is saved, so the
            // JSON reports whether anything changed.
            bool returnValue = false;
            try
            {
                var item = _repository.First<Comment>(x => x.CommentID == id);
                var user = Membership.GetUser();

                if (user != null && user.ProviderUserKey != null)
                {
                    //empowerment checking
                    if (Roles.IsUserInRole("Admins") || (Guid)user.ProviderUserKey == item.CreatedBy)
                    {
                        // Soft delete: the row stays, and the flag hides it from Index and
                        // PrintStudentComments.
                        item.DelFlg = true;
                        _repository.Update(item);
                        _repository.SaveChanges();
                        returnValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Json(new { ReturnValue = returnValue });
        }

        [Authorize]
        public FileResult PrintStudentComments(Guid id)
        {
            var student = _repository.First<Student>(x => x.StudentID == id);

            // An unknown student id yields an empty response instead of a file.
            if (student == null)
            {
                return null;
            }

            var user = Membership.GetUser();
            // Uses the same filter as Index, with the student's ID as the commented item: only
            // this user's non-deleted comments, newest first.
            var items = _repository.GetAll<Comment>(x => x.DelFlg == false && x.CommentedItemID == id && x.CreatedBy == (Guid)user.ProviderUserKey).OrderByDescending(x => x.CreateDate);
            // The file name is the last name, an underscore, the first name, then .txt.
            string filename = student.LastName + "_" + student.FirstName + ".txt";

            var sb = new StringBuilder();
            // Each comment is framed by two dashed rules, with its date line above its text.
            foreach (var item in items)
            {
                sb.AppendLine("-------------------------------------------------");
                sb.AppendLine("Data" + item.CreateDate);
                sb.AppendLine(item.Text);
                sb.AppendLine("-------------------------------------------------");
            }

            using (MemoryStream mstream = new MemoryStream())
            using (TextWriter tw = new StreamWriter(mstream))
            {
                tw.WriteLine(sb.ToString());
                // Flush moves the writer's buffered text into the stream; without it, ToArray
                // could return some bytes or none.
                tw.Flush();

                byte[] buffer = mstream.ToArray();

                // ToArray copies the bytes, so the buffer stays valid after both streams are
                // disposed.
                return File(buffer, "text/plain", filename);
            }
        }

    }
}

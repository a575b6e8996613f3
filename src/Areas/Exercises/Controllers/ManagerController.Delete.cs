/*
 * Shows a delete confirmation page for an exercise and, on a posted confirmation, marks it deleted
 * and redirects to the list. Both actions look the exercise up by id first, then check ownership
 * only when a current teacher is resolved, so a null teacher skips that check.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.PdfGenerator;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult Delete(Guid id)
        {
            var exercise = _repository.First<DataModels.Exercise>(x => x.ExercisesID == id);
            if (exercise == null)
            {
                return HttpNotFound();
            }

            //Set Teacher Menu for View
            var currentTeacher = getTeacher();
            // The teacher menu is filled before the ownership check, so it is set even when the
            // request is then refused.
            if (currentTeacher != null)
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(currentTeacher,
                    TeacherMenuType.Schedules);
            if (currentTeacher != null && exercise.CreatedBy != currentTeacher.UserID)
            {
                // A null ActionResult gives an empty response rather than an error page.
                return null; //Teacher can't delete exercises from other teachers
            }
            
            return View(exercise);
        }

        /// <summary>
        /// ActionName maps this POST onto the Delete URL and requires an anti-forgery token.
        /// </summary>
        [Authorize(Roles = "Admins, Teachers")]
        [HttpPost, ActionName("Delete"), ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var exercise = _repository.First<DataModels.Exercise>(x => x.ExercisesID == id);
            if (exercise == null)
            {
                return HttpNotFound();
            }

            var currentTeacher = getTeacher();
            if (currentTeacher != null && exercise.CreatedBy != currentTeacher.UserID)
            {
                return null; //Teacher can't delete exercises from other teachers
            }

            // This is a soft delete: the row stays and only its flag changes.
            exercise.DelFlg = true;
            _repository.Update(exercise);
            _repository.SaveChanges();

            // TempData keeps the message for the request after the redirect.
            TempData["Message"] = "Zadanie zostało pomyślnie usunięte";

            return RedirectToAction("Index");
        }
    }
}

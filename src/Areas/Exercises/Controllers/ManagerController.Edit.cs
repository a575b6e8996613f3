/*
 * Serves the edit page for one exercise: it looks the exercise up by id, adds a teacher menu when
 * the caller resolves to a teacher, and gives a teacher the edit view only for exercises that
 * teacher created.
 */
#region

using System;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;

#endregion

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
 public partial class ManagerController
 {
  /// <summary>
  /// Edit a <see cref="Exercise"/>
  /// </summary>
  /// <param name="id"><see cref="Exercise.ExercisesID"/></param>
  [Authorize(Roles = "Admins,Teachers")]
  public ActionResult Edit(Guid id)
  {
   var exercise = _repository.First<Exercise>(x => x.ExercisesID == id);
   if (exercise == null)
   {
    return HttpNotFound();
   }

   var teacher = getTeacher();
   if (teacher != null)
   {
    ViewData["TeacherMenu"] = Areas.School.Controllers.TeachersController.SetTeacherMenuViewModel(teacher, Areas.School.ViewModels.TeacherViewModels.TeacherMenuType.Schedules);
   }

   // A teacher who did not create the exercise gets a null result instead of the view; a caller
   // with no teacher record skips this check.
   if (teacher != null && exercise.CreatedBy != teacher.UserID)
   {
    return null;
   }

   return View(UpdateVieModel(exercise));
  }
 }
}

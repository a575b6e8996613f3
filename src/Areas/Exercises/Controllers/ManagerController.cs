/*
 * Lists the exercises whose DelFlg is false, ordered by name, together with an estimate of how
 * many 45-minute lessons they fill. Index renders the full view and adds a teacher menu when a
 * teacher is found, while PartialIndex builds the same model for the "_Index" partial view.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TemplatesViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.UploadFilesViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.Controllers;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.PdfGenerator;
using LinqKit;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
    {
        private readonly IRepository _repository;

        public ManagerController(IRepository repository)
        {
            _repository = repository;
        }

        // GET: /Exercises/Manager/
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Index()
        {
            var teacher = getTeacher();
            // The menu is set only when getTeacher returns a teacher, so the view must cope with
            // ViewData["TeacherMenu"] being absent.
            if(teacher!=null){
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Schedules);
            }

            var ex = _repository.GetAll<Exercise>(x => x.DelFlg == false).OrderBy(x => x.Name);
            // Each exercise counts as its EstimatedTime in minutes times its repetitions, where
            // null or zero repetitions count as 1 and a null time counts as 0. The cast to int
            // binds before the division, so the whole-minute sum is integer-divided by 45. For
            // example, 30 min × 3 plus 60 min with no repetitions gives 150, and 150 / 45 = 3.
            var viewModel = new ExerciseListViewModel
                {
                    ExercisesList = ex.ToList(),
                    HowManyLessonHours = (int) ex.Select(x => new {time = x.EstimatedTime, repetitions = x.NumberOfRepetitions}).ToList()
                                                .Sum(
                                                    x =>
                                                    x.time == null
                                                        ? 0
                                                        : x.time.Value.TotalMinutes*(x.repetitions == null || x.repetitions == 0 ? 1 : x.repetitions))/
                                    45
                };

            return View(viewModel);
        }

        [Authorize(Roles = "Admins,Teachers")]
        public ActionResult PartialIndex()
        {
            var ex = _repository.GetAll<Exercise>(x => x.DelFlg == false).OrderBy(x => x.Name);
            // Built the same way as in Index, so a change to the lesson-hour formula must be made
            // in both actions.
            var viewModel = new ExerciseListViewModel
                {
                    ExercisesList = ex.ToList(),
                    HowManyLessonHours = (int) ex.Select(x => new {time = x.EstimatedTime, repetitions = x.NumberOfRepetitions}).ToList()
                                                .Sum(
                                                    x =>
                                                    x.time == null
                                                        ? 0
                                                        : x.time.Value.TotalMinutes*(x.repetitions == null || x.repetitions == 0 ? 1 : x.repetitions))/
                                    45
                };

            return PartialView("_Index", viewModel);
        }
    }
}

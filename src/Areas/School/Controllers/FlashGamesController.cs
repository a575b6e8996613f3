/*
 * Manages flash games for teachers and administrators and lets a teacher share a game with chosen
 * students of their own classes. Create and edit copy the form fields onto a FlashGames entity.
 * They save an uploaded file through FileManager and store the value it returns as the game's URL.
 * Delete only sets DelFlg. Views get the teacher menu through setTeacherMenu, which finds the
 * current teacher with getTeacher. The share actions need that teacher too, and they read or write
 * ShareFlashGames rows keyed by game, student and teacher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.Areas.School.Models;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.FlashGamesViewModels;
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.TeacherViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Helpers.UploadFiles;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    public class FlashGamesController : Controller
    {
        private readonly IRepository _repository;

        public FlashGamesController(IRepository repository)
        {
            _repository = repository;
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Index()
        {
            // Games with DelFlg set are left out, and the rest are ordered by name.
            var games = _repository.GetAll<FlashGames>(x => x.DelFlg == false).OrderBy(x => x.Name).ToList();

            setTeacherMenu();
            return View(games);
        }

        // Students open the games shared with them (StudentsController.SharedGames) here.
        [Authorize(Roles = "Admins, Teachers, Students")]
        public ActionResult Details(Guid id)
        {
            var game = _repository.First<FlashGames>(x => x.ID == id);

            var model = new FlashGamesDetailsViewModel();
            model.ID = game.ID;
            model.Name = game.Name;
            model.Url = game.URL;
            model.Description = game.Description;

            // setTeacherMenu adds a menu only when the logged-on user has a teacher record, so
            // other users see this view without one.
            setTeacherMenu();
            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create()
        {
            var model = new FlashGamesCoEViewModel();

            setTeacherMenu();
            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Create(FlashGamesCoEViewModel model)
        {
            if (ModelState.IsValid)
            {
                var game = new FlashGames();
                game.ID = Guid.NewGuid();
                game.Name = model.FlashGamesModel.Name;
                game.Description = model.FlashGamesModel.Description;
                // A missing or empty upload leaves URL unset, so a game can be created without a
                // file.
                if (model.File != null && model.File.ContentLength > 0)
                {
                    game.URL = FileManager.SaveFile(model.File);
                }
                game.CreateDate = DateTime.Now;
                // The creator is the logged-on user. The cast needs the provider's user key to be
                // a Guid.
                game.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Create(game);
                _repository.SaveChanges();

                TempData["Message"] = "Gra została pomyślnie dodana";
                return RedirectToAction("Index");
            }

            setTeacherMenu();
            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id)
        {
            var model = new FlashGamesCoEViewModel();
            model.FlashGamesModel = _repository.First<FlashGames>(x => x.ID == id);

            setTeacherMenu();
            return View(model);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Edit(Guid id, FlashGamesCoEViewModel model)
        {
            // The game's ID is read-only in its metadata, so the binder leaves it out: it comes
            // from the route.
            var game = _repository.First<FlashGames>(x => x.ID == id);
            if (ModelState.IsValid)
            {
                game.Name = model.FlashGamesModel.Name;
                game.Description = model.FlashGamesModel.Description;
                // Without a new file the game keeps the one it has.
                if (model.File != null && model.File.ContentLength > 0)
                {
                    game.URL = FileManager.SaveFile(model.File);
                }
                game.UpdateDate = DateTime.Now;
                game.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;

                _repository.Update(game);
                _repository.SaveChanges();

                TempData["Message"] = "Gra została pomyślnie edytowana";
                return RedirectToAction("Index");
            }

            // Before the form is shown again, the stored URL is copied onto the model, so the view
            // shows the file the game has now.
            model.FlashGamesModel.URL = game.URL;
            setTeacherMenu();
            return View(model);
        }

        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult Delete(Guid id)
        {
            setTeacherMenu();
            return View(_repository.First<FlashGames>(x => x.ID == id));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [ActionName("Delete")]
        [Authorize(Roles = "Admins, Teachers")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var game = _repository.First<FlashGames>(x => x.ID == id);
            // The game disappears from Index, but its row stays, and so do any ShareFlashGames
            // rows that point at it.
            game.DelFlg = true;

            _repository.Update(game);
            _repository.SaveChanges();

            TempData["Message"] = "Gra została pomyślnie usunięta";
            return RedirectToAction("Index");
        }

        // A share names the teacher who made it, so games are shared by teachers, with the students
        // of their classes.
        [Authorize(Roles = "Teachers")]
        public ActionResult Share(Guid id)
        {
            var teacher = getTeacher();
            // Without a teacher record for the current user, the action returns null and no view
            // is rendered.
            if (teacher == null) return null;

            var game = _repository.First<FlashGames>(x => x.ID == id);

            var model = new ShareGamesViewModel();
            model.GameID = game.ID;
            model.GameName = game.Name;
            // Only classes and students with DelFlg false are offered. Classes are sorted by name,
            // and students by last name and then first name. IsShared is ticked only when this
            // teacher already shares this game with the student, so shares made by other teachers
            // do not show here.
            model.Classes = teacher.StudentClasses.Where(x => x.DelFlg == false).OrderBy(x => x.Name)
                .Select(x => new ShareStudentClass
                {
                    ID = x.StudentClassID,
                    Name = x.Name,
                    Students = x.Students.Where(y => y.DelFlg == false).OrderBy(y => y.LastName).ThenBy(y => y.FirstName)
                        .Select(y => new ShareStudents
                        {
                            ID = y.StudentID,
                            FirstName = y.FirstName,
                            LastName = y.LastName,
                            IsShared = y.ShareFlashGames.Any(z => z.FlashGameID == game.ID && z.TeacherID == teacher.TeacherID)
                        }).ToList()
                }).ToList();

            ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Games);
            return View(model);
        }

        // Posted as application/json and bound by ShareGameBinder: every listed student is shared the
        // game or, when unticked, has this teacher's share of it taken away.
        [HttpPost]
        [Authorize(Roles = "Teachers")]
        public ActionResult Share(ShareGamesViewModel model)
        {
            var teacher = getTeacher();
            if (teacher == null) return null;

            var isStatusOk = true;
            var errorMessage = string.Empty;

            if (model != null)
            {
                // All of this teacher's shares of the game are read once and then matched to each
                // student in memory.
                var shares = _repository.GetAll<ShareFlashGames>(x => x.FlashGameID == model.GameID && x.TeacherID == teacher.TeacherID).ToList();
                // A ticked student with no share gets a new row, and an unticked student with a
                // share loses it. The other two cases change nothing. For example, with shares for
                // A and B and a post ticking A and C and unticking B: C gets a row, B's row is
                // deleted and A's is kept. A class whose Students is null counts as empty.
                foreach (var student in model.Classes.SelectMany(x => x.Students ?? new List<ShareStudents>()))
                {
                    var share = shares.FirstOrDefault(x => x.StudentID == student.ID);
                    if (student.IsShared && share == null)
                    {
                        _repository.Create(new ShareFlashGames()
                        {
                            ID = Guid.NewGuid(),
                            FlashGameID = model.GameID,
                            StudentID = student.ID,
                            TeacherID = teacher.TeacherID
                        });
                    }
                    else if (!student.IsShared && share != null)
                    {
                        _repository.Delete(share);
                    }
                }
                // A single SaveChanges stores every addition and deletion together, after the loop
                // has gone through all students.
                _repository.SaveChanges();
            }
            else
            {
                isStatusOk = false;
                errorMessage = "Error: brak modelu";
            }

            // IsStatusOk is false only when no model was bound.
            return Json(new { IsStatusOk = isStatusOk, ErrorMessage = errorMessage });
        }

        #region Metody prywatne

        private void setTeacherMenu()
        {
            Teachers teacher = getTeacher();
            // Users without a teacher record get no TeacherMenu entry in ViewData.
            if (teacher != null)
            {
                ViewData["TeacherMenu"] = TeachersController.SetTeacherMenuViewModel(teacher, TeacherMenuType.Games);
            }
        }

        private Teachers getTeacher()
        {
            var user = Membership.GetUser();
            // With no logged-on user, null is returned before the repository is asked.
            if (user == null)
                return null;

            // Only a teacher with DelFlg false whose UserID equals the user's provider key is
            // looked up, and the cast needs that key to be a Guid.
            var teacher = _repository.First<Teachers>(x => x.DelFlg == false && x.UserID == (Guid)user.ProviderUserKey);
            if (teacher == null)
                return null;

            return teacher;
        }
        #endregion
    }
}

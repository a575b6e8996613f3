/*
 * Lets administrators list, create, edit, view and soft-delete classes of students, each tied to a
 * school class, a set of students, a set of teachers and an optional tutor. Every read and write
 * goes through one injected repository. Each saving action changes the entities first and then
 * calls SaveChanges once, stamping the current membership user as creator or updater. The GET
 * forms fill select lists from records whose DelFlg is false. The POST forms either save and
 * redirect to Index with a TempData message, or rebuild those lists and show the form again with
 * the posted choices still marked.
 */
using ZendaLio.Web.Hopscotch.Areas.School.ViewModels.StudentClassesViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ZendaLio.Web.Hopscotch.Areas.School.Controllers
{
    /// <summary>
    /// Every action except GetStudent requires the Admins role.
    /// </summary>
    public class StudentClassesController : Controller
    {
        #region Interfaces

        /// <summary>
        /// The single data source for all actions; which store or context sits behind it is decided
        /// by whoever constructs the controller.
        /// </summary>
        private readonly IRepository _repository;

        #endregion

        #region Constructors

        public StudentClassesController(IRepository repository)
        {
           _repository = repository;
        }

        #endregion

        #region Views & JsonResults

        [System.Web.Mvc.Authorize(Roles = "Admins")]
        public ActionResult Index()
        {
            List<StudentClass> studentclassesList = _repository.GetAll<StudentClass>(x => x.DelFlg == false).ToList();
            var model = new ListItemsViewModel();
            // Each class's creator name comes from one membership lookup by its stored CreatedBy
            // key, one call per class, and the rows are sorted by name only after that projection.
            model.Items = studentclassesList.Select(x => new ListItem() { ID=x.StudentClassID,Name = x.Name,CreateDate=x.CreateDate,CreatedBy =Membership.GetUser(x.CreatedBy).UserName }).OrderBy(x => x.Name).ToList();
            model.Header = "Lista szkolnych klas ";
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Create()
        {
            StudentClassesCoEViewModel model = new StudentClassesCoEViewModel();
            model.Name = "Nowa Klasa";

            // Only students who are not deleted and not yet in any class are offered. The ToList
            // before OrderBy means the sorting by last name, then first name, happens in memory.
            model.StudentList = _repository.GetAll<Student>(x => x.DelFlg == false&&x.StudentClassID==null).ToList().OrderBy(x=> x.LastName).ThenBy(x=>x.FirstName).Select(x => new SelectListItem
            {
                Text = x.LastName +" "+x.FirstName,
                Value = x.StudentID.ToString(),
                
            });

            // Teachers are offered unsorted here, with the text in first-then-last order.
            model.TeacherList = _repository.GetAll<Teachers>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem
            {
                Text = x.FirstName + " " + x.LastName,
                Value = x.TeacherID.ToString(),
            });
            model.SchoolClassList = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ClassID.ToString()
            });
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        [HttpPost]
        public ActionResult Create(StudentClassesCoEViewModel model)
        {
            // Only the non-deleted SchoolClass rows become the school class choices. On an invalid
            // model the else branch runs and nothing is written.
            if (ModelState.IsValid)
            {
                var studentclass = new StudentClass();

                studentclass.StudentClassID = Guid.NewGuid();
                studentclass.Name = model.Name;
                // Guid.Parse throws if no school class was chosen or the value is not a GUID, so
                // validation must guarantee a value here.
                studentclass.SchoolClassID = Guid.Parse(model.SelectedSchoolClass);
                if (model.SelectedStudentList != null)
                {
                    foreach (var item in model.SelectedStudentList)
                    {
                        // Blank entries in the posted student list are skipped instead of being
                        // parsed.
                        if (!string.IsNullOrWhiteSpace(item.Value))
                        {
                            Guid guid = Guid.Parse(item.Value);
                        // Each ticked student is loaded by id and attached to the new class's
                        // Students collection, so the link is saved together with the class.
                        studentclass.Students.Add(_repository.First<Student>(x => x.StudentID == guid));
                        }
                    }
                }
                if (model.SelectedTeacherList != null)
                {
                    foreach (var item in model.SelectedTeacherList)
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                        {
                            Guid guid = Guid.Parse(item);
                          studentclass.Teachers.Add(_repository.First<Teachers>(x => x.TeacherID == guid));
                        }
                    }
                }
                // An empty or missing tutor value stores null; any other value must parse as a
                // GUID.
                if (!String.IsNullOrEmpty(model.SelectedTudor))
                {
                    studentclass.Tutor = Guid.Parse(model.SelectedTudor);
                }
                else
                {
                   studentclass.Tutor = null;
                }
                studentclass.CreateDate = DateTime.Now;
                // The creator is the logged-in membership user, whose provider key is cast to
                // Guid. The cast fails if that key is not a Guid.
                studentclass.CreatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                _repository.Create(studentclass);
                _repository.SaveChanges();

                TempData["Message"] = "Klasa została pomyślnie dodana";
                return RedirectToAction("Index");
            }
            else
            {
                // The form comes back with its lists and with the teachers ticked and the students dropped on the class.
                var students = model.SelectedStudentList == null ? new List<string>() : model.SelectedStudentList.Select(x => x.Value).ToList();
                // The GET Create action is called directly only to rebuild its three lists from
                // the same queries. Its ViewResult model is cast back to read them.
                var lists = (StudentClassesCoEViewModel)((ViewResult)Create()).Model;
                model.StudentList = lists.StudentList;
                // Posted student ids are kept only if they are still in the offered list. For
                // example, if ids A and B were posted but B has since joined another class, only A
                // stays selected.
                model.SelectedStudentList = lists.StudentList.Where(x => students.Contains(x.Value)).ToList();
                // Teacher options are copied with Selected set from the posted ids, so the ticked
                // teachers stay ticked when the form is shown again.
                model.TeacherList = lists.TeacherList.Select(x => new SelectListItem { Text = x.Text, Value = x.Value, Selected = model.SelectedTeacherList != null && model.SelectedTeacherList.Contains(x.Value) });
                model.SchoolClassList = lists.SchoolClassList;
                return View(model);
            }
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Edit(Guid id)
        {
           // The class is loaded by the route id. Its Students and Teachers collections drive the
           // current selections below.
           var item = _repository.First<StudentClass>(x => x.StudentClassID == id);
            StudentClassesCoEViewModel model = new StudentClassesCoEViewModel();
            model.ID = item.StudentClassID;
            model.Name = item.Name;
            // Unlike Create, this list also includes students already in this class, so current
            // members can be kept or removed.
            model.StudentList = _repository.GetAll<Student>(x => x.DelFlg == false && (x.StudentClassID == null || x.StudentClassID == id)).ToList().OrderBy(x => x.LastName).ThenBy(x => x.FirstName).Select(x => new SelectListItem
            {
                Text = x.LastName + " " + x.FirstName,
                Value = x.StudentID.ToString(),

            });

            model.TeacherList = _repository.GetAll<Teachers>(x => x.DelFlg == false).ToList().OrderBy(x => x.LastName).ThenBy(x => x.FirstName).Select(x => new SelectListItem
            {
                Text = x.FirstName + " " + x.LastName,
                Value = x.TeacherID.ToString(),
                Selected = item.Teachers.Contains(x)
            });
             // The current members who are not deleted become the pre-filled selection, sorted
             // like the option list.
             model.SelectedStudentList = item.Students.Where(x => x.DelFlg == false).OrderBy(x => x.LastName).ThenBy(x => x.FirstName).ToList().Select(x => new SelectListItem
                        {
                            Text = x.LastName +" "+ x.FirstName,
                            Value = x.StudentID.ToString()
                        });
            model.SchoolClassList = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ClassID.ToString(),
                Selected = x.ClassID==item.SchoolClassID
            });

                   model.SelectedTudor = item.Tutor.ToString();
                   return View(model);
        }

        [HttpPost]
        [Authorize(Roles = "Admins")]
        public ActionResult Edit(StudentClassesCoEViewModel model)
        {
            // The class is loaded before validation, but it is only used when the model is valid.
            var item = _repository.First<StudentClass>(x => x.StudentClassID == model.ID);

            if (ModelState.IsValid)
            {
                        item.UpdateDate = DateTime.Now;
                        item.Name = model.Name;
                        item.UpdatedBy = (Guid)Membership.GetUser().ProviderUserKey;
                        item.SchoolClassID = Guid.Parse(model.SelectedSchoolClass);
                        // Membership is reconciled by comparing GUID strings. All non-deleted
                        // students are checked against both the posted selection and a snapshot of
                        // the current members taken before any change.
                        var allStudents = _repository.GetAll<Student>(x => x.DelFlg == false).ToList().Select(x => x.StudentID.ToString());
                        var itemStudents = item.Students.Where(x => x.DelFlg == false).Select(x => x.StudentID.ToString()).ToList();
                        var toAdd = new List<string>();
                        var toRemove = new List<string>();
                        
                            foreach (var studentGuid in allStudents)
                            {
                                if (model.SelectedStudentList != null)
                                {
                                    // Ticked but not a member means add; a member that is not
                                    // ticked means remove. For example, with members {A, B} and
                                    // ticked {B, C}, C goes to toAdd, A goes to toRemove and B is
                                    // left unchanged.
                                    if (model.SelectedStudentList.FirstOrDefault(x => x.Value == studentGuid) != null && !itemStudents.Contains(studentGuid)) 
                                    {
                                        toAdd.Add(studentGuid);
                                    }

                                    else if (model.SelectedStudentList.FirstOrDefault(x => x.Value == studentGuid) == null && itemStudents.Contains(studentGuid))
                                    {
                                        toRemove.Add(studentGuid);
                                    }
                                }
                                else
                                {
                                    // When no student list is posted at all, every current member
                                    // is removed from the class.
                                    foreach (var guidAsStr in itemStudents)
                                    {
                                        Guid guid = Guid.Parse(guidAsStr);
                                        item.Students.Remove(_repository.First<Student>(x => x.StudentID == guid));
                                    }
                                }
                            }
                        
                        // Adds and removes are applied only after the comparison loop, so the
                        // snapshot and the collection stay separate while the differences are
                        // worked out.
                        if(toAdd.Count > 0)
                        {
                           foreach(var guidAsStr in toAdd)
                        {
                            Guid guid = Guid.Parse(guidAsStr);
                           item.Students.Add(_repository.First<Student>(x => x.StudentID == guid));
                        }
                        }
                        if (toRemove.Count > 0)
                        {
                            foreach (var guidAsStr in toRemove)
                            {
                                Guid guid = Guid.Parse(guidAsStr);
                              item.Students.Remove(_repository.First<Student>(x => x.StudentID == guid));
                            }
                        }


                      // Teachers are reconciled the same way, except that the posted teacher
                      // selection is a list of plain id strings rather than items with a Value.
                      var allTeachers = _repository.GetAll<Teachers>(x => x.DelFlg == false).ToList().Select(x => x.TeacherID.ToString());
                        var itemTeachers = item.Teachers.Where(x => x.DelFlg == false).Select(x => x.TeacherID.ToString()).ToList();
                        var toAddTeachers = new List<string>();
                        var toRemoveTeachers = new List<string>();

                        foreach (var teacherGuid in allTeachers)
                        {
                            if (model.SelectedTeacherList != null)
                            {
                                if (model.SelectedTeacherList.FirstOrDefault(x => x == teacherGuid) != null && !itemTeachers.Contains(teacherGuid))
                                {
                                    toAddTeachers.Add(teacherGuid);
                                }

                                else if (model.SelectedTeacherList.FirstOrDefault(x => x == teacherGuid) == null && itemTeachers.Contains(teacherGuid))
                                {
                                    toRemoveTeachers.Add(teacherGuid);
                                }


                            }
                            else
                            {
                                // With no teachers posted, every current teacher is detached.
                                foreach (var guidAsStr in itemTeachers)
                                {
                                    Guid guid = Guid.Parse(guidAsStr);
                                  item.Teachers.Remove(_repository.First<Teachers>(x => x.TeacherID == guid));
                                }
                            }
                        }
                        if (toAddTeachers.Count > 0)
                        {
                            foreach (var guidAsStr in toAddTeachers)
                            {
                                Guid guid = Guid.Parse(guidAsStr);
                               item.Teachers.Add(_repository.First<Teachers>(x => x.TeacherID == guid));
                            }
                        }
                        if (toRemoveTeachers.Count > 0)
                        {
                            foreach (var guidAsStr in toRemoveTeachers)
                            {
                                Guid guid = Guid.Parse(guidAsStr);
                               item.Teachers.Remove(_repository.First<Teachers>(x => x.TeacherID == guid));
                            }
                        }

                        // As in Create, an empty tutor value clears the tutor.
                        if (!String.IsNullOrEmpty(model.SelectedTudor))
                        {
                          item.Tutor = Guid.Parse(model.SelectedTudor);
                        }
                        else
                        {
                           item.Tutor = null;
                        }
                        // Update and then SaveChanges persist the new name, school class, tutor
                        // and the changed student and teacher links together.
                        _repository.Update(item);
                        _repository.SaveChanges();

                        TempData["Message"] = "Klasa została pomyślnie edytowana";
                        return RedirectToAction("Index");
              
            }
            else
            {
                // The ids of the posted students are captured before SelectedStudentList is
                // replaced below.
                var students = model.SelectedStudentList == null ? new List<string>() : model.SelectedStudentList.Select(x => x.Value).ToList();
                // On a failed edit the student options cover every non-deleted student, not only
                // unassigned ones and current members as in the GET form.
                model.StudentList = _repository.GetAll<Student>(x => x.DelFlg == false).ToList().OrderBy(x => x.LastName).ThenBy(x => x.FirstName).Select(x => new SelectListItem
                {
                    Text = x.LastName + " " + x.FirstName,
                    Value = x.StudentID.ToString(),

                });

                // In this list the teacher text is last name first, and Selected comes from the
                // posted teacher ids.
                model.TeacherList =  _repository.GetAll<Teachers>(x => x.DelFlg == false).ToList().OrderBy(x => x.LastName).ThenBy(x => x.FirstName).Select(x => new SelectListItem
                {
                    Text = x.LastName + " " + x.FirstName,
                    Value = x.TeacherID.ToString(),
                    Selected = model.SelectedTeacherList != null && model.SelectedTeacherList.Contains(x.TeacherID.ToString())
                });
                // The re-shown selection keeps only those posted student ids that still match a
                // listed student.
                model.SelectedStudentList = model.StudentList.Where(x => students.Contains(x.Value)).ToList();
                // These school class options carry no Selected flag.
                model.SchoolClassList = _repository.GetAll<SchoolClass>(x => x.DelFlg == false).ToList().Select(x => new SelectListItem { Text = x.Name, Value = x.ClassID.ToString() });
                return View(model);
            }
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Details(Guid id)
        {
            // The StudentClass entity itself is the view model for the details page.
            var model = _repository.First<StudentClass>(x => x.StudentClassID == id);
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        public ActionResult Delete(Guid id)
        {
            // Shows a confirmation page; nothing changes until the POST below.
            var model = _repository.First<StudentClass>(x => x.StudentClassID == id);
            return View(model);
        }

        [Authorize(Roles = "Admins")]
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {
            var item = _repository.First<StudentClass>(x => x.StudentClassID == id);
            // This is a soft delete: the row stays, but DelFlg removes it from the Index list and
            // the lookups above.
            item.DelFlg = true;
            // Its students are free again for other classes.
            item.Students.Clear();
            _repository.Update(item);
            _repository.SaveChanges();

            // The success message is built from the class name, which is still held in memory
            // after the flag is set.
            TempData["Message"] = string.Format("{0} został(a) usunięty(a)", item.Name);

            return RedirectToAction("Index");
        }
        /// <summary>
        /// Returns a partial view fragment for one student, with the text in first-then-last order
        /// and the GUID as value. Guid.Parse throws on a malformed id.
        /// </summary>
        public ActionResult GetStudent(string id)
        {
            Guid guid = Guid.Parse(id);
            Student student = _repository.First<Student>(x => x.StudentID == guid);
            SelectListItem item = new SelectListItem { Text = student.FirstName + " " + student.LastName, Value = guid.ToString() };
            return PartialView("_DynamicStudenList", item);
        }
        #endregion
    }
}

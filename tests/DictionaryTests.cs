/*
 * Checks the admin dictionaries and exercise attachments through their controllers, reading
 * results back through new repositories. Each test creates its own users. Names carry a fresh GUID
 * fragment, so data left from other tests or runs in the shared database cannot match. The theory
 * runs one create, edit and delete script against eight dictionary controllers, reaching their
 * actions by reflection and dynamic calls.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.MethodViewModels;
using ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels.TechnicsViewModels;
using ZendaLio.Web.Hopscotch.DataModels;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Methods, technics and the dictionaries of the exercise form, through their controllers.
    /// </summary>
    public class DictionaryTests
    {
        [Fact]
        public void AMethodIsCreatedEditedCopiedByATeacherAndSoftDeleted()
        {
            var admin = Web.CreateUser("Admins");
            // The first 8 hex digits of a GUID in N format make the name unique, as in "Metoda
            // 1a2b3c4d".
            var name = "Metoda " + Guid.NewGuid().ToString("N").Substring(0, 8);
            new MethodController(Database.NewRepository()).As(admin.UserName)
                .Create(new MethodCoEViewModel { Name = name, Description = "<p>opis</p>", IsInnovative = true });
            var method = Database.NewRepository().First<Method>(x => x.Name == name);
            // The creator recorded is the admin's provider key.
            Assert.Equal((Guid)admin.ProviderUserKey, method.CreatedBy);

            new MethodController(Database.NewRepository()).As(admin.UserName)
                .Edit(new MethodCoEViewModel { ID = method.MethodID, Name = name + " 2", Description = "inny", IsInnovative = false });
            var description = (PartialViewResult)new MethodController(Database.NewRepository()).As(admin.UserName).GetDescription(method.MethodID);
            // GetDescription returns the edited description string as its model.
            Assert.Equal("inny", description.Model);

            var teacher = Web.CreateUser("Teachers");
            new MethodController(Database.NewRepository()).As(teacher.UserName).Copy(method.MethodID);
            // A teacher's copy takes the edited name plus " KOPIA", with a new ID and the teacher
            // as creator.
            var copy = Database.NewRepository().First<Method>(x => x.Name == name + " 2 KOPIA");
            Assert.Equal((Guid)teacher.ProviderUserKey, copy.CreatedBy);
            Assert.NotEqual(method.MethodID, copy.MethodID);

            new MethodController(Database.NewRepository()).As(admin.UserName).DeleteConfirmed(method.MethodID);
            // DeleteConfirmed only sets DelFlg; the row is still there.
            Assert.True(Database.NewRepository().First<Method>(x => x.MethodID == method.MethodID).DelFlg);
            var list = (ViewResult)new MethodController(Database.NewRepository()).As(admin.UserName).Index();
            var names = ((IEnumerable)list.Model).Cast<Method>().Select(x => x.Name).ToList();
            // Index leaves out the soft-deleted original but still lists its copy.
            Assert.DoesNotContain(name + " 2", names);
            Assert.Contains(name + " 2 KOPIA", names);
        }

        [Fact]
        public void ATechnicKeepsItsTickedMethodsInEditsRefusalsAndCopies()
        {
            var admin = Web.CreateUser("Admins");
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            foreach (var n in new[] { "A", "B" })
            {
                new MethodController(Database.NewRepository()).As(admin.UserName).Create(new MethodCoEViewModel { Name = n + tag });
            }
            // Method IDs are handled as strings, the form in which SelectedMethods posts them.
            var a = Database.NewRepository().First<Method>(x => x.Name == "A" + tag).MethodID.ToString();
            var b = Database.NewRepository().First<Method>(x => x.Name == "B" + tag).MethodID.ToString();

            new TechnicController(Database.NewRepository()).As(admin.UserName)
                .Create(new TechnicCoEViewModel { Name = "T" + tag, SelectedMethods = new[] { a, b } });
            var id = Database.NewRepository().First<Technics>(x => x.Name == "T" + tag).TechnicID;

            new TechnicController(Database.NewRepository()).As(admin.UserName)
                .Edit(new TechnicCoEViewModel { ID = id, Name = "T" + tag, SelectedMethods = new[] { b } });
            var details = (ViewResult)new TechnicController(Database.NewRepository()).As(admin.UserName).Details(id);
            // After the edit, the technic's details list only method B.
            Assert.Equal(new[] { "B" + tag }, ((TechnicsDbo)details.Model).MethodsDetails.ListOfItems.Select(x => x.Text));

            // This As overload also takes name and value pairs: an empty Name and method A as the
            // only selection. Web.Bind builds the posted model from the controller.
            var controller = new TechnicController(Database.NewRepository()).As(admin.UserName, "ID", id.ToString(), "Name", "", "SelectedMethods", a);
            var refused = (ViewResult)controller.Edit(Web.Bind<TechnicCoEViewModel>(controller));
            Assert.False(controller.ModelState.IsValidField("Name"));
            // The refused form shows the stored selection, B ticked, rather than the posted A.
            Assert.Contains(((TechnicCoEViewModel)refused.Model).Methods.ListOfItems, x => x.Value == b && x.Selected);
            // The refused edit leaves the stored methods at B only.
            Assert.Equal(new[] { b }, Database.NewRepository().First<Technics>(x => x.TechnicID == id).Methods.Select(x => x.MethodID.ToString()));

            new TechnicController(Database.NewRepository()).As(Web.CreateUser("Teachers").UserName).Copy(id);
            // The teacher's copy keeps the original's ticked methods.
            Assert.Equal(new[] { b }, Database.NewRepository().First<Technics>(x => x.Name == "T" + tag + " KOPIA").Methods.Select(x => x.MethodID.ToString()));
        }

        [Theory]
        [InlineData(typeof(SchoolClassController))]
        [InlineData(typeof(IntelligenceTypeController))]
        [InlineData(typeof(PathController))]
        [InlineData(typeof(ModeController))]
        [InlineData(typeof(ScopeController))]
        [InlineData(typeof(TagController))]
        [InlineData(typeof(ControlLevelController))]
        [InlineData(typeof(AchievementTypeController))]
        public void ADictionaryEntryIsListedAfterCreateRenamedByEditAndHiddenAfterDelete(Type type)
        {
            var admin = Web.CreateUser("Admins");
            // A second admin edits, so creator and updater names differ.
            var editor = Web.CreateUser("Admins");
            // The first four letters of the controller's type name plus 8 hex digits, such as
            // "Tag" + "C" + "1a2b3c4d", keep entries apart between controllers and runs.
            var name = type.Name.Substring(0, 4) + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Typing the controller as dynamic lets Index, Edit, Details and DeleteConfirmed
            // resolve at run time for each controller type.
            Func<string, dynamic> controller = user => ((Controller)Activator.CreateInstance(type, Database.NewRepository())).As(user);
            // Searches the Index model for an entry whose Name equals n, and returns null if there
            // is none.
            Func<string, object> find = n => ((IEnumerable)((ViewResult)controller(admin.UserName).Index()).Model)
                .Cast<dynamic>().FirstOrDefault(x => (string)x.Name == n);

            // Single throws unless exactly one Create takes one parameter; that parameter's type
            // gives the view model to build.
            var create = type.GetMethods().Single(m => m.Name == "Create" && m.GetParameters().Length == 1);
            dynamic model = Activator.CreateInstance(create.GetParameters()[0].ParameterType);
            model.Name = name;
            // A successful create must redirect.
            Assert.IsType<RedirectToRouteResult>(create.Invoke(controller(admin.UserName), new object[] { model }));
            var entity = (System.Data.Entity.Core.Objects.DataClasses.EntityObject)find(name);
            Assert.NotNull(entity);
            // The entity's first key value is taken as its Guid ID.
            var id = (Guid)entity.EntityKey.EntityKeyValues[0].Value;

            model.ID = id;
            model.Name = name + "e";
            controller(editor.UserName).Edit(model);
            // After the rename, only the new name is listed.
            Assert.Null(find(name));
            Assert.NotNull(find(name + "e"));
            var details = (ViewResult)controller(admin.UserName).Details(id);
            // Details report the creator and the later editor separately in the ViewBag.
            Assert.Equal(admin.UserName, (string)details.ViewBag.UserNameCreate);
            Assert.Equal(editor.UserName, (string)details.ViewBag.UserNameUpdate);

            controller(admin.UserName).DeleteConfirmed(id);
            // A deleted entry no longer appears in Index.
            Assert.Null(find(name + "e"));
        }

        [Fact]
        public void AttachmentsListsTheFilesOfExercisesThatAreNotDeleted()
        {
            var teacher = Web.CreateUser("Teachers");
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var repository = Database.NewRepository();
            // Two exercises are saved, one live and one with DelFlg set, each with one file.
            foreach (var deleted in new[] { false, true })
            {
                var exercise = new Exercise { ExercisesID = Guid.NewGuid(), Name = "E" + tag, DelFlg = deleted, CreateDate = DateTime.Now, CreatedBy = (Guid)teacher.ProviderUserKey };
                // A bool concatenated with a string gives "False" or "True" followed by the tag,
                // which names each file by its exercise's deleted state.
                exercise.UploadFiles.Add(new UploadFile { FileID = Guid.NewGuid(), Name = deleted + tag, Url = "x.pdf", Type = "application/pdf", CreateDate = DateTime.Now, CreatedBy = (Guid)teacher.ProviderUserKey });
                repository.Create(exercise);
            }
            repository.SaveChanges();

            var list = (ViewResult)new AttachmentsController(Database.NewRepository()).As(teacher.UserName).Index();
            var names = ((IEnumerable)list.Model).Cast<UploadFile>().Select(x => x.Name).ToList();
            // Only the file of the exercise that is not deleted is listed.
            Assert.Contains(false + tag, names);
            Assert.DoesNotContain(true + tag, names);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Xunit;
using ZendaLio.Web.Hopscotch.Areas.Admin.Controllers;
using ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Models;
using ZendaLio.Web.Hopscotch.Repositories;

namespace ZendaLio.Web.Hopscotch.Tests
{
    /// <summary>
    /// Admin statistics over exercises made here. Grades are found by class name, which
    /// other tests may share, so the grade totals are compared before and after.
    /// </summary>
    public class StatisticsTests
    {
        /// <summary>
        /// User name of an Admins-role user made for this test instance; every controller here is
        /// built for it.
        /// </summary>
        private readonly string admin;
        /// <summary>
        /// Membership key of that user, written as the creator of every row the tests make.
        /// </summary>
        private readonly Guid userId;
        /// <summary>
        /// An "s" followed by eight hex characters of a new GUID; xUnit builds the class anew for
        /// each test, so each test gets its own prefix.
        /// </summary>
        private readonly string prefix = "s" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public StatisticsTests()
        {
            var user = Web.CreateUser("Admins");
            admin = user.UserName;
            userId = (Guid)user.ProviderUserKey;
        }

        /// <summary>
        /// A new repository per call, so each controller reads what the setup repository saved.
        /// </summary>
        private StatisticsController Controller()
        {
            return new StatisticsController(Database.NewRepository()).As(admin);
        }

        /// <summary>
        /// Used only with ids 1 and 2, which the tests expect to yield a partial view.
        /// </summary>
        private AdminStatisticViewModel Statistics(int id)
        {
            return (AdminStatisticViewModel)((PartialViewResult)Controller().ExerciseStatistics(id)).Model;
        }

        /// <summary>
        /// Sorts each related object by its type into the matching collection; an object of any
        /// other type is skipped without error. The exercise is only saved when the caller calls
        /// SaveChanges.
        /// </summary>
        private Exercise NewExercise(HopscotchRepository repository, int minutes, int? repetitions, params object[] related)
        {
            var exercise = repository.Create(Exercise.CreateExercise(Guid.NewGuid(), false, DateTime.Now, userId, false));
            exercise.Name = prefix;
            exercise.EstimatedTime = TimeSpan.FromMinutes(minutes);
            exercise.NumberOfRepetitions = repetitions;
            foreach (var item in related)
            {
                if (item is SchoolClass) exercise.Classes.Add((SchoolClass)item);
                if (item is Scope) exercise.Scope.Add((Scope)item);
                if (item is IntelligenceType) exercise.IntelligenceTypes.Add((IntelligenceType)item);
                if (item is Tag) exercise.Tags.Add((Tag)item);
                if (item is Method) exercise.Methods.Add((Method)item);
            }
            return exercise;
        }

        private SchoolClass NewClass(HopscotchRepository repository, string name)
        {
            return repository.Create(SchoolClass.CreateSchoolClass(Guid.NewGuid(), name, DateTime.Now, userId, false));
        }

        /// <summary>
        /// Gives null when no row has the name, and throws if two rows share it.
        /// </summary>
        private static AdminStatisticBasicViewModel Row(IEnumerable<AdminStatisticBasicViewModel> rows, string name)
        {
            return rows.SingleOrDefault(r => r.Name == name);
        }

        /// <summary>
        /// The class's row is found by its position in the checkbox list, so this relies on
        /// CheckboxClassList and ClassList being in the same order. A class that is missing gives
        /// -1, and the indexing then fails.
        /// </summary>
        private static AdminStatisticBasicViewModel ClassRow(AdminStatisticViewModel model, Guid classId)
        {
            int i = model.ClassesStatistic.CheckboxClassList.FindIndex(c => c.Value == classId.ToString());
            return model.ClassesStatistic.ClassList[i];
        }

        [Fact]
        public void ExerciseStatisticsSumsTheExercisesOfGradesOneToThreeAndFourToSix()
        {
            // Snapshots taken before any rows are added, so the later differences hold only this
            // test's exercises.
            AdminStatisticViewModel before1 = Statistics(1), before2 = Statistics(2);
            Guid c1, c3, c4;
            using (var repository = Database.NewRepository())
            {
                // These names are not prefixed because the grade groups are matched by class name.
                var klasa1 = NewClass(repository, "Klasa I");
                var klasa3 = NewClass(repository, "Klasa III");
                var klasa4 = NewClass(repository, "Klasa IV");
                c1 = klasa1.ClassID; c3 = klasa3.ClassID; c4 = klasa4.ClassID;
                var scope1 = repository.Create(Scope.CreateScope(Guid.NewGuid(), prefix + "S1", DateTime.Now, userId, false));
                var scope2 = repository.Create(Scope.CreateScope(Guid.NewGuid(), prefix + "S2", DateTime.Now, userId, false));
                var scope3 = repository.Create(Scope.CreateScope(Guid.NewGuid(), prefix + "S3", DateTime.Now, userId, false));
                var types = Enumerable.Range(1, 4).Select(i => repository.Create(IntelligenceType.CreateIntelligenceType(Guid.NewGuid(), prefix + "I" + i, DateTime.Now, userId, false))).ToArray();
                var tag1 = repository.Create(Tag.CreateTag(Guid.NewGuid(), prefix + "T1", DateTime.Now, userId, false));
                var tag2 = repository.Create(Tag.CreateTag(Guid.NewGuid(), prefix + "T2", DateTime.Now, userId, false));
                var innovative = repository.Create(Method.CreateMethod(Guid.NewGuid(), prefix + "M1", DateTime.Now, userId, false, true));
                var plain = repository.Create(Method.CreateMethod(Guid.NewGuid(), prefix + "M2", DateTime.Now, userId, false, false));
                // Built like the innovative method but with the earlier flag also true; the
                // innovative total of 60 below shows that exercises linked to it add nothing.
                var deleted = repository.Create(Method.CreateMethod(Guid.NewGuid(), prefix + "M3", DateTime.Now, userId, true, true));

                // I-III: 20 min x 3, 30 min x 0 (counts once), 40 min x null (once) = 130 min.
                NewExercise(repository, 20, 3, klasa1, scope1, types[0], types[1], types[2], tag1, tag2, innovative).Moderntechnology = true;
                NewExercise(repository, 30, 0, klasa3, scope1, scope2, types[0], tag1, plain, deleted);
                NewExercise(repository, 40, null, klasa1, klasa4, scope2, tag1, plain, deleted);
                // Deleted exercise: its 50 minutes in Klasa I, S1 and T2 appear in none of the
                // expected numbers.
                NewExercise(repository, 50, 1, klasa1, scope1, tag2).DelFlg = true;
                // IV-VI only: 15 min x 2.
                NewExercise(repository, 15, 2, klasa4, scope3).Moderntechnology = true;
                // One save for all rows; no new repository can see them before this.
                repository.SaveChanges();
            }

            var grades1 = Statistics(1);
            Assert.Equal(StatisticType.CLASS_1_3, grades1.Type);
            Assert.Equal(130, grades1.TotalMinutesForAllExercises.TotalMinutes - before1.TotalMinutesForAllExercises.TotalMinutes);
            Assert.Equal(60, grades1.TotalMinutesForNewTechnology.TotalMinutes - before1.TotalMinutesForNewTechnology.TotalMinutes);
            // 60 comes from the first exercise through M1. The second and third exercises link
            // only the plain and deleted methods, so they add nothing.
            Assert.Equal(60, grades1.TotalMinutesForInnovative.TotalMinutes - before1.TotalMinutesForInnovative.TotalMinutes);
            // Only the first exercise has three intelligence types.
            Assert.Equal(1, grades1.IntelligenceTypeStatistic.Count3IntelligenceTypesInOneExercise - before1.IntelligenceTypeStatistic.Count3IntelligenceTypesInOneExercise);

            var s1 = Row(grades1.ScopesList, prefix + "S1");
            var s2 = Row(grades1.ScopesList, prefix + "S2");
            // S1 holds the first exercise (60) and the second (30), which gives 2 exercises and 90
            // minutes. S2 holds the second (30) and third (40), which gives 70. The lesson hours 2
            // and 1 match whole 45-minute lessons rounded down.
            Assert.Equal(new[] { 2, 90, 2 }, new[] { s1.InHowManyExercises, s1.TotalMinutes.TotalMinutes, s1.TotalMinutes.LessonHours });
            Assert.Equal(new[] { 2, 70, 1 }, new[] { s2.InHowManyExercises, s2.TotalMinutes.TotalMinutes, s2.TotalMinutes.LessonHours });
            // S3 is used only by the grades IV to VI exercise, so it gets no row here, whereas an
            // unused intelligence type is still listed.
            Assert.Null(Row(grades1.ScopesList, prefix + "S3"));

            var types1 = grades1.IntelligenceTypeStatistic.IntelligenceTypeList;
            // I1 is in the first and second exercises (60 + 30 = 90). I2 and I3 are only in the
            // first (60). I4 is in none, yet its row exists with zeros.
            Assert.Equal(new[] { 2, 1, 1, 0 }, Enumerable.Range(1, 4).Select(i => Row(types1, prefix + "I" + i).InHowManyExercises));
            Assert.Equal(new[] { 90, 60, 60, 0 }, Enumerable.Range(1, 4).Select(i => Row(types1, prefix + "I" + i).TotalMinutes.TotalMinutes));

            // T1 is on three live exercises and T2 on one, because the deleted exercise does not
            // count, so T1 comes first.
            Assert.Equal(new[] { prefix + "T1", prefix + "T2" }, grades1.Top5TagsList.Where(t => t.Name.StartsWith(prefix)).Select(t => t.Name));
            // M2 is in two exercises and M1 in one, so M2 leads. The deleted M3 is not listed at
            // all.
            Assert.Equal(new[] { prefix + "M2", prefix + "M1" }, grades1.TopMethodsList.Where(m => m.Name.StartsWith(prefix)).Select(m => m.Name));

            // Klasa I: first exercise 60 + third exercise 40 = 100 over 2 exercises, which is 2
            // lesson hours; the deleted 50 is left out.
            Assert.Equal(new[] { 2, 100, 2 }, new[] { ClassRow(grades1, c1).InHowManyExercises, ClassRow(grades1, c1).TotalMinutes.TotalMinutes, ClassRow(grades1, c1).TotalMinutes.LessonHours });
            // Klasa III only has the second exercise, whose 0 repetitions count once: 30.
            Assert.Equal(30, ClassRow(grades1, c3).TotalMinutes.TotalMinutes);
            // Every class checkbox starts ticked.
            Assert.True(grades1.ClassesStatistic.CheckboxClassList.All(c => c.Selected));

            var grades2 = Statistics(2);
            Assert.Equal(StatisticType.CLASS_4_6, grades2.Type);
            // IV to VI: the third exercise's 40 (through Klasa IV) + 15 x 2 = 70.
            Assert.Equal(70, grades2.TotalMinutesForAllExercises.TotalMinutes - before2.TotalMinutesForAllExercises.TotalMinutes);
            // Only the 15 x 2 exercise is modern in IV to VI; the modern first exercise is only in
            // Klasa I.
            Assert.Equal(30, grades2.TotalMinutesForNewTechnology.TotalMinutes - before2.TotalMinutesForNewTechnology.TotalMinutes);
            Assert.Equal(new[] { 1, 30 }, new[] { Row(grades2.ScopesList, prefix + "S3").InHowManyExercises, Row(grades2.ScopesList, prefix + "S3").TotalMinutes.TotalMinutes });
            // Klasa IV holds the third and fifth exercises: 40 + 30 = 70, which is 1 lesson hour.
            Assert.Equal(new[] { 2, 70, 1 }, new[] { ClassRow(grades2, c4).InHowManyExercises, ClassRow(grades2, c4).TotalMinutes.TotalMinutes, ClassRow(grades2, c4).TotalMinutes.LessonHours });

            var index = (PartialViewResult)Controller().PartialIndex();
            Assert.Equal("_Index", index.ViewName);
            Assert.Equal(grades1.TotalMinutesForAllExercises.TotalMinutes, ((AdminStatisticViewModel)index.Model).TotalMinutesForAllExercises.TotalMinutes);

            var menu = (PartialViewResult)Controller().StatisticMenu(StatisticType.CLASS_4_6);
            // The menu has two items, and only the one for the requested type is selected.
            Assert.Equal(new[] { false, true }, ((List<MenuItemModel>)menu.Model).Select(i => i.Selected));
        }

        [Fact]
        public void StatisticForTwoChosenClassesCountsASharedExerciseOnce()
        {
            Guid a, b;
            using (var repository = Database.NewRepository())
            {
                // Prefixed names, unlike the graded class names above.
                var classA = NewClass(repository, prefix + "A");
                var classB = NewClass(repository, prefix + "B");
                a = classA.ClassID; b = classB.ClassID;
                NewExercise(repository, 20, 3, classA);
                NewExercise(repository, 40, null, classA, classB);
                NewExercise(repository, 25, 0, classB);
                NewExercise(repository, 50, 1, classA).DelFlg = true;
                // Class C is not among the chosen classes, so its 60 minutes stay out.
                NewExercise(repository, 60, 1, NewClass(repository, prefix + "C"));
                repository.SaveChanges();
            }

            var result = (PartialViewResult)Controller().GetStatisticForSchoolClasses(new[] { a, b });
            var model = (AdminStatisticBasicViewModel)result.Model;
            Assert.Equal("_SchoolClassStatistics", result.ViewName);
            // 20 x 3 = 60, plus 40 for the exercise shared by A and B counted once, plus 25 for 0
            // repetitions = 125 over 3 exercises, which is 2 lesson hours. The deleted 50 is
            // excluded.
            Assert.Equal(new[] { 3, 125, 2 }, new[] { model.InHowManyExercises, model.TotalMinutes.TotalMinutes, model.TotalMinutes.LessonHours });
        }

        [Fact]
        public void ExerciseStatisticsWithAnIdOtherThanOneOrTwoReturnsNoResult()
        {
            Assert.Null(Controller().ExerciseStatistics(3));
            Assert.Equal(StatisticType.CLASS_1_3, ((AdminStatisticViewModel)((PartialViewResult)Controller().ExerciseStatistics(null)).Model).Type);
        }
    }
}

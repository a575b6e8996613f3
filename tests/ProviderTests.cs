// Tests of the stand-in EF6 provider for PostgreSQL (stubs/EntityFramework): the SQL it generates
// for the query shapes EF produces, run through the real model against the test database.
namespace ZendaLio.Web.Hopscotch.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    using Xunit;
    using ZendaLio.Web.Hopscotch.DataModels;
    using ZendaLio.Web.Hopscotch.Repositories;

    /// <summary>
    /// Each test works on rows the fixture made: three exercises with one random Code, their
    /// tags, methods, scopes and control levels, all created by one new user. Queries start from
    /// those rows, so other rows in the shared test database don't change the results.
    /// </summary>
    public class ProviderTests : IClassFixture<ProviderTests.Rows>, IDisposable
    {
        public sealed class Rows
        {
            public readonly string Code = "prov-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            public readonly Guid User = Guid.NewGuid(), Level = Guid.NewGuid(), UnusedLevel = Guid.NewGuid(),
                ScopeA = Guid.NewGuid(), ScopeB = Guid.NewGuid(), Class = Guid.NewGuid(),
                Alpha = Guid.NewGuid(), Beta = Guid.NewGuid(), Gamma = Guid.NewGuid(),
                Red = Guid.NewGuid(), Green = Guid.NewGuid(), Blue = Guid.NewGuid(), Talk = Guid.NewGuid(), Draw = Guid.NewGuid();

            public Rows()
            {
                var created = new DateTime(2018, 5, 5);
                using (var c = Database.NewContext())
                {
                    c.aspnet_Users.AddObject(new User { ApplicationId = new Guid("a0000000-0000-0000-0000-000000000001"), UserId = User, UserName = Code, LoweredUserName = Code, LastActivityDate = created });
                    c.ControlLevel.AddObject(new ControlLevel { ControlLevelID = Level, Name = "Level", CreateDate = created, CreatedBy = User });
                    c.ControlLevel.AddObject(new ControlLevel { ControlLevelID = UnusedLevel, Name = "Unused", CreateDate = created, CreatedBy = User });
                    var scopeA = new Scope { ScopeID = ScopeA, Name = "Scope A", CreateDate = created, CreateBy = User };
                    var scopeB = new Scope { ScopeID = ScopeB, Name = "Scope B", CreateDate = created, CreateBy = User };
                    var schoolClass = new SchoolClass { ClassID = Class, Name = "1a", CreateDate = created, CreatedBy = User };
                    var red = new Tag { TagID = Red, Name = "red", CreateDate = created, CreatedBy = User };
                    var green = new Tag { TagID = Green, Name = "green", CreateDate = created, CreatedBy = User, DelFlg = true };
                    var blue = new Tag { TagID = Blue, Name = "blue", CreateDate = created, CreatedBy = User };
                    var talk = new Method { MethodID = Talk, Name = "Talk", CreateDate = created, CreatedBy = User, IsInnovative = true };
                    var draw = new Method { MethodID = Draw, Name = "Draw", CreateDate = created, CreatedBy = User };
                    var alpha = new Exercise
                    {
                        ExercisesID = Alpha, Code = Code, Name = "Alpha", Description = "  Count 50% of_apples  ",
                        EstimatedTime = TimeSpan.FromMinutes(30), CreateDate = new DateTime(2020, 1, 15, 10, 30, 45), CreatedBy = User,
                        NumberOfRepetitions = 2, Moderntechnology = true, IsRepeated = true, ControlLevelID = Level, ScopeID = ScopeA
                    };
                    var beta = new Exercise { ExercisesID = Beta, Code = Code, Name = "Beta_x", CreateDate = new DateTime(2021, 6, 1), CreatedBy = User, NumberOfRepetitions = null };
                    var gamma = new Exercise
                    {
                        ExercisesID = Gamma, Code = Code, Name = "gamma%", Description = "x", EstimatedTime = TimeSpan.FromMinutes(75),
                        CreateDate = new DateTime(2019, 12, 31, 23, 59, 59), CreatedBy = User, NumberOfRepetitions = 5, DelFlg = true, ControlLevelID = Level
                    };
                    alpha.Tags.Add(red); alpha.Tags.Add(green); alpha.Methods.Add(talk); alpha.Classes.Add(schoolClass); alpha.Scope.Add(scopeA);
                    beta.Tags.Add(red); beta.Methods.Add(talk); beta.Methods.Add(draw); beta.Scope.Add(scopeA); beta.Scope.Add(scopeB);
                    gamma.Methods.Add(draw);
                    c.Exercise.AddObject(alpha); c.Exercise.AddObject(beta); c.Exercise.AddObject(gamma); c.Tag.AddObject(blue);
                    c.SaveChanges();
                }
            }
        }

        private readonly Rows rows;
        private readonly Hopscotch_Entities context = Database.NewContext();

        public ProviderTests(Rows rows)
        {
            this.rows = rows;
        }

        public void Dispose()
        {
            context.Dispose();
        }

        private IQueryable<Exercise> Exercises
        {
            get { string code = rows.Code; return context.Exercise.Where(e => e.Code == code); }
        }

        private IQueryable<Tag> Tags
        {
            get { Guid user = rows.User; return context.Tag.Where(t => t.CreatedBy == user); }
        }

        [Fact]
        public void FilterSortProjectionPagingAndMaterialization()
        {
            Assert.Equal(new[] { "Alpha", "Beta_x" }, Exercises.Where(e => !e.DelFlg).OrderBy(e => e.Name).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "Alpha" }, Exercises.OrderBy(e => e.CreateDate).Skip(1).Take(1).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "Beta_x", "Alpha" }, Exercises.OrderByDescending(e => e.CreateDate).ThenBy(e => e.Name).Take(2).Select(e => e.Name).ToArray());
            int skip = 2, take = 5;
            Assert.Equal(new[] { "Beta_x" }, Exercises.OrderBy(e => e.CreateDate).Skip(() => skip).Take(() => take).Select(e => e.Name).ToArray());
            // NULLs sort first, as on SQL Server.
            Assert.Equal(new int?[] { null, 2, 5 }, Exercises.OrderBy(e => e.NumberOfRepetitions).Select(e => e.NumberOfRepetitions).ToArray());

            var alpha = Exercises.Single(e => e.Name == "Alpha");
            Assert.Equal(TimeSpan.FromMinutes(30), alpha.EstimatedTime);
            Assert.Equal(new DateTime(2020, 1, 15, 10, 30, 45), alpha.CreateDate);
            Assert.Equal(2, alpha.NumberOfRepetitions);
            Assert.True(alpha.Moderntechnology);
            Assert.Equal(rows.Level, alpha.ControlLevelID);
            Assert.Null(Exercises.Single(e => e.Name == "Beta_x").UpdateDate);
        }

        [Fact]
        public void JoinsAndApplies()
        {
            var inner = from e in Exercises
                        join l in context.ControlLevel on e.ControlLevelID equals (Guid?)l.ControlLevelID
                        orderby e.Name
                        select e.Name + "/" + l.Name;
            Assert.Equal(new[] { "Alpha/Level", "gamma%/Level" }, inner.ToArray());
            // A navigation to an optional reference is a left outer join.
            Assert.Equal(new[] { "Level", null, "Level" }, Exercises.OrderBy(e => e.Name).Select(e => e.ControlLevel.Name).ToArray());
            Assert.Equal(9, (from e in Exercises from t in Tags select new { e.Name, t.TagID }).Count());
            // First tag of each exercise that has one (CROSS JOIN LATERAL), and of every exercise (LEFT JOIN LATERAL).
            Assert.Equal(new[] { "Alpha:green", "Beta_x:red" },
                Exercises.SelectMany(e => e.Tags.OrderBy(t => t.Name).Take(1).Select(t => e.Name + ":" + t.Name)).OrderBy(s => s).ToArray());
            var firstTags = Exercises.OrderBy(e => e.Name).Select(e => new { e.Name, Tag = e.Tags.OrderBy(t => t.Name).FirstOrDefault() }).ToList();
            Assert.Equal(new[] { "green", "red", null }, firstTags.Select(x => x.Tag == null ? null : x.Tag.Name).ToArray());

            var full = context.CreateQuery<DbDataRecord>(
                "SELECT e.Name, l.Name AS LevelName FROM (SELECT VALUE x FROM Hopscotch_Entities.Exercise AS x WHERE x.Code = @code) AS e " +
                "FULL OUTER JOIN (SELECT VALUE y FROM Hopscotch_Entities.ControlLevel AS y WHERE y.CreatedBy = @user) AS l ON e.ControlLevelID = l.ControlLevelID",
                new ObjectParameter("code", rows.Code), new ObjectParameter("user", rows.User)).ToList();
            Assert.Equal(new[] { "-/Unused", "Alpha/Level", "Beta_x/-", "gamma%/Level" },
                full.Select(r => (r.IsDBNull(0) ? "-" : r.GetString(0)) + "/" + (r.IsDBNull(1) ? "-" : r.GetString(1))).OrderBy(s => s, StringComparer.Ordinal).ToArray());
        }

        [Fact]
        public void GroupingAndAggregates()
        {
            var groups = Exercises.GroupBy(e => e.DelFlg).OrderBy(g => g.Key).Select(g => new
            {
                g.Key,
                Count = g.Count(),
                Long = g.LongCount(),
                Repetitions = g.Sum(e => e.NumberOfRepetitions),
                Last = g.Max(e => e.CreateDate),
                First = g.Min(e => e.Name),
                Average = g.Average(e => e.NumberOfRepetitions),
                Methods = g.SelectMany(e => e.Methods).Select(m => m.MethodID).Distinct().Count()
            }).ToList();
            Assert.Equal(2, groups.Count);
            Assert.Equal(new object[] { false, 2, 2L, 2, new DateTime(2021, 6, 1), "Alpha", 2.0, 2 },
                new object[] { groups[0].Key, groups[0].Count, groups[0].Long, groups[0].Repetitions, groups[0].Last, groups[0].First, groups[0].Average, groups[0].Methods });
            Assert.Equal(new object[] { true, 1, 5, "gamma%", 1 }, new object[] { groups[1].Key, groups[1].Count, groups[1].Repetitions, groups[1].First, groups[1].Methods });

            var usage = Tags.OrderBy(t => t.Name).Select(t => new { t.Name, All = t.Exercises.Count(), Live = t.Exercises.Count(e => !e.DelFlg) }).ToList();
            Assert.Equal(new[] { "blue 0 0", "green 1 1", "red 2 2" }, usage.Select(u => u.Name + " " + u.All + " " + u.Live).ToArray());

            // A scalar subquery in a predicate, through a navigation.
            Assert.Equal(2, Exercises.Count(e => e.ControlLevel != null && e.ControlLevel.Exercises.Count(x => x.Code == e.Code) > 1));
            Assert.Equal(3, Exercises.Count());
            Assert.Equal(7, Exercises.Sum(e => e.NumberOfRepetitions));
            Assert.Equal(5, Exercises.Max(e => e.NumberOfRepetitions));
            Assert.Equal(3.5, Exercises.Average(e => (double?)e.NumberOfRepetitions));
            Assert.Null(Exercises.Where(e => e.Name == "none").Max(e => (DateTime?)e.CreateDate));
            Assert.Equal(2, Exercises.SelectMany(e => e.Tags).Select(t => t.TagID).Distinct().Count());
        }

        [Fact]
        public void SetOperationsElementsAndQuantifiers()
        {
            var alphaTags = Exercises.Where(e => e.Name == "Alpha").SelectMany(e => e.Tags).Select(t => t.Name);
            var betaTags = Exercises.Where(e => e.Name == "Beta_x").SelectMany(e => e.Tags).Select(t => t.Name);
            Assert.Equal(3, alphaTags.Concat(betaTags).Count());
            Assert.Equal(new[] { "green", "red" }, alphaTags.Union(betaTags).OrderBy(n => n).ToArray());
            Assert.Equal(new[] { "red" }, alphaTags.Intersect(betaTags).ToArray());
            Assert.Equal(new[] { "green" }, alphaTags.Except(betaTags).ToArray());
            Assert.Equal(2, Exercises.Where(e => e.Tags.Any()).Select(e => e.Tags.OrderBy(t => t.Name).FirstOrDefault().Name).Distinct().Count());

            Assert.Equal("gamma%", Exercises.OrderBy(e => e.CreateDate).First().Name);
            Assert.Equal(rows.Beta, Exercises.Single(e => e.NumberOfRepetitions == null).ExercisesID);
            Assert.Null(Exercises.FirstOrDefault(e => e.Name == "none"));

            Assert.Equal(2, Exercises.Count(e => e.Tags.Any(t => t.Name == "red")));
            Assert.Equal(new[] { "Alpha" }, Exercises.Where(e => e.Methods.All(m => m.IsInnovative)).Select(e => e.Name).ToArray());
            Assert.False(Exercises.Any(e => e.Name == "none"));
            // As the controllers ask for outcomes of the chosen classes.
            var classes = new[] { rows.Class, Guid.Empty };
            Assert.Equal(new[] { "Alpha" }, Exercises.Where(x => x.DelFlg == false && x.Classes.Any(c => classes.Contains(c.ClassID))).Select(e => e.Name).ToArray());
        }

        [Fact]
        public void PredicatesAndScalarExpressions()
        {
            string prefix = "Al", suffix = "_x", percent = "a%", underscore = "l_h";
            Assert.Equal(new[] { "Alpha" }, Exercises.Where(e => e.Name.StartsWith("Al")).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "Beta_x" }, Exercises.Where(e => e.Name.EndsWith("_x")).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "gamma%" }, Exercises.Where(e => e.Name.Contains("a%")).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "Alpha" }, Exercises.Where(e => e.Name.StartsWith(prefix)).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "Beta_x" }, Exercises.Where(e => e.Name.EndsWith(suffix)).Select(e => e.Name).ToArray());
            Assert.Equal(new[] { "gamma%" }, Exercises.Where(e => e.Name.Contains(percent)).Select(e => e.Name).ToArray());
            Assert.Empty(Exercises.Where(e => e.Name.Contains(underscore)).ToArray());

            var names = new List<string> { "Alpha", "gamma%", "other" };
            var none = new Guid[0];
            Assert.Equal(2, Exercises.Count(e => names.Contains(e.Name)));
            Assert.Equal(0, Exercises.Count(e => none.Contains(e.ExercisesID)));

            Assert.Equal(new[] { "few", "none", "many" }, Exercises.OrderBy(e => e.Name)
                .Select(e => e.NumberOfRepetitions == null ? "none" : e.NumberOfRepetitions > 3 ? "many" : "few").ToArray());
            Assert.Equal(new[] { true, false, false }, Exercises.OrderBy(e => e.Name).Select(e => e.Moderntechnology && e.EstimatedTime != null).ToArray());
            Assert.Equal(1, Exercises.Count(e => e.EstimatedTime == null));
            Assert.Equal(2, Exercises.Count(e => e.ControlLevelID != null));
            Assert.Equal(2, Exercises.Count(e => !e.DelFlg && (e.Moderntechnology || e.Description == null)));
            var level = rows.Level;
            var longer = TimeSpan.FromMinutes(45);
            Assert.Equal(new[] { "gamma%" }, Exercises.Where(e => e.EstimatedTime > longer && e.ControlLevelID == level && e.CreateDate < new DateTime(2020, 1, 1) && e.DelFlg == true)
                .Select(e => e.Name).ToArray());

            var numbers = Exercises.Where(e => e.Name == "Alpha").Select(e => new
            {
                Half = (double)e.NumberOfRepetitions / 4,
                Linear = e.NumberOfRepetitions * 3 + 1,
                Odd = e.NumberOfRepetitions % 2,
                Negative = -e.NumberOfRepetitions,
                Text = e.Name + "-" + e.NumberOfRepetitions,
                Cut = (int)(e.NumberOfRepetitions / 0.8)
            }).Single();
            Assert.Equal(0.5, numbers.Half);
            Assert.Equal(7, numbers.Linear);
            Assert.Equal(0, numbers.Odd);
            Assert.Equal(-2, numbers.Negative);
            Assert.Equal("Alpha-2", numbers.Text);
            Assert.Equal(2, numbers.Cut);
        }

        [Fact]
        public void CanonicalFunctions()
        {
            var text = Exercises.Where(e => e.Name == "Alpha").Select(e => new
            {
                Lower = e.Description.ToLower(),
                Upper = e.Name.ToUpper(),
                Trim = e.Description.Trim(),
                Start = e.Description.TrimStart(),
                End = e.Description.TrimEnd(),
                Length = e.Description.Length,
                Part = e.Description.Substring(2, 5),
                Replaced = e.Description.Replace("_", " "),
                Index = e.Description.IndexOf("50"),
                Joined = e.Name + e.Code
            }).Single();
            Assert.Equal("  count 50% of_apples  ", text.Lower);
            Assert.Equal("ALPHA", text.Upper);
            Assert.Equal("Count 50% of_apples", text.Trim);
            Assert.Equal("Count 50% of_apples  ", text.Start);
            Assert.Equal("  Count 50% of_apples", text.End);
            Assert.Equal(23, text.Length);
            Assert.Equal("Count", text.Part);
            Assert.Equal("  Count 50% of apples  ", text.Replaced);
            Assert.Equal(8, text.Index);
            Assert.Equal("Alpha" + rows.Code, text.Joined);

            var dates = Exercises.Where(e => e.Name == "Alpha").Select(e => new
            {
                e.CreateDate.Year, e.CreateDate.Month, e.CreateDate.Day, e.CreateDate.Hour, e.CreateDate.Minute, e.CreateDate.Second,
                Days = DbFunctions.AddDays(e.CreateDate, 20),
                Months = DbFunctions.AddMonths(e.CreateDate, 1),
                Years = DbFunctions.AddYears(e.CreateDate, -1),
                Diff = DbFunctions.DiffDays(e.CreateDate, new DateTime(2020, 2, 1)),
                Date = DbFunctions.TruncateTime(e.CreateDate)
            }).Single();
            Assert.Equal("2020-1-15 10:30:45", dates.Year + "-" + dates.Month + "-" + dates.Day + " " + dates.Hour + ":" + dates.Minute + ":" + dates.Second);
            Assert.Equal(new DateTime(2020, 2, 4, 10, 30, 45), dates.Days);
            Assert.Equal(new DateTime(2020, 2, 15, 10, 30, 45), dates.Months);
            Assert.Equal(new DateTime(2019, 1, 15, 10, 30, 45), dates.Years);
            Assert.Equal(17, dates.Diff);
            Assert.Equal(new DateTime(2020, 1, 15), dates.Date);
            Assert.Equal(3, Exercises.Count(e => e.CreateDate < DateTime.Now && DbFunctions.DiffDays(e.CreateDate, DateTime.Now) > 365));

            var math = Exercises.Where(e => e.Name == "Alpha").Select(e => new
            {
                Abs = Math.Abs(-e.NumberOfRepetitions.Value),
                Round = Math.Round((double)e.NumberOfRepetitions.Value / 3),
                Floor = Math.Floor((double)e.NumberOfRepetitions.Value / 3),
                Ceiling = Math.Ceiling((double)e.NumberOfRepetitions.Value / 3)
            }).Single();
            Assert.Equal("2 1 0 1", math.Abs + " " + math.Round + " " + math.Floor + " " + math.Ceiling);
            Assert.Equal(3, Exercises.Select(e => Guid.NewGuid()).Distinct().Count());
        }

        [Fact]
        public void IncludeAndLazyLoading()
        {
            context.ContextOptions.LazyLoadingEnabled = false;
            var loaded = ((ObjectQuery<Exercise>)Exercises).Include("Tags").Include("Methods").Include("ControlLevel").Include("Scope.CreatedByUser")
                .OrderBy(e => e.Name).ToList();
            Assert.Equal(new[] { 2, 1, 0 }, loaded.Select(e => e.Tags.Count).ToArray());
            Assert.Equal(new[] { 1, 2, 1 }, loaded.Select(e => e.Methods.Count).ToArray());
            Assert.Equal(new[] { "Level", null, "Level" }, loaded.Select(e => e.ControlLevel == null ? null : e.ControlLevel.Name).ToArray());
            Assert.Equal(rows.Code, loaded[1].Scope.Select(s => s.CreatedByUser.UserName).Distinct().Single());

            using (var lazy = Database.NewContext())
            {
                var beta = lazy.Exercise.Single(e => e.ExercisesID == rows.Beta);
                Assert.Equal(new[] { "Scope A", "Scope B" }, beta.Scope.Select(s => s.Name).OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "Draw", "Talk" }, beta.Methods.Select(m => m.Name).OrderBy(n => n).ToArray());
                Assert.Equal(2, beta.Tags.Single().Exercises.Count);
                Assert.Equal(rows.Code, beta.CreatedByUser.UserName);
                Assert.Null(beta.ControlLevel);
            }

            using (var repository = new HopscotchRepository(Database.NewContext()))
            {
                string code = rows.Code;
                var withTags = repository.GetAllInclude<Exercise>(e => e.Code == code && !e.DelFlg, e => e.Tags).ToList();
                Assert.Equal(3, withTags.Sum(e => e.Tags.Count));
                Assert.Equal("Beta_x", repository.First<Exercise>(e => e.Code == code && e.ControlLevelID == null).Name);
            }
        }

        [Fact]
        public void InsertUpdateAndDeleteThroughTheRepository()
        {
            var id = Guid.NewGuid();
            string code = rows.Code + "-new";
            using (var repository = new HopscotchRepository(Database.NewContext()))
            {
                var exercise = new Exercise
                {
                    ExercisesID = id, Code = code, Name = "Delta 'quoted'", Description = null, EstimatedTime = TimeSpan.FromMinutes(10),
                    CreateDate = new DateTime(2022, 2, 2, 8, 0, 0), CreatedBy = rows.User, NumberOfRepetitions = 1, ControlLevelID = rows.UnusedLevel
                };
                exercise.Tags.Add(repository.Single<Tag>(t => t.TagID == rows.Blue));
                exercise.Methods.Add(repository.Single<Method>(m => m.MethodID == rows.Talk));
                repository.Create(exercise);
                repository.SaveChanges();
            }
            using (var c = Database.NewContext())
            {
                var saved = c.Exercise.Include("Tags").Include("Methods").Single(e => e.Code == code);
                Assert.Equal("Delta 'quoted'", saved.Name);
                Assert.Equal(TimeSpan.FromMinutes(10), saved.EstimatedTime);
                Assert.Equal(new[] { "blue" }, saved.Tags.Select(t => t.Name).ToArray());
                Assert.Equal(new[] { "Talk" }, saved.Methods.Select(m => m.Name).ToArray());
            }

            using (var repository = new HopscotchRepository(Database.NewContext()))
            {
                var exercise = repository.GetAllInclude<Exercise>(e => e.ExercisesID == id, e => e.Tags).Single();
                exercise.Name = "Delta";
                exercise.EstimatedTime = null;
                exercise.UpdateDate = new DateTime(2022, 3, 3);
                exercise.UpdatedBy = rows.User;
                exercise.Tags.Clear();
                exercise.Tags.Add(repository.Single<Tag>(t => t.TagID == rows.Red));
                repository.Update(exercise);
                repository.SaveChanges();
            }
            using (var c = Database.NewContext())
            {
                var saved = c.Exercise.Single(e => e.ExercisesID == id);
                Assert.Equal("Delta", saved.Name);
                Assert.Null(saved.EstimatedTime);
                Assert.Equal(new DateTime(2022, 3, 3), saved.UpdateDate);
                Assert.Equal(new[] { "red" }, saved.Tags.Select(t => t.Name).ToArray());
                Assert.Equal(3, c.Tag.Where(t => t.TagID == rows.Red).Select(t => t.Exercises.Count()).Single());
            }

            using (var repository = new HopscotchRepository(Database.NewContext()))
            {
                var exercise = repository.GetAllInclude<Exercise>(e => e.ExercisesID == id, e => e.Tags, e => e.Methods).Single();
                exercise.Tags.Clear();
                exercise.Methods.Clear();
                repository.Delete(exercise);
                repository.SaveChanges();
            }
            using (var c = Database.NewContext())
            {
                Assert.False(c.Exercise.Any(e => e.ExercisesID == id));
                Assert.Equal(2, c.Tag.Where(t => t.TagID == rows.Red).Select(t => t.Exercises.Count()).Single());
                Assert.Equal(2, c.Method.Where(m => m.MethodID == rows.Talk).Select(m => m.Exercises.Count()).Single());
            }
        }
    }
}

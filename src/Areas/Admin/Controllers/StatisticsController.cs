/*
 * Builds admin partial views of exercise statistics for a group of school classes, where the group
 * is given as a set of class names. ExerciseStatistics and PartialIndex pass a name set to
 * updateModel, which loads the matching non-deleted exercises once and derives all figures from
 * that list: time totals, top methods and tags, and per-scope, per-intelligence-type and per-class
 * breakdowns. StatisticMenu builds two entries whose StatisticId values 1 and 2 match the switch
 * cases in ExerciseStatistics. GetStatisticForSchoolClasses totals the exercises for an explicit
 * set of class GUIDs. Time is EstimatedTime in minutes times NumberOfRepetitions, with a null or
 * zero repetition count treated as one.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels;
using LinqKit;
using System.Linq;

namespace ZendaLio.Web.Hopscotch.Areas.Admin.Controllers
{
    public class StatisticsController : Controller
    {
        /// <summary>
        /// Injected through the constructor; every query in this controller goes through it.
        /// </summary>
        private readonly IRepository _repository;

        public StatisticsController(IRepository repository)
        {
            this._repository = repository;
        }

        /// <summary>
        /// A missing id is treated as 1, which selects grades I-III, and 2 selects grades IV-VI.
        /// Any other value returns null instead of a view. Type is set after the call because
        /// updateModel returns a new model that has no Type set.
        /// </summary>
        public ActionResult ExerciseStatistics(int? id)
        {
            // This instance is discarded in both handled cases, since updateModel returns its own
            // model.
            var model = new AdminStatisticViewModel();
            switch (id ?? 1)
            {
                case 1:
                    model = updateModel(new string[] { "Klasa I", "Klasa II", "Klasa III" });
                    model.Type = StatisticType.CLASS_1_3;
                    break;
                case 2:
                    model = updateModel(new string[] { "Klasa IV", "Klasa V", "Klasa VI" });
                    model.Type = StatisticType.CLASS_4_6;
                    break;
                default:
                    return null;
            }
            return PartialView(model);
        }

        /// <summary>
        /// Selected is true only on the entry whose range equals type, so at most one of the two
        /// items is highlighted.
        /// </summary>
        public ActionResult StatisticMenu(StatisticType type)
        {
            List<ZendaLio.Web.Hopscotch.Models.MenuItemModel> items = new List<ZendaLio.Web.Hopscotch.Models.MenuItemModel>();
            items.Add(new ZendaLio.Web.Hopscotch.Models.MenuItemModel()
            {
                Name = "Klasy I-III",
                Text = "Klasy I-III",
                Action = "ExerciseStatistics",
                Controller = "Statistics",
                StatisticId = 1,
                Area = "Admin",
                Selected = type == StatisticType.CLASS_1_3 ? true : false,
                IsHeader = false
            });
            items.Add(new ZendaLio.Web.Hopscotch.Models.MenuItemModel()
            {
                Name = "Klasy IV-VI",
                Text = "Klasy IV-VI",
                Action = "ExerciseStatistics",
                Controller = "Statistics",
                StatisticId = 2,
                Area = "Admin",
                Selected = type == StatisticType.CLASS_4_6 ? true : false,
                IsHeader = false
            });
            return PartialView("_StatisticMenu", items);
        }

        /// <summary>
        /// Computes the same statistics as ExerciseStatistics with id 1 but renders "_Index" and
        /// leaves Type unset.
        /// </summary>
        public ActionResult PartialIndex()
        {
            var classes = new string[] { "Klasa I", "Klasa II", "Klasa III" };
            var model = updateModel(classes);
            
            return PartialView("_Index", model);
        }

        /// <summary>
        /// A null array leaves the list empty, so the view receives zero exercises and zero
        /// minutes. Each GUID costs one repository lookup.
        /// </summary>
        public ActionResult GetStatisticForSchoolClasses(Guid[] schoolClassesGuids)
        {
            List<SchoolClass> checkedSchoolClassesList = new List<SchoolClass>();
            if (schoolClassesGuids != null)
                checkedSchoolClassesList.AddRange(schoolClassesGuids.Select(c => _repository.First<SchoolClass>(x => x.ClassID == c)));
            var classStatistic = new AdminStatisticBasicViewModel();
            var exercisesList = new List<Exercise>();
            foreach (var schoolClass in checkedSchoolClassesList)
            {

                // An exercise linked to several of the chosen classes is added only once, so it is
                // not counted twice in the totals.
                foreach (var exercise in schoolClass.hopscotch_Exercises.Where(x => x.DelFlg == false))
                {
                    if (!exercisesList.Contains(exercise))
                        exercisesList.Add(exercise);
                }
            }
            classStatistic.InHowManyExercises = exercisesList.Where(x => x.DelFlg == false).Count();
            {
                // Example: an exercise of 30 minutes with 3 repetitions gives 90, and one of 20
                // minutes with null repetitions gives 20. Exercises without EstimatedTime add 0.
                // The total is 110.
                var total = exercisesList.Where(y => y.DelFlg == false).Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions }).ToList().Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0);
                classStatistic.TotalMinutes.TotalMinutes = (int)total.Value;
                // The cast applies before the division, so this is integer division that
                // truncates: 110 minutes gives 2 lesson hours of 45 minutes, and 89 gives 1.
                classStatistic.TotalMinutes.LessonHours = (int)total.Value/45;
                return PartialView("_SchoolClassStatistics", classStatistic);
            }

        }

        /// <summary>
        /// Fills a new AdminStatisticViewModel for the given class names. The name set also filters
        /// scopes and school classes further down.
        /// </summary>
        private AdminStatisticViewModel updateModel(string[] classes)
        {
            var model = new AdminStatisticViewModel();

            // Starting from False makes the OR chain match nothing when classes is empty. Each
            // lambda captures its own foreach variable, so every clause keeps its own name.
            var predicateClasses = PredicateBuilder.False<Exercise>();
            foreach (var c in classes)
            {
                predicateClasses = predicateClasses.Or(x => x.Classes.Any(z => z.Name == c));
            }
            // The result is materialised once, and every later statistic is computed in memory
            // from this list.
            var allExercises = _repository
                .Search(predicateClasses)
                .Where(x => x.DelFlg == false)
                .ToList();

            var allExercisesTime = allExercises
                    .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                    .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0);

            // Same minutes and 45-minute truncation rule as in GetStatisticForSchoolClasses.
            model.TotalMinutesForAllExercises.TotalMinutes = (int)allExercisesTime.Value;
            model.TotalMinutesForAllExercises.LessonHours = (int)allExercisesTime.Value / 45;

            // Only exercises flagged Moderntechnology contribute to this total.
            var allExercisesWithNewTechnology = allExercises
                .Where(x => x.Moderntechnology)
                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0);

            model.TotalMinutesForNewTechnology.TotalMinutes = (int)allExercisesWithNewTechnology.Value;
            model.TotalMinutesForNewTechnology.LessonHours = (int)allExercisesWithNewTechnology.Value / 45;

            model.TopMethodsList.Clear();
            var tempMethodsList = new List<Method>();
            allExercises.ForEach(x => x.Methods.Where(z => z.DelFlg == false).ForEach(z => tempMethodsList.Add(z)));

            // Groups method occurrences by MethodID and orders the groups by usage count, most
            // frequent first. Flattening and Distinct then leave each method once, in that
            // frequency order.
            var topMethods = tempMethodsList
                .GroupBy(x => x.MethodID)
                .OrderByDescending(x => x.Count());
            model.TopMethodsList = topMethods
                .SelectMany(group => group)
                .Distinct()
                .ToList();

            model.Top5TagsList.Clear();
            var tempTagsList = new List<Tag>();
            allExercises.ForEach(x => x.Tags.Where(z => z.DelFlg == false).ForEach(z => tempTagsList.Add(z)));

            // Take(5) keeps only the five most frequent tag IDs. OrderByDescending is stable, so
            // tied groups keep the order in which their tags were first met.
            var topTags = tempTagsList
                .GroupBy(x => x.TagID)
                .OrderByDescending(x => x.Count())
                .Take(5);

            model.Top5TagsList = topTags
                .SelectMany(group => group)
                .Distinct()
                .ToList();

            // Selects exercises that have at least one non-deleted innovative method and a known
            // EstimatedTime.
            var allExercisesForNew = allExercises
                .Where(x => x.Methods.Where(z => z.DelFlg == false).Select(y => y.IsInnovative).Contains(true))
                .Where(x => x.EstimatedTime.HasValue)
                .ToList();

            // When no exercise qualifies, TotalMinutesForInnovative keeps whatever values the
            // model started with.
            if (allExercisesForNew.Count > 0)
            {
                var allExercisesForNewTime = allExercisesForNew
                    .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                    .ToList()
                    .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0);

                model.TotalMinutesForInnovative.TotalMinutes = (int)allExercisesForNewTime.Value;
                model.TotalMinutesForInnovative.LessonHours = (int)allExercisesForNewTime.Value / 45;
            }

            var scopesList = new List<AdminStatisticBasicViewModel>();
            // A scope is listed only if one of its own non-deleted exercises has a non-deleted
            // class whose name is in classes. Its count and minutes are then taken from
            // allExercises, matched by ScopeID.
            var scopes = _repository.GetAll<Scope>(x => x.DelFlg == false).ToList();
            foreach (var scope in scopes)
            {
                var exercises = scope.Exercises
                    .Where(x => x.DelFlg == false);
                if (exercises.Any(x => x.Classes.Where(z => z.DelFlg == false).Any(z => classes.Any(c => c == z.Name))))
                {
                    var exercisesList = allExercises.Where(x => x.Scope.Select(y => y.ScopeID).Contains(scope.ScopeID));
                    scopesList.Add(new AdminStatisticBasicViewModel()
                    {
                        Name = scope.Name,
                        InHowManyExercises = exercisesList.Count(),
                        TotalMinutes = new TotalMinutesModel()
                        {
                            TotalMinutes = (int)exercisesList
                                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                                .ToList()
                                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0).Value,
                            LessonHours = (int)exercisesList
                                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                                .ToList()
                                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0).Value / 45
                        }
                    });
                }
            }
            model.ScopesList = scopesList;

            var intelligenceList = new List<AdminStatisticBasicViewModel>();
            // Every non-deleted intelligence type gets a row, including types with zero exercises
            // and zero minutes.
            var intelligenceTypes = _repository.GetAll<IntelligenceType>(x => x.DelFlg == false).ToList();
            foreach (var intelligenceType in intelligenceTypes)
            {
                var exercises = allExercises
                .Where(x => x.IntelligenceTypes.Any(y => y.IntelligenceTypeID == intelligenceType.IntelligenceTypeID));
                intelligenceList.Add(new AdminStatisticBasicViewModel()
                {
                    Name = intelligenceType.Name,
                    InHowManyExercises = exercises.Count(),
                    TotalMinutes = new TotalMinutesModel()
                    {
                        TotalMinutes = (int)exercises
                                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                                .ToList()
                                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0).Value,
                        LessonHours = (int)exercises
                                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                                .ToList()
                                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0).Value / 45
                    }
                });
            }
            model.IntelligenceTypeStatistic.IntelligenceTypeList = intelligenceList;

            // Counts exercises linked to exactly three intelligence types.
            model.IntelligenceTypeStatistic.Count3IntelligenceTypesInOneExercise = allExercises.Count(x => x.IntelligenceTypes.Count == 3);
            // Here the minutes are cast to float before dividing by 45, so the fractional part of
            // the lesson hours is kept for the rounding below.
            float sum3IntelligenceTime = (float)allExercises.Where(x => x.IntelligenceTypes.Count == 3)
                .ToList().Sum(x => x.EstimatedTime.HasValue ? x.EstimatedTime.Value.TotalMinutes * (x.NumberOfRepetitions == 0 || x.NumberOfRepetitions == null ? 1 : x.NumberOfRepetitions) : 0).Value / 45;

            // Rounds up only when the fractional part exceeds 0.53. Example: 252 minutes gives 5.6
            // hours, and 5.6 > 5.53 yields 6. 247.5 minutes gives 5.5 hours, which stays at 5.
            double rounded = Math.Floor(sum3IntelligenceTime);
            if (sum3IntelligenceTime > rounded + 0.53)
                rounded++;
            model.IntelligenceTypeStatistic.LessonHours = (int)rounded;

            var classesList = new List<AdminStatisticBasicViewModel>();
            // Same False-seeded OR chain as above, here matching SchoolClass names. Deleted
            // classes are filtered out after the search.
            var predicateSchoolClasses = PredicateBuilder.False<SchoolClass>();
            foreach (var c in classes)
            {
                predicateSchoolClasses = predicateSchoolClasses.Or(z => z.Name == c);
            }
            var schoolClasses = _repository.Search(predicateSchoolClasses).Where(x => x.DelFlg == false).ToList();
            foreach (var schoolClass in schoolClasses)
            {
                // Exercises are matched to each class by ClassID, so an exercise linked to several
                // classes appears in each of their rows.
                var exercises = allExercises.
                        Where(x => x.Classes.Select(y => y.ClassID).Contains(schoolClass.ClassID));
                classesList.Add(new AdminStatisticBasicViewModel()
                {
                    Name = schoolClass.Name,
                    InHowManyExercises = exercises.Count(),
                    TotalMinutes = new TotalMinutesModel()
                    {
                        TotalMinutes = (int)exercises
                                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                                .ToList()
                                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0).Value,
                        LessonHours = (int)exercises
                                .Select(x => new { time = x.EstimatedTime, repetitions = x.NumberOfRepetitions })
                                .ToList()
                                .Sum(x => x.time.HasValue ? x.time.Value.TotalMinutes * (x.repetitions == 0 || x.repetitions == null ? 1 : x.repetitions) : 0).Value / 45
                    }
                });

            }

            model.ClassesStatistic.ClassList = classesList;
            // Every class starts checked. The values are class GUIDs, the same key type that
            // GetStatisticForSchoolClasses accepts.
            model.ClassesStatistic.CheckboxClassList = schoolClasses.Select(x => new SelectListItem
            {
                Text = x.Name,
                Value = x.ClassID.ToString(),
                Selected = true
            }).ToList();
            return model;
        }
    }
}

namespace ZendaLio.Web.Hopscotch.DataModels
{
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;

    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class Hopscotch_Entities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new Hopscotch_Entities object using the connection string found in the 'Hopscotch_Entities' section of the application configuration file.
        /// </summary>
        public Hopscotch_Entities() : base("name=Hopscotch_Entities", "Hopscotch_Entities")
        {
            // Lazy loading is switched on before OnContextCreated runs, so a partial
            // implementation of that hook sees this default and can still turn it off for this
            // instance. While it is on, reading an unloaded navigation property of a tracked
            // entity queries the database.
            this.ContextOptions.LazyLoadingEnabled = true;
            // Called last so the hook runs against a fully built context. If no part of the class
            // implements the partial method, C# drops this call at compile time.
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new Hopscotch_Entities object.
        /// </summary>
        public Hopscotch_Entities(string connectionString) : base(connectionString, "Hopscotch_Entities")
        {
            // The string may be a full EntityClient connection string or a "name=" lookup into the
            // configuration file. The default container is fixed to Hopscotch_Entities either way,
            // so every set name used below must exist in that container.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new Hopscotch_Entities object.
        /// </summary>
        public Hopscotch_Entities(EntityConnection connection) : base(connection, "Hopscotch_Entities")
        {
            // The three constructors set the same defaults in the same order. A default added to
            // one must be added to all three, or contexts will behave differently depending on how
            // they were built.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Partial Methods
    
        /// <summary>
        /// Extension point for another part of this partial class. As a C# 4 partial method it is
        /// private and returns void, and it costs nothing when left unimplemented.
        /// </summary>
        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<IntelligenceType> IntelligenceType
        {
            get
            {
                // Each set is created on the first read and cached in its field, so every later
                // read on this context returns the same ObjectSet instance. The null check takes
                // no lock, so reads belong on the thread that uses the context.
                if ((_IntelligenceType == null))
                {
                    // The string is the entity set name in the container, not the CLR type name. A
                    // mismatch only surfaces when CreateObjectSet throws on first access, not when
                    // the context is constructed.
                    _IntelligenceType = base.CreateObjectSet<IntelligenceType>("IntelligenceType");
                }
                return _IntelligenceType;
            }
        }
        private ObjectSet<IntelligenceType> _IntelligenceType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Method> Method
        {
            get
            {
                if ((_Method == null))
                {
                    _Method = base.CreateObjectSet<Method>("Method");
                }
                return _Method;
            }
        }
        private ObjectSet<Method> _Method;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Mode> Mode
        {
            get
            {
                if ((_Mode == null))
                {
                    _Mode = base.CreateObjectSet<Mode>("Mode");
                }
                return _Mode;
            }
        }
        private ObjectSet<Mode> _Mode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Path> Path
        {
            get
            {
                if ((_Path == null))
                {
                    _Path = base.CreateObjectSet<Path>("Path");
                }
                return _Path;
            }
        }
        private ObjectSet<Path> _Path;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Scope> Scope
        {
            get
            {
                if ((_Scope == null))
                {
                    _Scope = base.CreateObjectSet<Scope>("Scope");
                }
                return _Scope;
            }
        }
        private ObjectSet<Scope> _Scope;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SchoolClass> SchoolClass
        {
            get
            {
                if ((_SchoolClass == null))
                {
                    _SchoolClass = base.CreateObjectSet<SchoolClass>("SchoolClass");
                }
                return _SchoolClass;
            }
        }
        private ObjectSet<SchoolClass> _SchoolClass;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<User> aspnet_Users
        {
            get
            {
                if ((_aspnet_Users == null))
                {
                    // The set is named aspnet_Users while its element type is User. Code that
                    // derives set names from type names will not find it.
                    _aspnet_Users = base.CreateObjectSet<User>("aspnet_Users");
                }
                return _aspnet_Users;
            }
        }
        private ObjectSet<User> _aspnet_Users;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Exercise> Exercise
        {
            get
            {
                if ((_Exercise == null))
                {
                    _Exercise = base.CreateObjectSet<Exercise>("Exercise");
                }
                return _Exercise;
            }
        }
        private ObjectSet<Exercise> _Exercise;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<sysdiagrams> sysdiagrams
        {
            get
            {
                if ((_sysdiagrams == null))
                {
                    // The set name is spelled in lower case exactly as the container defines it.
                    // Entity set names are matched exactly, so the string cannot be normalised.
                    _sysdiagrams = base.CreateObjectSet<sysdiagrams>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }
        private ObjectSet<sysdiagrams> _sysdiagrams;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AchievementGWK> AchievementGWK
        {
            get
            {
                if ((_AchievementGWK == null))
                {
                    _AchievementGWK = base.CreateObjectSet<AchievementGWK>("AchievementGWK");
                }
                return _AchievementGWK;
            }
        }
        private ObjectSet<AchievementGWK> _AchievementGWK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ExercisesToAchievementsGWK> ExercisesToAchievementsGWK
        {
            get
            {
                if ((_ExercisesToAchievementsGWK == null))
                {
                    _ExercisesToAchievementsGWK = base.CreateObjectSet<ExercisesToAchievementsGWK>("ExercisesToAchievementsGWK");
                }
                return _ExercisesToAchievementsGWK;
            }
        }
        private ObjectSet<ExercisesToAchievementsGWK> _ExercisesToAchievementsGWK;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<UploadFile> hopscotch_UploadFiles
        {
            get
            {
                if ((_hopscotch_UploadFiles == null))
                {
                    _hopscotch_UploadFiles = base.CreateObjectSet<UploadFile>("hopscotch_UploadFiles");
                }
                return _hopscotch_UploadFiles;
            }
        }
        private ObjectSet<UploadFile> _hopscotch_UploadFiles;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Tag> Tag
        {
            get
            {
                if ((_Tag == null))
                {
                    _Tag = base.CreateObjectSet<Tag>("Tag");
                }
                return _Tag;
            }
        }
        private ObjectSet<Tag> _Tag;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ControlLevel> ControlLevel
        {
            get
            {
                if ((_ControlLevel == null))
                {
                    _ControlLevel = base.CreateObjectSet<ControlLevel>("ControlLevel");
                }
                return _ControlLevel;
            }
        }
        private ObjectSet<ControlLevel> _ControlLevel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AchievementsType> AchievementsType
        {
            get
            {
                if ((_AchievementsType == null))
                {
                    _AchievementsType = base.CreateObjectSet<AchievementsType>("AchievementsType");
                }
                return _AchievementsType;
            }
        }
        private ObjectSet<AchievementsType> _AchievementsType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<StudentClass> hopscotch_StudentClasses
        {
            get
            {
                if ((_hopscotch_StudentClasses == null))
                {
                    // Property and set carry the hopscotch_ prefix while the type is StudentClass.
                    // The other hopscotch_ sets follow the same pattern, so look them up by
                    // property or set name, never by type name.
                    _hopscotch_StudentClasses = base.CreateObjectSet<StudentClass>("hopscotch_StudentClasses");
                }
                return _hopscotch_StudentClasses;
            }
        }
        private ObjectSet<StudentClass> _hopscotch_StudentClasses;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Teachers> hopscotch_Teachers
        {
            get
            {
                if ((_hopscotch_Teachers == null))
                {
                    // The type is Teachers but the set is hopscotch_Teachers. The ObjectSet and
                    // the AddTo method below must both use this set name.
                    _hopscotch_Teachers = base.CreateObjectSet<Teachers>("hopscotch_Teachers");
                }
                return _hopscotch_Teachers;
            }
        }
        private ObjectSet<Teachers> _hopscotch_Teachers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Student> hopscotch_Students
        {
            get
            {
                if ((_hopscotch_Students == null))
                {
                    _hopscotch_Students = base.CreateObjectSet<Student>("hopscotch_Students");
                }
                return _hopscotch_Students;
            }
        }
        private ObjectSet<Student> _hopscotch_Students;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ScheduleDay> hopscotch_Schedule_Days
        {
            get
            {
                if ((_hopscotch_Schedule_Days == null))
                {
                    _hopscotch_Schedule_Days = base.CreateObjectSet<ScheduleDay>("hopscotch_Schedule_Days");
                }
                return _hopscotch_Schedule_Days;
            }
        }
        private ObjectSet<ScheduleDay> _hopscotch_Schedule_Days;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ScheduleDaysHour> hopscotch_Schedule_Days_Hours
        {
            get
            {
                if ((_hopscotch_Schedule_Days_Hours == null))
                {
                    _hopscotch_Schedule_Days_Hours = base.CreateObjectSet<ScheduleDaysHour>("hopscotch_Schedule_Days_Hours");
                }
                return _hopscotch_Schedule_Days_Hours;
            }
        }
        private ObjectSet<ScheduleDaysHour> _hopscotch_Schedule_Days_Hours;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Schedule> hopscotch_Schedules
        {
            get
            {
                if ((_hopscotch_Schedules == null))
                {
                    _hopscotch_Schedules = base.CreateObjectSet<Schedule>("hopscotch_Schedules");
                }
                return _hopscotch_Schedules;
            }
        }
        private ObjectSet<Schedule> _hopscotch_Schedules;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Comment> Comment
        {
            get
            {
                if ((_Comment == null))
                {
                    _Comment = base.CreateObjectSet<Comment>("Comment");
                }
                return _Comment;
            }
        }
        private ObjectSet<Comment> _Comment;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LecturesTypes> hopscotch_LecturesTypes
        {
            get
            {
                if ((_hopscotch_LecturesTypes == null))
                {
                    _hopscotch_LecturesTypes = base.CreateObjectSet<LecturesTypes>("hopscotch_LecturesTypes");
                }
                return _hopscotch_LecturesTypes;
            }
        }
        private ObjectSet<LecturesTypes> _hopscotch_LecturesTypes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ScheduleEvent> hopscotch_Schedule_Events
        {
            get
            {
                if ((_hopscotch_Schedule_Events == null))
                {
                    _hopscotch_Schedule_Events = base.CreateObjectSet<ScheduleEvent>("hopscotch_Schedule_Events");
                }
                return _hopscotch_Schedule_Events;
            }
        }
        private ObjectSet<ScheduleEvent> _hopscotch_Schedule_Events;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<CallendarSettings> CallendarSettings
        {
            get
            {
                if ((_CallendarSettings == null))
                {
                    // The set name keeps the spelling CallendarSettings. Code that builds this
                    // name must use the same spelling, or the set will not resolve.
                    _CallendarSettings = base.CreateObjectSet<CallendarSettings>("CallendarSettings");
                }
                return _CallendarSettings;
            }
        }
        private ObjectSet<CallendarSettings> _CallendarSettings;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ShareExercises> hopscotch_ShareExercises
        {
            get
            {
                if ((_hopscotch_ShareExercises == null))
                {
                    _hopscotch_ShareExercises = base.CreateObjectSet<ShareExercises>("hopscotch_ShareExercises");
                }
                return _hopscotch_ShareExercises;
            }
        }
        private ObjectSet<ShareExercises> _hopscotch_ShareExercises;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ShareExercisesToExercise> hopscotch_ShareExercisesToExercise
        {
            get
            {
                if ((_hopscotch_ShareExercisesToExercise == null))
                {
                    _hopscotch_ShareExercisesToExercise = base.CreateObjectSet<ShareExercisesToExercise>("hopscotch_ShareExercisesToExercise");
                }
                return _hopscotch_ShareExercisesToExercise;
            }
        }
        private ObjectSet<ShareExercisesToExercise> _hopscotch_ShareExercisesToExercise;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ShareExercisesToExerciseFile> hopscotch_ShareExercisesToExerciseFile
        {
            get
            {
                if ((_hopscotch_ShareExercisesToExerciseFile == null))
                {
                    _hopscotch_ShareExercisesToExerciseFile = base.CreateObjectSet<ShareExercisesToExerciseFile>("hopscotch_ShareExercisesToExerciseFile");
                }
                return _hopscotch_ShareExercisesToExerciseFile;
            }
        }
        private ObjectSet<ShareExercisesToExerciseFile> _hopscotch_ShareExercisesToExerciseFile;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Technics> Technics
        {
            get
            {
                if ((_Technics == null))
                {
                    _Technics = base.CreateObjectSet<Technics>("Technics");
                }
                return _Technics;
            }
        }
        private ObjectSet<Technics> _Technics;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<FlashGames> hopscotch_FlashGames
        {
            get
            {
                if ((_hopscotch_FlashGames == null))
                {
                    _hopscotch_FlashGames = base.CreateObjectSet<FlashGames>("hopscotch_FlashGames");
                }
                return _hopscotch_FlashGames;
            }
        }
        private ObjectSet<FlashGames> _hopscotch_FlashGames;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<HoursToExercises> hopscotch_Schedule_Day_HoursToExercises
        {
            get
            {
                if ((_hopscotch_Schedule_Day_HoursToExercises == null))
                {
                    // The type HoursToExercises does not appear in the set name
                    // hopscotch_Schedule_Day_HoursToExercises. This string must stay exactly as
                    // the container declares it.
                    _hopscotch_Schedule_Day_HoursToExercises = base.CreateObjectSet<HoursToExercises>("hopscotch_Schedule_Day_HoursToExercises");
                }
                return _hopscotch_Schedule_Day_HoursToExercises;
            }
        }
        private ObjectSet<HoursToExercises> _hopscotch_Schedule_Day_HoursToExercises;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LessonPlan> LessonPlan
        {
            get
            {
                if ((_LessonPlan == null))
                {
                    _LessonPlan = base.CreateObjectSet<LessonPlan>("LessonPlan");
                }
                return _LessonPlan;
            }
        }
        private ObjectSet<LessonPlan> _LessonPlan;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LessonPlanDays> LessonPlanDays
        {
            get
            {
                if ((_LessonPlanDays == null))
                {
                    _LessonPlanDays = base.CreateObjectSet<LessonPlanDays>("LessonPlanDays");
                }
                return _LessonPlanDays;
            }
        }
        private ObjectSet<LessonPlanDays> _LessonPlanDays;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LessonPlanLessons> LessonPlanLessons
        {
            get
            {
                if ((_LessonPlanLessons == null))
                {
                    _LessonPlanLessons = base.CreateObjectSet<LessonPlanLessons>("LessonPlanLessons");
                }
                return _LessonPlanLessons;
            }
        }
        private ObjectSet<LessonPlanLessons> _LessonPlanLessons;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ShareFlashGames> ShareFlashGames
        {
            get
            {
                if ((_ShareFlashGames == null))
                {
                    _ShareFlashGames = base.CreateObjectSet<ShareFlashGames>("ShareFlashGames");
                }
                return _ShareFlashGames;
            }
        }
        private ObjectSet<ShareFlashGames> _ShareFlashGames;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TeacherToClassStudentColor> hopscotch_TeacherToClassStudentColor
        {
            get
            {
                if ((_hopscotch_TeacherToClassStudentColor == null))
                {
                    _hopscotch_TeacherToClassStudentColor = base.CreateObjectSet<TeacherToClassStudentColor>("hopscotch_TeacherToClassStudentColor");
                }
                return _hopscotch_TeacherToClassStudentColor;
            }
        }
        private ObjectSet<TeacherToClassStudentColor> _hopscotch_TeacherToClassStudentColor;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the IntelligenceType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToIntelligenceType(IntelligenceType intelligenceType)
        {
            // AddObject only marks the entity as Added in this context; no row exists until
            // SaveChanges succeeds. The first argument must equal the set name used by the
            // matching ObjectSet property, here IntelligenceType.
            base.AddObject("IntelligenceType", intelligenceType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Method EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMethod(Method method)
        {
            base.AddObject("Method", method);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Mode EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMode(Mode mode)
        {
            base.AddObject("Mode", mode);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Path EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPath(Path path)
        {
            base.AddObject("Path", path);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Scope EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToScope(Scope scope)
        {
            base.AddObject("Scope", scope);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SchoolClass EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSchoolClass(SchoolClass schoolClass)
        {
            base.AddObject("SchoolClass", schoolClass);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the aspnet_Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToaspnet_Users(User user)
        {
            // The set name is aspnet_Users even though the argument is a User. Passing the type
            // name instead would not resolve to any set.
            base.AddObject("aspnet_Users", user);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Exercise EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToExercise(Exercise exercise)
        {
            // Untracked objects reachable through this entity's navigation properties are added
            // together with it. An entity can be tracked by only one context at a time, so an
            // object attached to another context must be detached first.
            base.AddObject("Exercise", exercise);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the sysdiagrams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams)
        {
            base.AddObject("sysdiagrams", sysdiagrams);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AchievementGWK EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAchievementGWK(AchievementGWK achievementGWK)
        {
            base.AddObject("AchievementGWK", achievementGWK);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ExercisesToAchievementsGWK EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToExercisesToAchievementsGWK(ExercisesToAchievementsGWK exercisesToAchievementsGWK)
        {
            base.AddObject("ExercisesToAchievementsGWK", exercisesToAchievementsGWK);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_UploadFiles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_UploadFiles(UploadFile uploadFile)
        {
            base.AddObject("hopscotch_UploadFiles", uploadFile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Tag EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTag(Tag tag)
        {
            base.AddObject("Tag", tag);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ControlLevel EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToControlLevel(ControlLevel controlLevel)
        {
            base.AddObject("ControlLevel", controlLevel);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AchievementsType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAchievementsType(AchievementsType achievementsType)
        {
            base.AddObject("AchievementsType", achievementsType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_StudentClasses EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_StudentClasses(StudentClass studentClass)
        {
            // As with the ObjectSet property, the prefixed set name is required here, not the type
            // name StudentClass.
            base.AddObject("hopscotch_StudentClasses", studentClass);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Teachers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Teachers(Teachers teachers)
        {
            base.AddObject("hopscotch_Teachers", teachers);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Students EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Students(Student student)
        {
            base.AddObject("hopscotch_Students", student);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Schedule_Days EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Schedule_Days(ScheduleDay scheduleDay)
        {
            base.AddObject("hopscotch_Schedule_Days", scheduleDay);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Schedule_Days_Hours EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Schedule_Days_Hours(ScheduleDaysHour scheduleDaysHour)
        {
            base.AddObject("hopscotch_Schedule_Days_Hours", scheduleDaysHour);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Schedules EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Schedules(Schedule schedule)
        {
            base.AddObject("hopscotch_Schedules", schedule);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Comment EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToComment(Comment comment)
        {
            base.AddObject("Comment", comment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_LecturesTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_LecturesTypes(LecturesTypes lecturesTypes)
        {
            base.AddObject("hopscotch_LecturesTypes", lecturesTypes);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Schedule_Events EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Schedule_Events(ScheduleEvent scheduleEvent)
        {
            base.AddObject("hopscotch_Schedule_Events", scheduleEvent);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the CallendarSettings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCallendarSettings(CallendarSettings callendarSettings)
        {
            // Uses the same CallendarSettings spelling as the ObjectSet property. The two strings
            // must change together.
            base.AddObject("CallendarSettings", callendarSettings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_ShareExercises EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_ShareExercises(ShareExercises shareExercises)
        {
            base.AddObject("hopscotch_ShareExercises", shareExercises);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_ShareExercisesToExercise EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_ShareExercisesToExercise(ShareExercisesToExercise shareExercisesToExercise)
        {
            base.AddObject("hopscotch_ShareExercisesToExercise", shareExercisesToExercise);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_ShareExercisesToExerciseFile EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_ShareExercisesToExerciseFile(ShareExercisesToExerciseFile shareExercisesToExerciseFile)
        {
            base.AddObject("hopscotch_ShareExercisesToExerciseFile", shareExercisesToExerciseFile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Technics EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTechnics(Technics technics)
        {
            base.AddObject("Technics", technics);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_FlashGames EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_FlashGames(FlashGames flashGames)
        {
            base.AddObject("hopscotch_FlashGames", flashGames);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_Schedule_Day_HoursToExercises EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_Schedule_Day_HoursToExercises(HoursToExercises hoursToExercises)
        {
            // Must match the set name in the hopscotch_Schedule_Day_HoursToExercises property
            // exactly. Otherwise objects added here and objects queried there would refer to
            // different sets.
            base.AddObject("hopscotch_Schedule_Day_HoursToExercises", hoursToExercises);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LessonPlan EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLessonPlan(LessonPlan lessonPlan)
        {
            base.AddObject("LessonPlan", lessonPlan);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LessonPlanDays EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLessonPlanDays(LessonPlanDays lessonPlanDays)
        {
            base.AddObject("LessonPlanDays", lessonPlanDays);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LessonPlanLessons EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLessonPlanLessons(LessonPlanLessons lessonPlanLessons)
        {
            base.AddObject("LessonPlanLessons", lessonPlanLessons);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ShareFlashGames EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToShareFlashGames(ShareFlashGames shareFlashGames)
        {
            base.AddObject("ShareFlashGames", shareFlashGames);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the hopscotch_TeacherToClassStudentColor EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTohopscotch_TeacherToClassStudentColor(TeacherToClassStudentColor teacherToClassStudentColor)
        {
            base.AddObject("hopscotch_TeacherToClassStudentColor", teacherToClassStudentColor);
        }

        #endregion

    }

    #endregion
    
}

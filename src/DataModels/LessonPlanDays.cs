/*
 * Entity Framework entity for a named day keyed by ID, with an integer DayNumber and a collection
 * of LessonPlanLessons. The factory sets all three scalars through their setters, so each value
 * passes the partial hooks and the tracker's changing and changed notices. The collection is
 * looked up by association and role names through the RelationshipManager.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Entities

    #region LessonPlanDays
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name = "LessonPlanDays")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class LessonPlanDays : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new LessonPlanDays object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="dayNumber">Initial value of the DayNumber property.</param>
        public static LessonPlanDays CreateLessonPlanDays(global::System.Guid id, global::System.String name, global::System.Int32 dayNumber)
        {
            // Name must be non-null here, because its setter throws on null before the object is
            // returned.
            LessonPlanDays lessonPlanDays = new LessonPlanDays();
            lessonPlanDays.ID = id;
            lessonPlanDays.Name = name;
            lessonPlanDays.DayNumber = dayNumber;
            return lessonPlanDays;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different ID passes the guard; assigning the same key again raises
                // nothing.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // With isNullable set to false, SetValidValue throws a ConstraintException for
                // null. By then OnNameChanging and ReportPropertyChanging have already run, but
                // the field has not changed.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 DayNumber
        {
            get
            {
                return _DayNumber;
            }
            set
            {
                OnDayNumberChanging(value);
                ReportPropertyChanging("DayNumber");
                // Any Int32 is accepted, including zero and negatives, since this setter enforces
                // no range. A DayNumber that is never set reads as 0.
                _DayNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DayNumber");
                OnDayNumberChanged();
            }
        }
        private global::System.Int32 _DayNumber;
        partial void OnDayNumberChanging(global::System.Int32 value);
        partial void OnDayNumberChanged();

        #endregion
    

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Lessons")]
        public EntityCollection<ZendaLio.Web.Hopscotch.DataModels.LessonPlanLessons> LessonPlanLessons
        {
            get
            {
                // Returns the EntityCollection of LessonPlanLessons on the _Days association.
                // LessonPlan has a collection with the same role name, and this association string
                // is what keeps the two separate.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.LessonPlanLessons>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Lessons");
            }
            set
            {
                // A null collection is ignored rather than clearing the lessons.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.LessonPlanLessons>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Lessons", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion

}

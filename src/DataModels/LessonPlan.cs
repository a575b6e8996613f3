/*
 * Entity Framework entity for a plan keyed by ID that belongs to one Student, records its
 * CreateDate and owns a collection of LessonPlanLessons. The factory fills the key, StudentID and
 * CreateDate through their setters, so each value passes the partial hooks and the tracker's
 * changing and changed notices. Student is reached through an EntityReference and
 * LessonPlanLessons through an EntityCollection. Both are looked up by association and role names
 * in Hopscotch_Model.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Entities

    #region LessonPlan
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name = "LessonPlan")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class LessonPlan : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new LessonPlan object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="studentID">Initial value of the StudentID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        public static LessonPlan CreateLessonPlan(global::System.Guid id, global::System.Guid studentID, global::System.DateTime createDate)
        {
            // Every argument is required, since all three scalar properties are non-nullable value
            // types with no null state.
            LessonPlan lessonPlan = new LessonPlan();
            lessonPlan.ID = id;
            lessonPlan.StudentID = studentID;
            lessonPlan.CreateDate = createDate;
            return lessonPlan;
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
                // The key setter skips an unchanged value, so assigning the same ID again raises
                // no hooks or notices.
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
        public global::System.Guid StudentID
        {
            get
            {
                return _StudentID;
            }
            set
            {
                // StudentID has no equality guard, so every assignment, even of the current value,
                // reports a change to the tracker.
                OnStudentIDChanging(value);
                ReportPropertyChanging("StudentID");
                _StudentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudentID");
                OnStudentIDChanged();
            }
        }
        private global::System.Guid _StudentID;
        partial void OnStudentIDChanging(global::System.Guid value);
        partial void OnStudentIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // An unassigned DateTime would read as DateTime.MinValue. The factory requires
                // createDate, so a plan built through it gets the caller's value.
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();

        #endregion
    

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LessonPlan_Student", "Student")]
        public ZendaLio.Web.Hopscotch.DataModels.Student Student
        {
            get
            {
                // Value is null while no Student is attached or loaded for this plan. Assigning it
                // changes the link held by the same EntityReference that StudentReference returns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Student>("Hopscotch_Model.FK_hopscotch_LessonPlan_Student", "Student").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Student>("Hopscotch_Model.FK_hopscotch_LessonPlan_Student", "Student").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<ZendaLio.Web.Hopscotch.DataModels.Student> StudentReference
        {
            get
            {
                // Returns the EntityReference itself, whose Load and EntityKey reach the Student
                // without going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Student>("Hopscotch_Model.FK_hopscotch_LessonPlan_Student", "Student");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot detach the Student; assign
                // null to Student instead.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Student>("Hopscotch_Model.FK_hopscotch_LessonPlan_Student", "Student", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan_Lessons")]
        public EntityCollection<ZendaLio.Web.Hopscotch.DataModels.LessonPlanLessons> LessonPlanLessons
        {
            get
            {
                // LessonPlanDays uses the same role name, hopscotch_Lesson_Plan_Lessons, under a
                // different association. The association string decides which set of
                // LessonPlanLessons comes back.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.LessonPlanLessons>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan_Lessons");
            }
            set
            {
                // Null is ignored; only a non-null collection is passed to
                // InitializeRelatedCollection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.LessonPlanLessons>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan_Lessons", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion
    
}

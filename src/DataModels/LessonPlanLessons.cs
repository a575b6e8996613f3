/*
 * Defines an Entity Framework entity for one lesson inside a lesson plan, with five required
 * scalar columns and two single-valued links to a LessonPlan and a LessonPlanDays row. Each scalar
 * setter runs in a fixed order: a partial "changing" hook, a change-tracker notice, storing the
 * validated value, a "changed" notice, then a partial "changed" hook. The two navigation
 * properties keep no fields of their own. They read and write through the entity's
 * RelationshipManager, keyed by relationship name and role name. CreateLessonPlanLessons fills the
 * required scalars through these same setters.
 */
namespace ZendaLio.Web.Hopscotch.DataModels {
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="LessonPlanLessons")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LessonPlanLessons : EntityObject {
        /// <summary>
        /// Create a new LessonPlanLessons object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="dayID">Initial value of the DayID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="lessonPlanID">Initial value of the LessonPlanID property.</param>
        /// <param name="lessonOrderNumber">Initial value of the LessonOrderNumber property.</param>
        public static LessonPlanLessons CreateLessonPlanLessons(global::System.Guid id, global::System.Guid dayID, global::System.String name, global::System.Guid lessonPlanID, int lessonOrderNumber) {
            // Because the initializer goes through the public setters, every hook and notification
            // fires here too. A null name throws, since Name is validated as non-nullable.
            return new LessonPlanLessons {
                ID = id,
                DayID = dayID,
                Name = name, 
                LessonPlanID = lessonPlanID, 
                LessonOrderNumber = lessonOrderNumber
            };
        }
        /// <summary>
        /// ID is the only member marked as the entity key, so it identifies the row to the context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                // Only ID skips the whole sequence when the value is unchanged. Assigning the
                // current ID raises no notifications, while the other setters report a change even
                // for an identical value.
                if (_ID != value) {
                    OnIDChanging(value);
                    // ReportPropertyChanging must come before the field is overwritten, so the
                    // tracker can still read the old value. ReportPropertyChanged then marks the
                    // property modified; dropping either call would stop this change from being
                    // saved.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        /// <summary>
        /// These partial hooks do nothing unless another part of this partial class implements
        /// them. OnIDChanging sees the new value before it is stored.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid DayID {
            get {
                return _DayID;
            }
            set {
                // With no equality check, reassigning the same DayID still reports a change.
                OnDayIDChanging(value);
                ReportPropertyChanging("DayID");
                _DayID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DayID");
                OnDayIDChanged();
            }
        }
        private global::System.Guid _DayID;
        partial void OnDayIDChanging(global::System.Guid value);
        partial void OnDayIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, so assigning null throws instead
                // of storing it. Empty strings pass this check.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LessonPlanID {
            get {
                return _LessonPlanID;
            }
            set {
                OnLessonPlanIDChanging(value);
                ReportPropertyChanging("LessonPlanID");
                // Validation of a Guid accepts any value, including Guid.Empty.
                _LessonPlanID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LessonPlanID");
                OnLessonPlanIDChanged();
            }
        }
        private global::System.Guid _LessonPlanID;
        partial void OnLessonPlanIDChanging(global::System.Guid value);
        partial void OnLessonPlanIDChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LessonOrderNumber {
            get {
                return _LessonOrderNumber;
            }
            set {
                OnLessonOrderNumberChanging(value);
                ReportPropertyChanging("LessonOrderNumber");
                _LessonOrderNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LessonOrderNumber");
                OnLessonOrderNumberChanged();
            }
        }
        private int _LessonOrderNumber;
        partial void OnLessonOrderNumberChanging(int value);
        partial void OnLessonOrderNumberChanged();
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan")]
        public LessonPlan LessonPlan {
            get {
                // The value comes from the relationship's reference end. It is null when no
                // related LessonPlan is loaded or attached. Assigning here changes the
                // relationship rather than any field of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LessonPlan>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LessonPlan>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LessonPlan> LessonPlanReference {
            get {
                // Returns the EntityReference itself, through which callers can load or inspect
                // the related LessonPlan.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LessonPlan>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan");
            }
            set {
                // A null assignment is ignored, so this setter cannot clear the reference. A
                // non-null reference is handed to InitializeRelatedReference for this relationship
                // and role.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LessonPlan>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_LessonPlan", "hopscotch_Lesson_Plan", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Days")]
        public LessonPlanDays LessonPlanDays {
            // Works like LessonPlan, but over the relationship to LessonPlanDays. It also yields
            // null when nothing is related or loaded.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LessonPlanDays>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Days").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LessonPlanDays>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Days").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LessonPlanDays> LessonPlanDaysReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LessonPlanDays>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Days");
            }
            set {
                // As with LessonPlanReference, null is skipped, and a non-null reference is
                // initialized for the LessonPlanDays role.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LessonPlanDays>("Hopscotch_Model.FK_hopscotch_LessonPlanLesson_Days", "hopscotch_Lesson_Plan_Days", value);
                }
            }
        }
    }
}

/*
 * Maps a schedule row to an Entity Framework ObjectContext entity and attaches MVC display and
 * validation metadata to it. It also declares a small class that pairs an event's start time with
 * its hour slot. Schedule stores its scalar values in backing fields, behind setters that report
 * each change to the tracker. It reaches its creator, its last editor and its days through the
 * relationship manager instead of through fields. ScheduleDbo supplies attributes for the
 * same-named Schedule properties through MetadataType, while ScheduleEventDbo is a plain class
 * with no entity mapping.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// Bound to the Schedule type of Hopscotch_Model. The key here is ScheduleID, not ID, so code
    /// written against FlashGames cannot assume an ID property on this class.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Schedule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(ScheduleDbo))]
    public class Schedule : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Schedule object.
        /// </summary>
        /// <param name="scheduleID">Initial value of the ScheduleID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        /// <param name="numberOfDays">Initial value of the NumberOfDays property.</param>
        public static Schedule CreateSchedule(global::System.Guid scheduleID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg, global::System.Int32 numberOfDays)
        {
            // Only the six non-nullable values are set, so SchoolClassID, TeacherID,
            // StudentClassID, Color, UpdateDate and UpdatedBy stay null. Example:
            // CreateSchedule(id, "Week", now, user, false, 5) gives NumberOfDays 5 and no class or
            // teacher link.
            Schedule schedule = new Schedule();
            schedule.ScheduleID = scheduleID;
            schedule.Name = name;
            schedule.CreateDate = createDate;
            schedule.CreatedBy = createdBy;
            schedule.DelFlg = delFlg;
            // NumberOfDays is not checked against the ScheduleDays collection, so 0 or a negative
            // number is stored as given.
            schedule.NumberOfDays = numberOfDays;
            return schedule;
        }

        #endregion
        #region Simple Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes ScheduleID the key the context uses to identify the row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                // An equal key is skipped without notifying the tracker. A different key on a
                // schedule that a context already tracks is refused.
                if (_ScheduleID != value)
                {
                    // Changing has to be reported before the write and Changed after it, so the
                    // tracker records the original value before it is replaced.
                    ReportPropertyChanging("ScheduleID");
                    _ScheduleID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScheduleID");
                }
            }
        }
        /// <summary>
        /// Backing fields for the scalar properties. The three optional Guid fields are plain IDs
        /// for a school class, a teacher and a student class, not navigation properties, so no
        /// related entity is loaded through them.
        /// </summary>
        private global::System.Guid _ScheduleID;
        private string _Name;
        private System.DateTime _CreateDate;
        private System.Guid _CreatedBy;
        private Nullable<System.DateTime> _UpdateDate;
        private Nullable<System.Guid> _UpdatedBy;
        private bool _DelFlg;
        private int _NumberOfDays;
        private Nullable<System.Guid> _SchoolClassID;
        private Nullable<System.Guid> _TeacherID;
        private Nullable<global::System.Guid> _StudentClassID;
        private string _Color;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // False makes SetValidValue throw a ConstraintException on null, which enforces
                // the required column.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                // There is no equality check, so assigning the same creator again still reports a
                // change to the tracker.
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                ReportPropertyChanging("UpdateDate");
                // Remains null until a caller assigns it, because the factory does not set it.
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                ReportPropertyChanging("DelFlg");
                // Deletion is stored in this flag and the row is kept. Nothing in this class
                // filters on it.
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NumberOfDays
        {
            get
            {
                return _NumberOfDays;
            }
            set
            {
                // There is no range check: any int, including 0, is accepted and reported as a
                // change.
                ReportPropertyChanging("NumberOfDays");
                _NumberOfDays = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberOfDays");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Guid? SchoolClassID
        {
            get
            {
                return _SchoolClassID;
            }
            set
            {
                // The nullable overload accepts null, so assigning null stores no school class ID
                // when changes are saved.
                ReportPropertyChanging("SchoolClassID");
                _SchoolClassID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SchoolClassID");
            }
        }
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Guid? TeacherID
        {
            get
            {
                return _TeacherID;
            }
            set
            {
                // Optional in the same way as SchoolClassID, so a schedule can exist without a
                // teacher.
                ReportPropertyChanging("TeacherID");
                _TeacherID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeacherID");
            }
        }
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Guid? StudentClassID
        {
            get
            {
                return _StudentClassID;
            }
            set
            {
                // Also optional. Nothing here checks that it agrees with SchoolClassID or
                // TeacherID.
                ReportPropertyChanging("StudentClassID");
                _StudentClassID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudentClassID");
            }
        }
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Color
        {
            get
            {
                return _Color;
            }
            set
            {
                ReportPropertyChanging("Color");
                // Free text: true permits null, and no color format is enforced.
                _Color = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Color");
            }
        }

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedules_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                // Value is null unless the creating user has been loaded or attached, for example
                // through CreatedByUserReference.Load or an Include in the query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for CreatedByUserReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Returns the reference object that exposes Load and IsLoaded. The association and
                // role strings must match the model, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Create", "User");
            }
            set
            {
                // A null argument is ignored, so this setter cannot remove the creator link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedules_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                // Uses the Update association, so the editor is tracked apart from the creator and
                // can be a different user.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for UpdatedByUserReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Update", "User");
            }
            set
            {
                // As with the creator reference, a null argument leaves the existing reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Update", "User", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedule_Days")]
        public EntityCollection<ScheduleDay> ScheduleDays
        {
            get
            {
                // Returns this schedule's days, which stay empty until they are loaded or added.
                // The role name hopscotch_Schedule_Days must match the model's association end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedule_Days");
            }
            set
            {
                // Null is ignored. A non-null collection is wired in through
                // InitializeRelatedCollection instead of being assigned directly.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedule_Days", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Holds only attributes, which MetadataType applies to the Schedule properties of the same
    /// name. They hide ScheduleID, make Name required with at most 64 characters, and keep the
    /// audit fields and DelFlg out of scaffolded views. NumberOfDays, SchoolClassID, TeacherID,
    /// StudentClassID and Color have no entry here, so they get no attributes from this class.
    /// </summary>
    public class ScheduleDbo
    {
        /// <summary>
        /// Gets or sets the schedule_id.
        /// </summary>
        /// <value>
        /// The schedule_id.
        /// </value>
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid ScheduleID { get; set; }

        /// <summary>
        /// Gets or sets the nazwa.
        /// </summary>
        /// <value>
        /// The nazwa.
        /// </value>
        [DataAnnotations.Display(Name = "Nazwa")]
        [DataAnnotations.MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [DataAnnotations.Required(ErrorMessage = "to pole jest wymagane")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        /// <value>
        /// The create date.
        /// </value>
        [DataAnnotations.Display(Name = "Data utworzenia")]
        [DataAnnotations.ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        [DataAnnotations.Display(Name = "Kto utworzył")]
        [DataAnnotations.ScaffoldColumn(false)]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the update date.
        /// </summary>
        /// <value>
        /// The update date.
        /// </value>
        [DataAnnotations.Display(Name = "Data edycji")]
        [DataAnnotations.ScaffoldColumn(false)]
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Gets or sets the update by.
        /// </summary>
        /// <value>
        /// The update by.
        /// </value>
        [DataAnnotations.Display(Name = "Kto edytował")]
        [DataAnnotations.ScaffoldColumn(false)]
        public Guid UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [delete flg].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [delete flg]; otherwise, <c>false</c>.
        /// </value>
        [DataAnnotations.ScaffoldColumn(false)]
        public bool DelFlg { get; set; }
    }

    /// <summary>
    /// Pairs a start time with its ScheduleDaysHour entity. Implementing IComparable lets it be
    /// passed to sorting APIs that require a comparison.
    /// </summary>
    public class ScheduleEventDbo : IComparable<ScheduleEventDbo>
    {
        public DateTime StartDate { get; set; }

        public ScheduleDaysHour ScheduleDaysHour { get; set; }

        public int CompareTo(ScheduleEventDbo other)
        {
            // Returns 0 for every argument, including null, so any two instances compare as equal.
            // A sort that uses this comparison does not arrange events by StartDate or by hour.
            return 0;
        }
    }
}

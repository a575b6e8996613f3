/*
 * Maps one ScheduleEvent entity of the Hopscotch_Model conceptual model onto an Entity Framework
 * EntityObject, so an object context can track and save it. The static factory fills each
 * non-nullable scalar through the public setters and leaves UpdateDate and UpdatedBy null. Every
 * scalar setter runs the same sequence: Changing partial hook, ReportPropertyChanging, store
 * through SetValidValue, ReportPropertyChanged, Changed partial hook. Only the ScheduleEventID key
 * setter skips that sequence when the value is unchanged. Six navigation properties return the
 * creating and updating users, day, hour slot, student class and teacher from the relationship
 * manager, each paired with an accessor for the underlying EntityReference.
 */
namespace ZendaLio.Web.Hopscotch.DataModels
{
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ScheduleEvent")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ScheduleEvent : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
        #region Factory Method
        /// <summary>
        /// Create a new ScheduleEvent object.
        /// </summary>
        /// <param name="scheduleEventID">Initial value of the ScheduleEventID property.</param>
        /// <param name="startDate">Initial value of the StartDate property.</param>
        /// <param name="endDate">Initial value of the EndDate property.</param>
        /// <param name="scheduleDayID">Initial value of the ScheduleDayID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        /// <param name="scheduleDaysHourID">Initial value of the ScheduleDaysHourID property.</param>
        /// <param name="studentClassID">Initial value of the StudentClassID property.</param>
        /// <param name="teacherID">Initial value of the TeacherID property.</param>
        public static ScheduleEvent CreateScheduleEvent(global::System.Guid scheduleEventID, global::System.DateTime startDate, global::System.DateTime endDate, global::System.Guid scheduleDayID, global::System.DateTime createDate, global::System.Guid createdBy, bool delFlg, global::System.Guid scheduleDaysHourID, global::System.Guid studentClassID, global::System.Guid teacherID)
        {
            // The assignments go through the public setters in the order written, so each one
            // fires its hooks and change reports as it runs. UpdateDate and UpdatedBy are not
            // parameters and stay null. The values are stored as given: nothing here checks that
            // EndDate follows StartDate or that the Guid arguments name existing rows.
            ScheduleEvent scheduleEvent = new ScheduleEvent();
            scheduleEvent.ScheduleEventID = scheduleEventID;
            scheduleEvent.StartDate = startDate;
            scheduleEvent.EndDate = endDate;
            scheduleEvent.ScheduleDayID = scheduleDayID;
            scheduleEvent.CreateDate = createDate;
            scheduleEvent.CreatedBy = createdBy;
            scheduleEvent.DelFlg = delFlg;
            scheduleEvent.ScheduleDaysHourID = scheduleDaysHourID;
            scheduleEvent.StudentClassID = studentClassID;
            scheduleEvent.TeacherID = teacherID;
            return scheduleEvent;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// ScheduleEventID is the entity key (EntityKeyProperty=true), so the object state manager
        /// identifies this event by it. Once the entity is tracked, the change tracker refuses
        /// changes to key members, so set the key before the object is added or attached.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ScheduleEventID
        {
            get
            {
                return _ScheduleEventID;
            }
            set
            {
                // Only the key setter compares first. Assigning the value it already holds returns
                // at once, with no hook calls and no change reports, so a repeated assignment on a
                // tracked entity never reaches the key-change check.
                if (_ScheduleEventID != value)
                {
                    // The Changing hook runs before anything is reported or stored, so an
                    // implementation sees the incoming value while the old one is still in the
                    // field. If it throws, the assignment is abandoned with nothing recorded.
                    OnScheduleEventIDChanging(value);
                    ReportPropertyChanging("ScheduleEventID");
                    // For a Guid, SetValidValue hands the value back as is; the call keeps every
                    // scalar store going through the same entry point.
                    _ScheduleEventID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged has to follow the store: the change tracker picks up
                    // the new value here, and PropertyChanged listeners see the updated field.
                    ReportPropertyChanged("ScheduleEventID");
                    OnScheduleEventIDChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this backing field directly. Going through the setter is what also
        /// notifies the change tracker.
        /// </summary>
        private global::System.Guid _ScheduleEventID;
        /// <summary>
        /// The partial hooks have no body in this part of the class; if no other part implements
        /// them, calling them has no effect.
        /// </summary>
        partial void OnScheduleEventIDChanging(global::System.Guid value);
        partial void OnScheduleEventIDChanged();
    
        /// <summary>
        /// StartDate and EndDate are independent required DateTime values. Neither setter looks at
        /// the other, so an EndDate earlier than StartDate is stored without complaint.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                // Unlike the key setter, this setter and every other non-key one has no equality
                // check. Assigning the current value still runs both hooks and raises both change
                // reports.
                OnStartDateChanging(value);
                ReportPropertyChanging("StartDate");
                // For a DateTime, SetValidValue returns the value unchanged, so its Kind and time
                // of day are kept as passed in.
                _StartDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
                OnStartDateChanged();
            }
        }
        private global::System.DateTime _StartDate;
        partial void OnStartDateChanging(global::System.DateTime value);
        partial void OnStartDateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                _EndDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        private global::System.DateTime _EndDate;
        partial void OnEndDateChanging(global::System.DateTime value);
        partial void OnEndDateChanged();
    
        /// <summary>
        /// ScheduleDayID holds the day's key as a plain Guid, alongside the ScheduleDay navigation
        /// property further down. No code in this class copies between the Guid and the ScheduleDay
        /// reference.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ScheduleDayID
        {
            get
            {
                return _ScheduleDayID;
            }
            set
            {
                OnScheduleDayIDChanging(value);
                ReportPropertyChanging("ScheduleDayID");
                _ScheduleDayID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleDayID");
                OnScheduleDayIDChanged();
            }
        }
        private global::System.Guid _ScheduleDayID;
        partial void OnScheduleDayIDChanging(global::System.Guid value);
        partial void OnScheduleDayIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
    
        /// <summary>
        /// CreatedBy is a required Guid, while UpdatedBy below is nullable. An event that was
        /// created but never updated can therefore carry a creator and no updater.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Guid _CreatedBy;
        partial void OnCreatedByChanging(global::System.Guid value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// IsNullable=true lets this property hold null, and SetValidValue accepts a null
        /// Nullable&lt;DateTime&gt;. The factory never assigns it, so it reads null until some
        /// caller sets it.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
                OnUpdateDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdateDate;
        partial void OnUpdateDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnUpdateDateChanged();
    
        /// <summary>
        /// UpdatedBy follows the same nullable pattern as UpdateDate. The two setters are
        /// independent, so nothing here keeps them both null or both set.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// DelFlg is a required bool stored as given. Setting it changes no other property and does
        /// not remove the entity from any context.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                _DelFlg = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private bool _DelFlg;
        partial void OnDelFlgChanging(bool value);
        partial void OnDelFlgChanged();
    
        /// <summary>
        /// ScheduleDaysHourID pairs with the ScheduleDaysHour navigation property, as ScheduleDayID
        /// does with ScheduleDay. Both are required Guids, and nothing here checks that the hour
        /// slot belongs to that day.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ScheduleDaysHourID
        {
            get
            {
                return _ScheduleDaysHourID;
            }
            set
            {
                OnScheduleDaysHourIDChanging(value);
                ReportPropertyChanging("ScheduleDaysHourID");
                _ScheduleDaysHourID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleDaysHourID");
                OnScheduleDaysHourIDChanged();
            }
        }
        private global::System.Guid _ScheduleDaysHourID;
        partial void OnScheduleDaysHourIDChanging(global::System.Guid value);
        partial void OnScheduleDaysHourIDChanged();
    
        /// <summary>
        /// StudentClassID and TeacherID below follow the same required-Guid setter pattern; their
        /// navigation counterparts are StudentClasses and Teacher.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid StudentClassID
        {
            get
            {
                return _StudentClassID;
            }
            set
            {
                OnStudentClassIDChanging(value);
                ReportPropertyChanging("StudentClassID");
                _StudentClassID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudentClassID");
                OnStudentClassIDChanged();
            }
        }
        private global::System.Guid _StudentClassID;
        partial void OnStudentClassIDChanging(global::System.Guid value);
        partial void OnStudentClassIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid TeacherID
        {
            get
            {
                return _TeacherID;
            }
            set
            {
                OnTeacherIDChanging(value);
                ReportPropertyChanging("TeacherID");
                _TeacherID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeacherID");
                OnTeacherIDChanged();
            }
        }
        private global::System.Guid _TeacherID;
        partial void OnTeacherIDChanging(global::System.Guid value);
        partial void OnTeacherIDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Each navigation property is found by its namespace-qualified relationship name plus the
        /// target role name. These strings must match the model's association exactly, or the
        /// relationship manager cannot resolve them. XmlIgnore and SoapIgnore keep the property out
        /// of XML and SOAP serialization, while DataMember still includes it in DataContract
        /// serialization, where IsReference=true on the class lets shared or cyclic references be
        /// written once.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_aspnet_Users_Create", "User")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User CreatedByUser
        {
            get
            {
                // The getter fetches the EntityReference for the relationship and returns its
                // Value. That is the User the reference currently holds, or null when it holds
                // none.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Create", "User").Value;
            }
            // Assigning a User, or null, changes which entity the reference points to. This
            // accessor does not write the CreatedBy Guid itself.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// This accessor exposes the EntityReference itself, so callers can call Load on it or
        /// check IsLoaded. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Create", "User");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null EntityReference is passed to InitializeRelatedReference under the same
                // relationship and role names the getter uses.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        /// <summary>
        /// UpdatedByUser uses the _Update relationship with the same User role name as
        /// CreatedByUser. Only the relationship name tells the two apart, so exchanging the strings
        /// would exchange creator and updater.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_aspnet_Users_Update", "User")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Update", "User").Value = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Update", "User");
            }
            set
            {
                // This is the same null-ignoring pattern as CreatedByUserReference, applied to the
                // _Update relationship.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Update", "User", value);
                }
            }
        }
    
        /// <summary>
        /// ScheduleDay returns the related day entity, or null when the reference holds none.
        /// Setting it does not rewrite ScheduleDayID in this class.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_ScheduleDay", "ScheduleDay")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduleDay ScheduleDay
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDay", "ScheduleDay").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDay", "ScheduleDay").Value = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ScheduleDay> ScheduleDayReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDay", "ScheduleDay");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDay", "ScheduleDay", value);
                }
            }
        }
    
        /// <summary>
        /// The relationship name ends in ScheduleDayHour, while the role and type are
        /// ScheduleDaysHour. The strings are used as they stand and must match the model.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleDaysHour")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduleDaysHour ScheduleDaysHour
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleDaysHour").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleDaysHour").Value = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ScheduleDaysHour> ScheduleDaysHourReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleDaysHour");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleDaysHour", value);
                }
            }
        }
    
        /// <summary>
        /// StudentClasses returns a single StudentClass through an EntityReference, not a
        /// collection, even though its name is plural.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_StudentClass", "StudentClass")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StudentClass StudentClasses
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Schedule_Events_StudentClass", "StudentClass").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Schedule_Events_StudentClass", "StudentClass").Value = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<StudentClass> StudentClassesReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Schedule_Events_StudentClass", "StudentClass");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Schedule_Events_StudentClass", "StudentClass", value);
                }
            }
        }
    
        /// <summary>
        /// For Teacher, both the type and the role name are Teachers. As with the other references,
        /// the getter returns null when no entity is held.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_Teacher", "Teachers")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Teachers Teacher
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_Schedule_Events_Teacher", "Teachers").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_Schedule_Events_Teacher", "Teachers").Value = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Teachers> TeacherReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_Schedule_Events_Teacher", "Teachers");
            }
            set
            {
                // A null value is ignored here too; a non-null reference is passed on under the
                // Teacher relationship and Teachers role.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_Schedule_Events_Teacher", "Teachers", value);
                }
            }
        }

        #endregion
    }
}

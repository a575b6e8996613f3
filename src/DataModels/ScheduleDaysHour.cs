/*
 * Defines an Entity Framework object-context entity for one hour-level row of a schedule. It holds
 * a key, name, estimated time, done flag, audit columns and a delete flag. Each scalar setter
 * wraps its field write in change-notification calls so the state manager can track edits, and the
 * factory method fills only the non-nullable properties. Navigation properties reach the creating
 * and updating users, the parent schedule day, its events and its exercise links through the
 * relationship manager, which looks each one up by association name and role name. Data contract
 * attributes with reference tracking let the whole object graph be serialized, including cycles
 * back to this entity.
 */
using System;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ScheduleDaysHour")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ScheduleDaysHour : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ScheduleDaysHour object.
        /// </summary>
        /// <param name="scheduleDaysHourID">Initial value of the ScheduleDaysHourID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="estimatedTime">Initial value of the EstimatedTime property.</param>
        /// <param name="isDone">Initial value of the IsDone property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static ScheduleDaysHour CreateScheduleDaysHour(global::System.Guid scheduleDaysHourID, global::System.String name, global::System.Int32 estimatedTime, global::System.Boolean isDone, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            // Builds a detached instance and assigns every value through the public setters, so
            // each one passes the same validation and notifications as a later edit.
            // ScheduleDayID, UpdateDate and UpdatedBy are not parameters and stay null. Example:
            // CreateScheduleDaysHour(id, "Warm-up", 30, false, now, userId, false) yields an
            // entity whose ScheduleDayID is null until a day is assigned.
            ScheduleDaysHour scheduleDaysHour = new ScheduleDaysHour();
            scheduleDaysHour.ScheduleDaysHourID = scheduleDaysHourID;
            scheduleDaysHour.Name = name;
            scheduleDaysHour.EstimatedTime = estimatedTime;
            scheduleDaysHour.IsDone = isDone;
            scheduleDaysHour.CreateDate = createDate;
            scheduleDaysHour.CreatedBy = createdBy;
            scheduleDaysHour.DelFlg = delFlg;
            return scheduleDaysHour;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ScheduleDaysHourID
        {
            get
            {
                return _ScheduleDaysHourID;
            }
            set
            {
                // Assigning the key it already holds returns without any notification. None of the
                // other setters has this check, so they report a change even when the new value
                // equals the old one.
                if (_ScheduleDaysHourID != value)
                {
                    // ReportPropertyChanging must run before the field write so the tracker can
                    // capture the old value, and ReportPropertyChanged must run after it so the
                    // new value is seen. Dropping or swapping either call would leave change
                    // tracking out of step with the field.
                    ReportPropertyChanging("ScheduleDaysHourID");
                    _ScheduleDaysHourID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScheduleDaysHourID");
                }
            }
        }
        private global::System.Guid _ScheduleDaysHourID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, matching IsNullable=false on the
                // attribute, so SetValidValue rejects a null name here instead of at save time. An
                // empty string is not null and is accepted.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ScheduleDayID
        {
            get
            {
                return _ScheduleDayID;
            }
            set
            {
                ReportPropertyChanging("ScheduleDayID");
                // The nullable day key lets an hour exist without a day. The factory leaves it
                // null, so callers must set it themselves when the row belongs to a day.
                _ScheduleDayID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleDayID");
            }
        }
        private Nullable<global::System.Guid> _ScheduleDayID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EstimatedTime
        {
            get
            {
                return _EstimatedTime;
            }
            set
            {
                ReportPropertyChanging("EstimatedTime");
                // Any Int32 is accepted, including zero and negative numbers, because this setter
                // applies no range check. The unit of the estimate is not fixed anywhere in this
                // class.
                _EstimatedTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EstimatedTime");
            }
        }
        private global::System.Int32 _EstimatedTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsDone
        {
            get
            {
                return _IsDone;
            }
            set
            {
                ReportPropertyChanging("IsDone");
                // The done flag is stored as given. Nothing here links it to the state of the
                // related events or exercises.
                _IsDone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDone");
            }
        }
        private global::System.Boolean _IsDone;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("CreateDate");
                // An instance made with new rather than the factory keeps default(DateTime) here
                // until this setter runs, because the field has no initializer.
                _CreateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("CreatedBy");
                // This scalar user key and the CreatedByUser navigation below are set
                // independently in this class. Neither setter writes the other, so code that
                // changes one should keep the other consistent.
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                ReportPropertyChanging("UpdateDate");
                // Left null by the factory. A value appears only when some caller sets it,
                // typically together with UpdatedBy.
                _UpdateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdateDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private Nullable<global::System.Guid> _UpdatedBy;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                ReportPropertyChanging("DelFlg");
                // Setting the flag only changes this column. The entity stays in the context and
                // in its relationships, so queries must filter on DelFlg to hide flagged rows.
                _DelFlg = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
            }
        }
        private global::System.Boolean _DelFlg;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "User")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User CreatedByUser
        {
            // This property carries XmlIgnore and SoapIgnore but also DataMember, so only data
            // contract serialization includes it. The class's IsReference=true lets a user shared
            // by several hours be written once. Value is the user currently attached or loaded for
            // this association, or null when there is none.
            get
            {
                // The full association name is the attribute's namespace plus its relationship
                // name, and "User" is the role. Both strings must match the model exactly or the
                // relationship manager cannot resolve the reference.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "User").Value;
            }
            // Assigns Value directly, so passing null clears the relationship. This differs from
            // the Reference property setter below, which ignores null.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Returns the EntityReference object itself rather than its target, which gives
                // callers the reference's own members. Browsable(false) keeps it out of designer
                // property grids.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "User");
            }
            set
            {
                // A null reference is ignored and the current one stays in place. A non-null one
                // is handed to InitializeRelatedReference, which lets a reference that arrived
                // through deserialization be attached to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "User")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                // Uses the separate _Update association, so the updating user is tracked apart
                // from the creator and may be the same User object.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "User");
            }
            set
            {
                // Same rule as the creator reference: null is ignored and only a non-null
                // reference is initialized.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduleDay ScheduleDays
        {
            get
            {
                // Despite the plural name, this navigation holds a single ScheduleDay. Its role
                // name is "hopscotch_Schedule_Days", not the class name, and it must match the
                // attribute above.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ScheduleDay> ScheduleDaysReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days");
            }
            set
            {
                // A null day reference is ignored. A non-null one is attached through
                // InitializeRelatedReference, as for the user references.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleEvent")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ScheduleEvent> hopscotch_Schedule_Events
        {
            get
            {
                // Returns the relationship manager's collection of events for this hour. Adding an
                // event to it or removing one from it changes the relationship, not just a local
                // list.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleEvent");
            }
            set
            {
                // Only a non-null collection is passed to InitializeRelatedCollection. Assigning
                // null leaves the existing collection untouched.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDayHour", "ScheduleEvent", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "hopscotch_Schedule_Day_" +
            "HoursToExercises")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<HoursToExercises> Exercises
        {
            get
            {
                // The role name is split over two literals. Constant concatenation joins them into
                // one string, which must stay identical to the attribute's and the setter's when
                // any of the three is edited.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HoursToExercises>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "hopscotch_Schedule_Day_" +
                        "HoursToExercises");
            }
            set
            {
                // A null collection is ignored here too. Otherwise the given collection is
                // initialized as this hour's exercise links under the same association and role
                // strings as the getter.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HoursToExercises>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "hopscotch_Schedule_Day_" +
                            "HoursToExercises", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

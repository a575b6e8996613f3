/*
 * Represents one day of a schedule as an Entity Framework EntityObject: scalar columns plus
 * navigation links to a creating user, an updating user, a parent Schedule, and collections of
 * hours, events and share records. New instances come from CreateScheduleDay, which fills every
 * non-nullable column; ScheduleID, UpdateDate and UpdatedBy stay null until assigned. Each scalar
 * setter wraps its field write between ReportPropertyChanging and ReportPropertyChanged so the
 * object context's change tracker sees the old and new values. Navigation properties keep no
 * fields of their own; they read and write through the RelationshipManager, keyed by association
 * and role names from the Hopscotch_Model namespace.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels {
    /// <summary>
    /// These attributes bind the class to the ScheduleDay entity type of the Hopscotch_Model
    /// conceptual model. IsReference = true makes data contract serialization preserve object
    /// identity, so an entity reached twice through navigation properties is written once rather
    /// than recursed into.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name = "ScheduleDay")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class ScheduleDay : EntityObject
    {
        #region ファクトリ メソッド

        /// <summary>
        /// 'ScheduleDay' EntityObject オブジェクトを作成します。
        /// </summary>
        /// <param name="scheduleDayID">ScheduleDayID プロパティの初期値。</param>
        /// <param name="name">Name プロパティの初期値。</param>
        /// <param name="isDone">IsDone プロパティの初期値。</param>
        /// <param name="createDate">CreateDate プロパティの初期値。</param>
        /// <param name="createdBy">CreatedBy プロパティの初期値。</param>
        /// <param name="delFlg">DelFlg プロパティの初期値。</param>
        /// <param name="dayNumber">DayNumber プロパティの初期値。</param>
        public static ScheduleDay CreateScheduleDay(global::System.Guid scheduleDayID, global::System.String name, global::System.Boolean isDone, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg, global::System.Int32 dayNumber)
        {
            // The instance starts detached from any context. Each assignment below goes through
            // its property setter, so change reporting and null checks run here as well.
            ScheduleDay scheduleDay = new ScheduleDay();
            scheduleDay.ScheduleDayID = scheduleDayID;
            // Name is set through SetValidValue with isNullable false, so a null name throws here
            // and no entity is returned; an empty string is accepted.
            scheduleDay.Name = name;
            scheduleDay.IsDone = isDone;
            scheduleDay.CreateDate = createDate;
            scheduleDay.CreatedBy = createdBy;
            scheduleDay.DelFlg = delFlg;
            // DayNumber is stored as given. The setter has no range check, so zero or negative day
            // numbers pass through unchanged.
            scheduleDay.DayNumber = dayNumber;
            // ScheduleID, UpdateDate and UpdatedBy are not parameters, so a day built here has no
            // schedule key and no update stamp until a caller sets them.
            return scheduleDay;
        }
        #endregion

        #region プリミティブ プロパティ

        /// <summary>
        /// 'ScheduleDayID' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid ScheduleDayID
        {
            get
            {
                return _ScheduleDayID;
            }
            set
            {
                // Only the key setter compares before reporting. Reassigning the same Guid skips
                // both notifications, while every other scalar setter below reports even when the
                // value does not change.
                if (_ScheduleDayID != value)
                {
                    // Changing must be reported before the field is written so the tracker can
                    // capture the original value; Changed afterwards records the new one. Dropping
                    // or reordering either call leaves the tracker out of step with the field.
                    this.ReportPropertyChanging("ScheduleDayID");
                    // For a Guid, SetValidValue returns the value as is, so any Guid, including
                    // Guid.Empty, is accepted.
                    this._ScheduleDayID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ScheduleDayID");
                }

            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds Guid.Empty until the factory or a caller
        /// assigns it.
        /// </summary>
        private global::System.Guid _ScheduleDayID;

        /// <summary>
        /// 'Name' プロパティの最新のスカラー値を取得または設定します。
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
                // There is no equality check here, so assigning the current name still raises both
                // notifications.
                this.ReportPropertyChanging("Name");
                // Passing false marks the column non-nullable, so a null value throws at this
                // point. ReportPropertyChanging has already run, but the field keeps its previous
                // value.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// 'IsDone' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDone
        {
            get
            {
                return _IsDone;
            }
            set
            {
                // IsDone is a non-nullable bool with no extra validation; true and false are
                // stored directly.
                this.ReportPropertyChanging("IsDone");
                this._IsDone = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDone");
            }
        }
        private global::System.Boolean _IsDone;

        /// <summary>
        /// 'ScheduleID' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                // For a nullable Guid, SetValidValue lets null through, so a day may exist with no
                // schedule key.
                this.ReportPropertyChanging("ScheduleID");
                this._ScheduleID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduleID");
            }
        }
        private Nullable<global::System.Guid> _ScheduleID;

        /// <summary>
        /// 'CreateDate' プロパティの最新のスカラー値を取得または設定します。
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
                // The setter applies no kind or range conversion, so the DateTime is stored
                // exactly as the caller supplied it.
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;

        /// <summary>
        /// 'CreatedBy' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                // CreatedBy holds the creating user's Guid as a scalar column; the CreatedByUser
                // navigation below reaches the same relationship as an entity.
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;

        /// <summary>
        /// 'UpdateDate' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                // UpdateDate is nullable and not set by the factory, so it stays null for a day
                // that has never been updated.
                this.ReportPropertyChanging("UpdateDate");
                this._UpdateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdateDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdateDate;

        /// <summary>
        /// 'UpdatedBy' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                // UpdatedBy is nullable like UpdateDate; a null value passes SetValidValue
                // unchanged.
                this.ReportPropertyChanging("UpdatedBy");
                this._UpdatedBy = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedBy");
            }
        }
        private Nullable<global::System.Guid> _UpdatedBy;

        /// <summary>
        /// 'DelFlg' プロパティの最新のスカラー値を取得または設定します。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                // DelFlg is a required bool that the factory always sets explicitly; the setter
                // applies no further checks.
                this.ReportPropertyChanging("DelFlg");
                this._DelFlg = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DelFlg");
            }
        }
        private global::System.Boolean _DelFlg;

        /// <summary>
        /// 'DayNumber' プロパティの最新のスカラー値を取得または設定します。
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
                // Like DayNumber in the factory, any Int32 is accepted here with no range or
                // uniqueness check.
                this.ReportPropertyChanging("DayNumber");
                this._DayNumber = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DayNumber");
            }
        }
        private global::System.Int32 _DayNumber;

        #endregion


        #region ナビゲーション プロパティ

        /// <summary>
        /// 'User' 関係の User を含んでいる 'User' を取得および設定します。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                // The creator and updater associations share the role name "User". Only the
                // association name tells them apart, so these strings must not be swapped between
                // the two properties. Value is null when no User is held in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// User の値を取得または設定するためにコードから使用する EntityReference オブジェクトを取得します。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Create", "User");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays. To clear the
                // related user, set CreatedByUser to null, which sets the reference's Value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Create", "User", value);
                }
            }
        }


        /// <summary>
        /// 'User' 関係の User を含んでいる 'User' を取得および設定します。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                // Same pattern as CreatedByUser, but through the update association, so it
                // resolves a possibly different User from the same table.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// User の値を取得または設定するためにコードから使用する EntityReference オブジェクトを取得します。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Update", "User");
            }
            set
            {
                // As with CreatedByUserReference, a null value is skipped rather than clearing the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Update", "User", value);
                }
            }
        }


        /// <summary>
        /// 'ScheduleDaysHour' という関連エンドの ScheduleDaysHour を含んでいる 'ScheduleDaysHours' を取得します。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days_Hours")]
        public EntityCollection<ScheduleDaysHour> ScheduleDaysHours
        {
            get
            {
                // Returns the live EntityCollection for this end. Adding or removing
                // ScheduleDaysHour items changes the relationship itself, and the collection may
                // be empty until it is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days_Hours");
            }
            set
            {
                // A null collection is ignored; a non-null one is attached as a whole through
                // InitializeRelatedCollection instead of being copied item by item.
                if ((null != value))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_Schedule_Days", "hopscotch_Schedule_Days_Hours", value);
                }
            }
        }

        /// <summary>
        /// 'Schedule' 関係の Schedule を含んでいる 'Schedule' を取得および設定します。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedules")]
        public Schedule Schedule
        {
            get
            {
                // The role name here is hopscotch_Schedules, not Schedule. The string must match
                // the model's end name exactly, or the RelationshipManager cannot resolve the
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedules").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedules").Value = value;
            }
        }
        /// <summary>
        /// Schedule の値を取得または設定するためにコードから使用する EntityReference オブジェクトを取得します。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Schedule> ScheduleReference
        {
            get
            {
                // This exposes the EntityReference itself rather than its Value, so callers can
                // load or inspect the parent Schedule reference directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedules");
            }
            set
            {
                // A null value is skipped, as with the user references; setting Schedule to null
                // is the way to detach the parent.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Schedules", "hopscotch_Schedules", value);
                }
            }
        }


        /// <summary>
        /// 'ScheduleEvent' という関連エンドの ScheduleEvent を含んでいる 'hopscotch_Schedule_Events' を取得します。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_ScheduleDay", "hopscotch_Schedule_Events")]
        public EntityCollection<ScheduleEvent> hopscotch_Schedule_Events
        {
            get
            {
                // Events reachable from this day come back as a live collection. Changes to it
                // alter the FK_hopscotch_Schedule_Events_ScheduleDay relationship rather than a
                // local list.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDay", "hopscotch_Schedule_Events");
            }
            set
            {
                // Same null rule as the other collection setters: null leaves the current
                // collection in place.
                if ((null != value))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_ScheduleDay", "hopscotch_Schedule_Events", value);
                }
            }
        }

        /// <summary>
        /// 'ShareExercises' という関連エンドの ShareExercises を含んでいる 'hopscotch_ShareExercises' を取得します。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercises_ScheduleDay", "hopscotch_ShareExercises")]
        public EntityCollection<ShareExercises> hopscotch_ShareExercises
        {
            get
            {
                // Share records linked to this day, under the
                // FK_hopscotch_ShareExercises_ScheduleDay association; the collection behaves like
                // the event and hour collections above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercises_ScheduleDay", "hopscotch_ShareExercises");
            }
            set
            {
                // A null value is ignored, and a non-null collection is handed to the
                // RelationshipManager to initialize this end.
                if ((null != value))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercises_ScheduleDay", "hopscotch_ShareExercises", value);
                }
            }
        }

        #endregion

    }
}

/*
 * Maps one ShareExercises entity of the Hopscotch_Model conceptual model onto an Entity Framework
 * EntityObject, so that an ObjectContext can materialize, track and save it. Scalar values live in
 * private backing fields. Each scalar setter wraps its assignment in ReportPropertyChanging and
 * ReportPropertyChanged so the change tracker records the edit. Related rows are not held in
 * fields: each navigation property asks the entity's RelationshipManager for a reference or
 * collection by association name and role name. The static factory fills the non-nullable scalars
 * in one call and leaves the nullable ones at null.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// IsReference = true makes the data contract serializer write each instance once and refer
    /// back to it afterwards. ShareExercises, ShareExercisesToExercise and
    /// ShareExercisesToExerciseFile point at each other through navigation properties, so without
    /// this a graph holding both ends could not be serialized.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ShareExercises")]
    public class ShareExercises : EntityObject
    {
        /// <summary>
        /// Builds an unattached instance and sets every property the model marks IsNullable=false.
        /// UpdateDate, UpdateBy and ShowDate stay null, and the navigation properties stay empty.
        /// Each value goes through its property setter, so a null name throws here rather than at
        /// save time. The instance is not added to any context, so the caller must add or attach it
        /// before saving.
        /// </summary>
        public static ShareExercises CreateShareExercises(global::System.Guid id, global::System.String name, global::System.Guid scheduleDayID, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg, global::System.Boolean notUseCalendar)
        {
            ShareExercises shareExercises = new ShareExercises();
            shareExercises.ID = id;
            shareExercises.Name = name;
            shareExercises.ScheduleDayID = scheduleDayID;
            shareExercises.CreateDate = createDate;
            shareExercises.CreatedBy = createdBy;
            shareExercises.DelFlg = delFlg;
            shareExercises.NotUseCalendar = notUseCalendar;
            return shareExercises;
        }
        /// <summary>
        /// EntityKeyProperty=true makes ID the entity key, which the ObjectContext uses to identify
        /// this object in its state manager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard means assigning the key the entity already holds reports
                // nothing. Entity Framework rejects a key change on a tracked entity, so this lets
                // code re-set an unchanged key without that failure, for example when copying
                // values.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field read directly by the getter; writing to it directly would bypass change
        /// reporting.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// Name is required by the model. The false passed to SetValidValue enforces this, so
        /// assigning null throws a ConstraintException, while an empty string is accepted.
        /// </summary>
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
                // Unlike ID, this setter and the other scalar setters report a change on every
                // assignment, even one that repeats the current value.
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// ScheduleDayID is a plain Guid. The ScheduleDay it names is reached separately through
        /// the ScheduleDays navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ScheduleDayID
        {
            get
            {
                return _ScheduleDayID;
            }
            set
            {
                ReportPropertyChanging("ScheduleDayID");
                _ScheduleDayID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScheduleDayID");
            }
        }
        private global::System.Guid _ScheduleDayID;
    
        /// <summary>
        /// CreateDate is stored exactly as set, with no conversion between time zones.
        /// </summary>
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
        private global::System.DateTime _CreateDate;
    
        /// <summary>
        /// CreatedBy holds only a Guid. The User is read through CreatedByUser, and setting one of
        /// these members in this class does not assign the other.
        /// </summary>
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
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;
    
        /// <summary>
        /// UpdateDate, UpdateBy and ShowDate are the only nullable scalars here, which is why the
        /// factory omits them. A new instance starts with all three null.
        /// </summary>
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
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdateDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UpdateBy
        {
            get
            {
                return _UpdateBy;
            }
            set
            {
                ReportPropertyChanging("UpdateBy");
                _UpdateBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateBy");
            }
        }
        private Nullable<global::System.Guid> _UpdateBy;
    
        /// <summary>
        /// DelFlg is a required boolean, so the factory stores whatever value the caller passes
        /// rather than a model default.
        /// </summary>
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
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
            }
        }
        private global::System.Boolean _DelFlg;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ShowDate
        {
            get
            {
                return _ShowDate;
            }
            set
            {
                ReportPropertyChanging("ShowDate");
                _ShowDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowDate");
            }
        }
        private Nullable<global::System.DateTime> _ShowDate;
    
        /// <summary>
        /// NotUseCalendar is required, so it must be passed to the factory along with the other
        /// non-nullable values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean NotUseCalendar
        {
            get
            {
                return _NotUseCalendar;
            }
            set
            {
                ReportPropertyChanging("NotUseCalendar");
                _NotUseCalendar = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NotUseCalendar");
            }
        }
        private global::System.Boolean _NotUseCalendar;

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related User out of XML and SOAP serialization.
        /// DataMember still lets the data contract serializer include it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercises_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                // Looks up the reference end by association and role name on each call. These
                // strings must match the model exactly, or the relationship manager cannot find
                // the end. Value is null when the reference holds no User.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Create", "User").Value;
            }
            // Assigning through Value changes which User the association points at; assigning null
            // clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself rather than only the User, so callers can Load it or
        /// inspect the relationship. Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Create", "User");
            }
            set
            {
                // A null assignment is ignored. Only a non-null reference is passed to
                // InitializeRelatedReference, which installs it as this entity's end of the
                // association. This is the setter the data contract serializer calls when it
                // restores the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same pattern as CreatedByUser but is bound to the separate update
        /// association. The two User links of one row are therefore tracked independently, even
        /// when both name the same user.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercises_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Update", "User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Update", "User", value);
                }
            }
        }
    
        /// <summary>
        /// Holds a single ScheduleDay, which is read and replaced the same way as CreatedByUser.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercises_ScheduleDay", "ScheduleDay")]
        public ScheduleDay ScheduleDays
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_ShareExercises_ScheduleDay", "ScheduleDay").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_ShareExercises_ScheduleDay", "ScheduleDay").Value = value;
            }
        }
        /// <summary>
        /// The reference object for the ScheduleDay end; a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ScheduleDay> ScheduleDaysReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_ShareExercises_ScheduleDay", "ScheduleDay");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ScheduleDay>("Hopscotch_Model.FK_hopscotch_ShareExercises_ScheduleDay", "ScheduleDay", value);
                }
            }
        }
    
        /// <summary>
        /// The collection end of the association whose reference end is
        /// ShareExercisesToExercise.ShareExercises. The association name must stay identical in
        /// both files so that both sides see the same link.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercisesToExercise")]
        public EntityCollection<ShareExercisesToExercise> ShareExercisesToExercise
        {
            get
            {
                // Adding to or removing from the returned EntityCollection creates or removes that
                // link to this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercisesToExercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercisesToExercise");
            }
            set
            {
                // A null value is ignored, so assigning null cannot clear the collection; remove
                // its items instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercisesToExercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercisesToExercise", value);
                }
            }
        }
    
        /// <summary>
        /// The collection end for file links. It uses the same association as
        /// ShareExercisesToExerciseFile.ShareExercises, and each side names the other side's role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercisesToExerciseFile")]
        public EntityCollection<ShareExercisesToExerciseFile> ShareExercisesToExerciseFile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercisesToExerciseFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercisesToExerciseFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercisesToExerciseFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercisesToExerciseFile", value);
                }
            }
        }
    
        /// <summary>
        /// Unlike the other links, this association name has no FK_ prefix, and no scalar property
        /// on this class stores the student side. In this class, membership exists only through
        /// this collection and the relationship manager.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ShareExercisesToStudents", "Student")]
        public EntityCollection<Student> Students
        {
            get
            {
                // Each call fetches the collection by association and role name, so an Add on the
                // result records the student link with the context tracking this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Student>("Hopscotch_Model.hopscotch_ShareExercisesToStudents", "Student");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Student>("Hopscotch_Model.hopscotch_ShareExercisesToStudents", "Student", value);
                }
            }
        }

        #endregion
    }
}

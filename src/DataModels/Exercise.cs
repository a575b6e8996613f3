/*
 * Defines an Entity Framework entity, mapped to the conceptual type Exercise in Hopscotch_Model,
 * that holds an exercise's scalar values and its links to users, classes, scopes, tags and other
 * related entities. Each scalar property keeps its value in a private backing field and wraps each
 * write in ReportPropertyChanging and ReportPropertyChanged. EntityObject uses these calls to let
 * an attached ObjectContext record original and current values, and to raise the property change
 * events. Navigation properties have no fields of their own; each one asks the RelationshipManager
 * for a reference or collection, found by a relationship name and a role name that must match the
 * model. CreateExercise fills the five non-nullable scalars in one call, while every other value
 * starts null or at its field initializer. The class is marked for binary and data contract
 * serialization with reference tracking, and it takes data annotation metadata from ExerciseDbo.
 */
namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Contexts
    
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Exercise")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(ExerciseDbo))]
    public class Exercise : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Exercise object.
        /// </summary>
        /// <param name="exercisesID">Initial value of the ExercisesID property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="moderntechnology">Initial value of the Moderntechnology property.</param>
        public static Exercise CreateExercise(global::System.Guid exercisesID, global::System.Boolean delFlg, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean moderntechnology)
        {
            // The factory builds a plain, untracked instance and assigns through the public
            // setters rather than the fields, so every value passes through SetValidValue and
            // raises the usual notifications. No context is tracking the new object at this point,
            // so those notifications only reach event subscribers, and a new instance has none.
            Exercise exercise = new Exercise();
            // ExercisesID is the only property marked EntityKeyProperty=true, and nothing in this
            // class generates it, so the caller must supply a distinct value for each exercise.
            exercise.ExercisesID = exercisesID;
            // DelFlg, CreateDate, CreatedBy and Moderntechnology are value-type columns declared
            // IsNullable=false, which is why the factory asks for them; all string, nullable and
            // navigation members are left for the caller to set afterwards.
            exercise.DelFlg = delFlg;
            exercise.CreateDate = createDate;
            exercise.CreatedBy = createdBy;
            exercise.Moderntechnology = moderntechnology;
            // Example: CreateExercise(id, false, now, userId, true) returns an object whose Code,
            // Name and other strings are null and whose EstimatedTime, UpdateDate and UpdatedBy
            // are null. Its IsRepeated is false and its NumberOfRepetitions is 1, both taken from
            // the field initializers rather than from the factory.
            return exercise;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ExercisesID
        {
            get
            {
                // Reading returns the backing field directly and does not involve the change
                // tracker.
                return _ExercisesID;
            }
            set
            {
                // Unlike every other scalar setter in this class, this one compares first, so
                // assigning the current key again raises no ReportPropertyChanging or
                // ReportPropertyChanged and records no change for the key.
                if (_ExercisesID != value)
                {
                    // The changing notice must come before the field is overwritten and the
                    // changed notice after it, because the tracker sees the old value at the first
                    // call and the new value at the second; reordering or dropping either call
                    // loses the original value.
                    ReportPropertyChanging("ExercisesID");
                    // For a non-nullable Guid, SetValidValue simply returns its argument; the call
                    // keeps the same write pattern across all scalars.
                    _ExercisesID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExercisesID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; the factory writes it only through the setter above.
        /// </summary>
        private global::System.Guid _ExercisesID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                // Reads hand back the stored reference as is; null stays null.
                return _Code;
            }
            set
            {
                // There is no equality check here, so assigning the same string again still raises
                // both notifications.
                ReportPropertyChanging("Code");
                // The true argument declares the value nullable, so null is stored unchanged; with
                // false, SetValidValue would throw on null. No length or format check takes place
                // in this class.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
            }
        }
        private global::System.String _Code;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Name follows the same nullable-string path as Code: assigning null stores null
                // and reports a change to Name.
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// No Metadata Documentation available.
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
                // DelFlg is a non-nullable Boolean, so a constructed instance reads false until it
                // is set; the factory takes it as a required argument.
                ReportPropertyChanging("DelFlg");
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
            }
        }
        private global::System.Boolean _DelFlg;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> EstimatedTime
        {
            get
            {
                return _EstimatedTime;
            }
            set
            {
                ReportPropertyChanging("EstimatedTime");
                // SetValidValue passes a nullable TimeSpan through unchanged, null included. For
                // example, assigning TimeSpan.FromMinutes(45) stores 00:45:00, and assigning null
                // clears the estimate.
                _EstimatedTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EstimatedTime");
            }
        }
        private Nullable<global::System.TimeSpan> _EstimatedTime;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // The string passed here must match the property name exactly, because
                // EntityObject looks the member up by this text when it reports the change.
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// No Metadata Documentation available.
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
                // The DateTime is stored exactly as given; its Kind is not converted and its range
                // is not checked here.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;

        /// <summary>
        /// No Metadata Documentation available.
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
                // CreatedBy is a Guid kept separately from the CreatedByUser navigation; setting
                // one does not change the other anywhere in this class.
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;

        /// <summary>
        /// No Metadata Documentation available.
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
                // UpdateDate is nullable, so a record that was never edited can keep null; nothing
                // in this class sets it when other properties change.
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdateDate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Like UpdateDate, UpdatedBy has to be assigned by the caller; there is no link
                // between it and EditedByUser in this class.
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private Nullable<global::System.Guid> _UpdatedBy;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Goals
        {
            get
            {
                return _Goals;
            }
            set
            {
                ReportPropertyChanging("Goals");
                // Same nullable-string pattern as the other text columns: null is accepted, and
                // each write, even of an identical value, raises both notifications.
                _Goals = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Goals");
            }
        }
        private global::System.String _Goals;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Details
        {
            get
            {
                return _Details;
            }
            set
            {
                ReportPropertyChanging("Details");
                // Details is written through the same path as Goals; setting it does not touch any
                // other field.
                _Details = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Details");
            }
        }
        private global::System.String _Details;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OptionalAchiwments
        {
            get
            {
                return _OptionalAchiwments;
            }
            set
            {
                // The reported name keeps the property's own spelling, OptionalAchiwments; it must
                // stay identical to the property name, or the tracker will not find the member.
                ReportPropertyChanging("OptionalAchiwments");
                _OptionalAchiwments = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OptionalAchiwments");
            }
        }
        private global::System.String _OptionalAchiwments;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Materials
        {
            get
            {
                return _Materials;
            }
            set
            {
                ReportPropertyChanging("Materials");
                // Materials accepts null through the true flag, just like the other optional
                // strings.
                _Materials = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Materials");
            }
        }
        private global::System.String _Materials;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Continuation
        {
            get
            {
                return _Continuation;
            }
            set
            {
                ReportPropertyChanging("Continuation");
                // Continuation is another nullable string with no validation beyond the null rule
                // of SetValidValue.
                _Continuation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Continuation");
            }
        }
        private global::System.String _Continuation;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Options
        {
            get
            {
                return _Options;
            }
            set
            {
                ReportPropertyChanging("Options");
                // Options is a single free-text string here, not a collection; any structure
                // inside it is not interpreted by this class.
                _Options = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Options");
            }
        }
        private global::System.String _Options;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ProblemsAndSolutions
        {
            get
            {
                return _ProblemsAndSolutions;
            }
            set
            {
                ReportPropertyChanging("ProblemsAndSolutions");
                // ProblemsAndSolutions is stored as one string, under the same null rule as the
                // other text columns.
                _ProblemsAndSolutions = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ProblemsAndSolutions");
            }
        }
        private global::System.String _ProblemsAndSolutions;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Moderntechnology
        {
            get
            {
                return _Moderntechnology;
            }
            set
            {
                // Moderntechnology is non-nullable, so a new instance holds false until it is set;
                // the factory requires it.
                ReportPropertyChanging("Moderntechnology");
                _Moderntechnology = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Moderntechnology");
            }
        }
        private global::System.Boolean _Moderntechnology;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ControlLevelID
        {
            get
            {
                return _ControlLevelID;
            }
            set
            {
                ReportPropertyChanging("ControlLevelID");
                // ControlLevelID is a nullable Guid stored on its own; this class does not copy it
                // to or from the ControlLevel navigation further down.
                _ControlLevelID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ControlLevelID");
            }
        }
        private Nullable<global::System.Guid> _ControlLevelID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsRepeated
        {
            get
            {
                return _IsRepeated;
            }
            set
            {
                ReportPropertyChanging("IsRepeated");
                // The setter accepts null even though the field starts at false, so a caller can
                // move the value from false to null.
                _IsRepeated = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRepeated");
            }
        }
        /// <summary>
        /// Because of this initializer, a new instance reads false rather than null. The
        /// initializer writes the field directly, so it raises no notification.
        /// </summary>
        private Nullable<global::System.Boolean> _IsRepeated = new global::System.Boolean?(false);

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NumberOfRepetitions
        {
            get
            {
                return _NumberOfRepetitions;
            }
            set
            {
                ReportPropertyChanging("NumberOfRepetitions");
                // There is no range check: zero or negative counts pass SetValidValue unchanged,
                // so assigning -3 stores -3.
                _NumberOfRepetitions = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberOfRepetitions");
            }
        }
        /// <summary>
        /// A new instance starts at 1, not null, without any change notification; the factory does
        /// not override this default.
        /// </summary>
        private Nullable<global::System.Int32> _NumberOfRepetitions = new global::System.Int32?(1);

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ScopeID
        {
            get
            {
                return _ScopeID;
            }
            set
            {
                ReportPropertyChanging("ScopeID");
                // ScopeID is stored independently of both the Scope collection and the PrimalScope
                // reference; this class keeps it in step with neither.
                _ScopeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScopeID");
            }
        }
        private Nullable<global::System.Guid> _ScopeID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                // Each read looks up the reference by the relationship name
                // FK_hopscotch_Exercises_aspnet_Users_Create and the role User, then returns its
                // Value. The result is whatever the reference currently holds, null when no user
                // is attached to it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Create", "User").Value;
            }
            // Writing goes through the same reference's Value, so assigning null clears this
            // relationship, unlike the Reference setter below, which ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Returns the EntityReference object itself, so callers can load or inspect the
                // relationship; Browsable(false) hides it from designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Create", "User");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is handed to
                // InitializeRelatedReference, which lets data contract deserialization, which sets
                // this DataMember, restore the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_aspnet_Users_Update", "User")]
        public User EditedByUser
        {
            get
            {
                // EditedByUser uses the Update relationship, while CreatedByUser uses the Create
                // one. Both have the role name User, so the relationship name alone keeps the two
                // user links apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Update", "User").Value;
            }
            // Assigning a user replaces the edited-by link, and assigning null removes it;
            // UpdatedBy is not changed here.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> EditedByUserReference
        {
            get
            {
                // Must use the same relationship and role strings as EditedByUser, or the two
                // properties would point at different references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Update", "User", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToClasses", "SchoolClass")]
        public EntityCollection<SchoolClass> Classes
        {
            get
            {
                // Returns the live EntityCollection rather than a copy; adding or removing
                // SchoolClass items through it changes the relationship that the tracker sees.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SchoolClass>("Hopscotch_Model.hopscotch_ExercisesToClasses", "SchoolClass");
            }
            set
            {
                // Only a non-null collection reaches InitializeRelatedCollection; assigning null
                // leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SchoolClass>("Hopscotch_Model.hopscotch_ExercisesToClasses", "SchoolClass", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToIntelligenceTypes", "IntelligenceType")]
        public EntityCollection<IntelligenceType> IntelligenceTypes
        {
            get
            {
                // IntelligenceType items are reached through the ExercisesToIntelligenceTypes
                // relationship. As with Classes, the same collection instance is returned for this
                // entity, and edits to it change the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IntelligenceType>("Hopscotch_Model.hopscotch_ExercisesToIntelligenceTypes", "IntelligenceType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IntelligenceType>("Hopscotch_Model.hopscotch_ExercisesToIntelligenceTypes", "IntelligenceType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToMethods", "Method")]
        public EntityCollection<Method> Methods
        {
            get
            {
                // The Methods collection is looked up by the relationship and role strings on each
                // access; both must match the model, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Method>("Hopscotch_Model.hopscotch_ExercisesToMethods", "Method");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Method>("Hopscotch_Model.hopscotch_ExercisesToMethods", "Method", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToModes", "Mode")]
        public EntityCollection<Mode> Modes
        {
            get
            {
                // Modes follows the same collection pattern: changes made through the returned
                // collection become relationship changes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Mode>("Hopscotch_Model.hopscotch_ExercisesToModes", "Mode");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Mode>("Hopscotch_Model.hopscotch_ExercisesToModes", "Mode", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToPaths", "Path")]
        public EntityCollection<Path> Paths
        {
            get
            {
                // Paths holds Path entities linked through the ExercisesToPaths relationship; the
                // property returns the collection, not a snapshot.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Path>("Hopscotch_Model.hopscotch_ExercisesToPaths", "Path");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Path>("Hopscotch_Model.hopscotch_ExercisesToPaths", "Path", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToScopes", "Scope")]
        public EntityCollection<Scope> Scope
        {
            get
            {
                // This Scope collection uses the ExercisesToScopes relationship and is separate
                // from PrimalScope below, a single Scope reached through another relationship,
                // even though both use the role name Scope.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Scope>("Hopscotch_Model.hopscotch_ExercisesToScopes", "Scope");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Scope>("Hopscotch_Model.hopscotch_ExercisesToScopes", "Scope", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "hopscotch_ExercisesToAchievementsGWK")]
        public EntityCollection<ExercisesToAchievementsGWK> ExercisesToAchievementsGWK
        {
            get
            {
                // The role name here, hopscotch_ExercisesToAchievementsGWK, differs from the CLR
                // type name; the string must match the model's role, not the class name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExercisesToAchievementsGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "hopscotch_ExercisesToAchievementsGWK");
            }
            set
            {
                // The null guard matches the other collection setters: null is dropped, and
                // anything else replaces the tracked collection through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExercisesToAchievementsGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "hopscotch_ExercisesToAchievementsGWK", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToUploadFiles", "hopscotch_UploadFiles")]
        public EntityCollection<UploadFile> UploadFiles
        {
            get
            {
                // The role name hopscotch_UploadFiles, not the type name UploadFile, is what
                // identifies this end of the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UploadFile>("Hopscotch_Model.hopscotch_ExercisesToUploadFiles", "hopscotch_UploadFiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UploadFile>("Hopscotch_Model.hopscotch_ExercisesToUploadFiles", "hopscotch_UploadFiles", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToTags", "hopscotch_Tags")]
        public EntityCollection<Tag> Tags
        {
            get
            {
                // Tags also use a role name, hopscotch_Tags, that differs from its entity type,
                // Tag.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tag>("Hopscotch_Model.hopscotch_ExercisesToTags", "hopscotch_Tags");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tag>("Hopscotch_Model.hopscotch_ExercisesToTags", "hopscotch_Tags", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_ControlLevel", "hopscotch_ControlLevel")]
        public ControlLevel ControlLevel
        {
            get
            {
                // Returns the single related ControlLevel, or null when none is attached; the
                // value does not come from ControlLevelID in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ControlLevel>("Hopscotch_Model.FK_hopscotch_Exercises_ControlLevel", "hopscotch_ControlLevel").Value;
            }
            // Assigning null through this property removes the ControlLevel link, whereas the
            // ControlLevelReference setter ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ControlLevel>("Hopscotch_Model.FK_hopscotch_Exercises_ControlLevel", "hopscotch_ControlLevel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ControlLevel> ControlLevelReference
        {
            get
            {
                // Gives the EntityReference for ControlLevel, so a caller can, for example, load
                // the related row explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ControlLevel>("Hopscotch_Model.FK_hopscotch_Exercises_ControlLevel", "hopscotch_ControlLevel");
            }
            set
            {
                // Only a non-null reference is used to initialise the relationship; a null
                // assignment leaves the existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ControlLevel>("Hopscotch_Model.FK_hopscotch_Exercises_ControlLevel", "hopscotch_ControlLevel", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExercise_Exercises", "hopscotch_ShareExercisesToExercise")]
        public EntityCollection<ShareExercisesToExercise> ShareExercisesToExercise
        {
            get
            {
                // Share records are reached through
                // FK_hopscotch_ShareExercisesToExercise_Exercises with the role
                // hopscotch_ShareExercisesToExercise; both strings must match the model's
                // definition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercisesToExercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_Exercises", "hopscotch_ShareExercisesToExercise");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercisesToExercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_Exercises", "hopscotch_ShareExercisesToExercise", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToTechnics", "Technics")]
        public EntityCollection<Technics> Technics
        {
            get
            {
                // The property, the type and the role are all named Technics, but the relationship
                // string hopscotch_ExercisesToTechnics is what the lookup actually uses.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Technics>("Hopscotch_Model.hopscotch_ExercisesToTechnics", "Technics");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Technics>("Hopscotch_Model.hopscotch_ExercisesToTechnics", "Technics", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "hopscotch_Schedule_Day_HoursToExercises")]
        public EntityCollection<HoursToExercises> hopscotch_Schedule_Day_HoursToExercises
        {
            get
            {
                // The property keeps the model's name hopscotch_Schedule_Day_HoursToExercises,
                // while its items are of type HoursToExercises; renaming the property alone does
                // not change the relationship lookup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<HoursToExercises>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "hopscotch_Schedule_Day_HoursToExercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<HoursToExercises>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "hopscotch_Schedule_Day_HoursToExercises", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Scope")]
        public Scope PrimalScope
        {
            get
            {
                // PrimalScope reads a single Scope through
                // FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope, independent of the Scope
                // collection above, so one Scope may appear in both or in only one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Scope>("Hopscotch_Model.FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Scope").Value;
            }
            // Assigning a Scope replaces the primal link, and null clears it; ScopeID is not
            // updated by this code.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Scope>("Hopscotch_Model.FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Scope").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Scope> PrimalScopeReference
        {
            get
            {
                // Returns the reference object for the primal scope, giving access to the
                // relationship rather than just its value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Scope>("Hopscotch_Model.FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Scope");
            }
            set
            {
                // As with the other reference setters, null is ignored, so deserializing a missing
                // value cannot clear an existing primal scope reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Scope>("Hopscotch_Model.FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Scope", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}

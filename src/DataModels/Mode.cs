namespace ZendaLio.Web.Hopscotch.DataModels
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Core.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
    using ZendaLio.Web.Hopscotch.DataModels;
    
    /// <summary>
    /// There are no comments for Hopscotch_Model.Mode in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Mode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
	[MetadataType(typeof(ModeDbo))]
    public class Mode : EntityObject
    {
        /// <summary>
        /// Create a new Mode object.
        /// </summary>
        /// <param name="modeID">Initial value of the ModeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static Mode CreateMode(global::System.Guid modeID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            // Sets only the properties the schema marks non-nullable; UpdateDate and UpdateBy stay
            // null until assigned. MetadataType(ModeDbo) adds display and validation attributes by
            // matching property names, and only attributes carry over, not property types.
            Mode mode = new Mode();
            mode.ModeID = modeID;
            mode.Name = name;
            mode.CreateDate = createDate;
            mode.CreatedBy = createdBy;
            mode.DelFlg = delFlg;
            return mode;
        }
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property ModeID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ModeID
        {
            get
            {
                return _ModeID;
            }
            set
            {
                // Key guard: assigning the current ID again reports nothing. Entity Framework
                // refuses a different key value on a tracked entity.
                if (_ModeID != value)
                {
                    // The change must be reported before the field is written so the change
                    // tracker can record the original value.
                    ReportPropertyChanging("ModeID");
                    _ModeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModeID");
                }
            }
        }
        private global::System.Guid _ModeID;
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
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
                // No equality check here: every assignment reports a change, even with the same
                // value.
                ReportPropertyChanging("Name");
                // false means non-nullable: a null Name throws a ConstraintException here, before
                // any save.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// There are no comments for Property CreateDate in the schema.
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
        /// There are no comments for Property CreatedBy in the schema.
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
        /// There are no comments for Property UpdateDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                ReportPropertyChanging("UpdateDate");
                // Null is accepted because the schema marks UpdateDate nullable; CreateMode leaves
                // it unset.
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdateDate;
    
        /// <summary>
        /// There are no comments for Property UpdateBy in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdateBy
        {
            get
            {
                return _UpdateBy;
            }
            set
            {
                ReportPropertyChanging("UpdateBy");
                // Named UpdateBy, unlike UpdatedBy on Path; ModeDbo must use this exact name for
                // its attributes to apply.
                _UpdateBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateBy");
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdateBy;
    
        /// <summary>
        /// There are no comments for Property DelFlg in the schema.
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for aspnet_Users in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Modes_aspnet_Users_Create", "aspnet_Users")]
        public User CreatedByUser
        {
            // XmlIgnore and SoapIgnore keep navigation properties out of XML serialization, where
            // the user and exercise links would form cycles; DataContract serialization keeps them
            // and relies on IsReference=true.
            get
            {
                // Value is null when no user is linked or the reference has not been loaded; load
                // through CreatedByUserReference when the user is not already in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Create", "aspnet_Users").Value;
            }
            // The association name must match the model exactly and is repeated in every accessor,
            // so a rename must change all of them.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Create", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for aspnet_Users in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // Null is ignored: assigning null leaves the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for aspnet_Users in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Modes_aspnet_Users_Update", "aspnet_Users")]
        public User UpdatedByUser
        {
            get
            {
                // A separate association from the creator one, so creator and editor can differ;
                // Value is null while no editor is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Update", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Update", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for aspnet_Users in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for hopscotch_Exercises in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToModes", "hopscotch_Exercises")]
        public EntityCollection<Exercise> hopscotch_Exercises
        {
            get
            {
                // Returns the tracked collection itself; adding or removing exercises here changes
                // the exercise-mode association when the context saves.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToModes", "hopscotch_Exercises");
            }
            set
            {
                // Null is ignored, as in the reference setters; the existing collection stays.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToModes", "hopscotch_Exercises", value);
                }
            }
        }

        #endregion

    }
}

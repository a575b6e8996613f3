/*
 * Maps a tag row for Entity Framework: seven scalar columns kept in private fields, plus two user
 * references and one exercise collection reached through the relationship manager inherited from
 * EntityObject. Setters report each write to the change tracker, and partial hooks let other parts
 * of the class act before and after. Validation and display attributes come from TagDbo through
 * MetadataType and are matched by property name, so renaming a property here needs the same rename
 * there. Relationship role strings here use "User", not the "aspnet_Users" role that Scope uses.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    ///<summary>
    /// No Metadoc comments were found for this item
    ///</summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name= "Tag")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(TagDbo))]
    public partial class Tag : EntityObject
    {
        #region Factory Method
    

        /// <summary>
        /// Creates a detached tag with only the required columns set; UpdateDate and UpdatedBy
        /// remain null. The creator property is CreatedBy here, unlike Scope's CreateBy, so code
        /// shared across both entities cannot use one member name.
        /// </summary>
        public static Tag CreateTag(Guid tagID, String name, DateTime createDate, Guid createdBy, Boolean delFlg)
        {
            Tag tag = new Tag();
            tag.TagID = tagID;
            tag.Name = name;
            tag.CreateDate = createDate;
            tag.CreatedBy = createdBy;
            tag.DelFlg = delFlg;
            return tag;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid TagID
        {
            get
            {
                return _TagID;
            }
            set
            {
                // Example: assigning the value TagID already holds returns at once, with no hooks
                // run and no change reported. This keeps a tracked tag's key from being reported
                // as modified.
                if (_TagID != value)
                {
                    OnTagIDChanging(value);
                    ReportPropertyChanging("TagID");
                    // For a Guid the validation helper has no null to reject. The call keeps every
                    // setter in the same shape.
                    _TagID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TagID");
                    OnTagIDChanged();
                }
            }
        }
        /// <summary>
        /// Holds Guid.Empty until the factory or another caller assigns the key.
        /// </summary>
        private Guid _TagID;
        partial void OnTagIDChanging(Guid value);
        partial void OnTagIDChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The same non-nullable rule as Scope.Name: null fails inside the helper. Length
                // is not checked here; the 64-character limit exists only in TagDbo's attributes.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private String _Name;
        partial void OnNameChanging(String value);
        partial void OnNameChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // No equality guard and no range check, so every assignment is reported as a
                // change even when the date is the same.
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private DateTime _CreateDate;
        partial void OnCreateDateChanging(DateTime value);
        partial void OnCreateDateChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                // Guid.Empty passes this setter unchanged, so nothing in this class ensures a
                // creator is set.
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private Guid _CreatedBy;
        partial void OnCreatedByChanging(Guid value);
        partial void OnCreatedByChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                // Null is allowed and clears the value; a newly created tag has no update date
                // until one is assigned.
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
                OnUpdateDateChanged();
            }
        }
        private Nullable<DateTime> _UpdateDate;
        partial void OnUpdateDateChanging(Nullable<DateTime> value);
        partial void OnUpdateDateChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                // Nothing here links this setter to UpdateDate, so callers decide whether the two
                // change together.
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<Guid> value);
        partial void OnUpdatedByChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                // Reported like any other column; nothing in this class skips or hides tags whose
                // flag is true.
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private Boolean _DelFlg;
        partial void OnDelFlgChanging(Boolean value);
        partial void OnDelFlgChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Tags_aspnet_Users_Create", "User")]
        [DataMemberAttribute()]
        public User CreatedByUser
        {
            get
            {
                // Resolves the creator through the Create relationship with role "User". Value is
                // null when no user is attached to the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Create", "User").Value = value;
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Exposes the EntityReference itself for callers that need Load or the EntityKey;
                // Browsable(false) keeps it out of designers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Create", "User");
            }
            set
            {
                // Null is ignored so the existing reference survives. A non-null reference is
                // attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Create", "User", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Tags_aspnet_Users_Update", "User")]
        [DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                // Same lookup as CreatedByUser but over the Update relationship, so the creator
                // and the editor are tracked separately.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Update", "User").Value = value;
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Update", "User");
            }
            set
            {
                // Same null-skip rule as CreatedByUserReference, so this relationship cannot be
                // cleared by assigning null to the reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Update", "User", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToTags", "Exercise")]
        [DataMemberAttribute()]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                // A live collection over ExercisesToTags; adding or removing exercises changes
                // relationship state that is saved with the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToTags", "Exercise");
            }
            set
            {
                // A null assignment leaves the collection as it is. A non-null collection is
                // attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToTags", "Exercise", value);
                }
            }
        }

        #endregion

    }
}

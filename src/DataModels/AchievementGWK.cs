/*
 * Maps one AchievementGWK row for the Entity Framework ObjectContext, with its scalar columns and
 * links to its type, its creating and updating users, its classes, its scopes and its exercise
 * links. Every scalar setter runs the same steps: a partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook. This lets the
 * change tracker see each assignment and lets other parts of the partial class react before and
 * after it. Navigation properties keep no fields. They ask the entity's RelationshipManager for
 * the reference or collection named by relationship and target role. CreateAchievementGWK fills
 * the columns that cannot be null.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    ///<summary>
    /// An achievement (GWK) an exercise can count towards, limited to classes and scopes; table hopscotch_AchievementsGWK.
    ///</summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name= "AchievementGWK")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class AchievementGWK : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new AchievementGWK object with the non-nullable properties set.
        /// </summary>
        public static AchievementGWK CreateAchievementGWK(Guid gwkID, String name, Boolean isAdditional, DateTime createDate, Guid createdBy, Boolean delFlg)
        {
            // Each value is assigned through its property setter, so a new object runs the same
            // hooks and change reports as any other. Code, AchivementTypeID, UpdateDate and
            // UpdatedBy stay null.
            AchievementGWK achievementGWK = new AchievementGWK();
            achievementGWK.GwkID = gwkID;
            achievementGWK.Name = name;
            achievementGWK.IsAdditional = isAdditional;
            achievementGWK.CreateDate = createDate;
            achievementGWK.CreatedBy = createdBy;
            achievementGWK.DelFlg = delFlg;
            return achievementGWK;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid GwkID
        {
            get
            {
                return _GwkID;
            }
            set
            {
                // The key setter acts only when the value differs, so assigning the key it already
                // has raises no report and runs no hook. The other setters report every
                // assignment, even of an equal value.
                if (_GwkID != value)
                {
                    // The Changing hook runs while _GwkID still holds the old value, and the new
                    // one arrives as its argument. OnGwkIDChanged runs after the field is written.
                    OnGwkIDChanging(value);
                    ReportPropertyChanging("GwkID");
                    // For a Guid, SetValidValue returns the value as given. The field is written
                    // only between the Changing and Changed reports, which the tracker expects as
                    // a pair around each change.
                    _GwkID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GwkID");
                    OnGwkIDChanged();
                }
            }
        }
        private Guid _GwkID;
        /// <summary>
        /// These are partial methods, so when no other part of AchievementGWK gives them a body,
        /// their calls do nothing.
        /// </summary>
        partial void OnGwkIDChanging(Guid value);
        partial void OnGwkIDChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Code
        {
            get
            {
                return _Code;
            }
            // Unlike the key, Code reports every assignment, so setting the same text again still
            // goes through both hooks and both reports.
            set
            {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                // Code is nullable, so passing true lets SetValidValue accept null.
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private String _Code;
        partial void OnCodeChanging(String value);
        partial void OnCodeChanged();

    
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
                // Name is required: passing false makes SetValidValue throw for a null value, so a
                // null Name never reaches _Name. ReportPropertyChanging has already run by then.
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
        public Boolean IsAdditional
        {
            get
            {
                return _IsAdditional;
            }
            set
            {
                OnIsAdditionalChanging(value);
                ReportPropertyChanging("IsAdditional");
                // IsAdditional is a plain bool, so it is false on a new object until the factory
                // or a caller sets it.
                _IsAdditional = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAdditional");
                OnIsAdditionalChanged();
            }
        }
        private Boolean _IsAdditional;
        partial void OnIsAdditionalChanging(Boolean value);
        partial void OnIsAdditionalChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Guid> AchivementTypeID
        {
            get
            {
                return _AchivementTypeID;
            }
            set
            {
                OnAchivementTypeIDChanging(value);
                ReportPropertyChanging("AchivementTypeID");
                // AchivementTypeID may hold null. It is a scalar separate from the
                // AchievementsTypes navigation property, which reads the related type through the
                // RelationshipManager.
                _AchivementTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AchivementTypeID");
                OnAchivementTypeIDChanged();
            }
        }
        private Nullable<Guid> _AchivementTypeID;
        partial void OnAchivementTypeIDChanging(Nullable<Guid> value);
        partial void OnAchivementTypeIDChanged();

    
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
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                // CreateDate and CreatedBy are required columns that the factory fills. Nothing in
                // these setters stops them being changed later.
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
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                // UpdateDate and UpdatedBy both accept null and stay null until some caller
                // records an update.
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
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                // DelFlg is a plain column. Setting it changes no relationship below, so classes,
                // scopes and exercise links stay attached.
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
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsTypes")]
        [DataMemberAttribute()]
        public AchievementsType AchievementsTypes
        {
            get
            {
                // Returns the AchievementsType that the RelationshipManager holds for this
                // relationship, or null when there is none in memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsTypes").Value;
            }
            // Assigning Value changes which type the achievement is related to, and assigning null
            // removes the relation.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsTypes").Value = value;
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AchievementsType> AchievementsTypesReference
        {
            // Returns the EntityReference itself, for work such as Load. It uses the same
            // relationship and role names as AchievementsTypes, so both see one relation.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsTypes");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one is taken over through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsTypes", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "aspnet_Users")]
        [DataMemberAttribute()]
        public User CreatedByUser
        {
            get
            {
                // CreatedByUser and UpdatedByUser both lead to aspnet_Users, but through two
                // different relationships, _Create and _Update, so each keeps its own reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "aspnet_Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // As for the type reference, null is ignored and only a non-null reference is
                // taken over.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "aspnet_Users")]
        [DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "aspnet_Users").Value;
            }
            // Setting this goes through the _Update relationship only, so CreatedByUser is left as
            // it is.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "aspnet_Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                // Null is ignored here too, leaving the existing update reference unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_AchievementsGWKToClasses", "SchoolClass")]
        [DataMemberAttribute()]
        public EntityCollection<SchoolClass> Classes
        {
            get
            {
                // This entity has no scalar column for classes, so classes are linked by adding to
                // or removing from this EntityCollection, not by setting a key.
                // GetRelatedCollection gives an empty collection rather than null when none are
                // related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SchoolClass>("Hopscotch_Model.hopscotch_AchievementsGWKToClasses", "SchoolClass");
            }
            set
            {
                // As with the references, a null assignment is ignored, and a non-null collection
                // is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SchoolClass>("Hopscotch_Model.hopscotch_AchievementsGWKToClasses", "SchoolClass", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_AchievementsGWKToScope", "Scope")]
        [DataMemberAttribute()]
        public EntityCollection<Scope> Scopes
        {
            get
            {
                // Scopes works like Classes over its own relationship, so an achievement with no
                // scopes yields an empty collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Scope>("Hopscotch_Model.hopscotch_AchievementsGWKToScope", "Scope");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Scope>("Hopscotch_Model.hopscotch_AchievementsGWKToScope", "Scope", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "hopscotch_ExercisesToAchievementsGWK")]
        [DataMemberAttribute()]
        public EntityCollection<ExercisesToAchievementsGWK> ExercisesToAchievementsGWK
        {
            get
            {
                // Exercise links are separate ExercisesToAchievementsGWK entities on the many side
                // of the FK relationship, so each link is its own object that is added or deleted
                // on its own.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ExercisesToAchievementsGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "hopscotch_ExercisesToAchievementsGWK");
            }
            set
            {
                // Null is ignored here as well, and the getter always reads from the
                // RelationshipManager, so this property never returns null after an assignment.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ExercisesToAchievementsGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "hopscotch_ExercisesToAchievementsGWK", value);
                }
            }
        }

        #endregion

    }
}

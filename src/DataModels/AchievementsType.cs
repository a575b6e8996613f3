/*
 * Maps one row of the achievement-type table as an Entity Framework EntityObject. The factory
 * fills the five non-nullable columns, the scalar properties keep column values in private fields,
 * and the navigation properties reach the creating user, the updating user and the GWK
 * achievements through the RelationshipManager. Every scalar setter runs the same steps in the
 * same order: the partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged, then the partial Changed hook. This lets change tracking and the other
 * half of the partial class see each write. Navigation properties keep no fields of their own. All
 * of that state lives in the RelationshipManager, keyed by relationship name and role.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    ///<summary>
    /// A type an achievement (GWK) can belong to; table hopscotch_AchievementsTypes.
    ///</summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name= "AchievementsType")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class AchievementsType : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new AchievementsType object with the non-nullable properties set.
        /// </summary>
        public static AchievementsType CreateAchievementsType(Guid achivementTypeID, String name, DateTime createDate, Guid createdBy, Boolean delFlg)
        {
            // The new object is attached to no context until one adds it. Only the non-nullable
            // scalars are set, so UpdateDate and UpdatedBy stay null and no users or GWK rows are
            // linked.
            AchievementsType achievementsType = new AchievementsType();
            // Each assignment goes through its property setter, so the partial hooks and the
            // change reports run here as well.
            achievementsType.AchivementTypeID = achivementTypeID;
            achievementsType.Name = name;
            achievementsType.CreateDate = createDate;
            achievementsType.CreatedBy = createdBy;
            achievementsType.DelFlg = delFlg;
            return achievementsType;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid AchivementTypeID
        {
            get
            {
                return _AchivementTypeID;
            }
            set
            {
                // Only the key setter skips equal values. Re-assigning the same Guid therefore
                // fires no hooks and no change report, while every other setter reports even when
                // the value does not change.
                if (_AchivementTypeID != value)
                {
                    // The Changing hook gets the new value while the field still holds the old
                    // one. The Changed hook gets no argument and reads the field after the write.
                    OnAchivementTypeIDChanging(value);
                    // This must come before the field write so that the tracker can record the
                    // value the property held before it changed. The string must match the
                    // property name exactly.
                    ReportPropertyChanging("AchivementTypeID");
                    _AchivementTypeID = StructuralObject.SetValidValue(value);
                    // The report after the write marks the property as changed and raises
                    // PropertyChanged. That is why both reports wrap the assignment and must keep
                    // this order.
                    ReportPropertyChanged("AchivementTypeID");
                    OnAchivementTypeIDChanged();
                }
            }
        }
        /// <summary>
        /// Holds Guid.Empty until the factory or the setter assigns a key.
        /// </summary>
        private Guid _AchivementTypeID;
        /// <summary>
        /// A partial method with no implementing declaration is removed by the compiler together
        /// with its calls, so unused hooks cost nothing.
        /// </summary>
        partial void OnAchivementTypeIDChanging(Guid value);
        partial void OnAchivementTypeIDChanged();

    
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
                // Unlike the key setter, there is no equality check here, so assigning the current
                // name still runs both hooks and both reports.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // With isNullable false, SetValidValue throws a ConstraintException on null, which
                // enforces the non-nullable column in memory. An empty string passes.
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
                // CreateDate holds default(DateTime) until it is set, since the factory is the
                // only shown place that fills it.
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
                // A null passes through SetValidValue unchanged, so assigning null clears the
                // nullable column.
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
                // Like UpdateDate, this column accepts null, and the factory leaves it null.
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
                // DelFlg is non-nullable, yet a plain `new` leaves it false; only the factory
                // forces a caller to choose a value.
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
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchivementType_aspnet_Users_Create", "aspnet_Users")]
        [DataMemberAttribute()]
        public User CreatedByUser
        {
            // XmlIgnore and SoapIgnore keep this user out of XML and SOAP serialization. As a
            // DataMember it still travels with data-contract serialization.
            get
            {
                // The entity is resolved each time through the fully qualified relationship name
                // and the target role "aspnet_Users". Nothing is cached in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Create", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Create", "aspnet_Users").Value = value;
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
                // This returns the EntityReference itself rather than the user, so callers can
                // load it or inspect it without touching Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // Assigning null is ignored and leaves the current reference in place. Only a
                // non-null reference is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchivementType_aspnet_Users_Update", "aspnet_Users")]
        [DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                // The relationship name differs from the creating-user one while the role is the
                // same. CreatedByUser and UpdatedByUser are therefore separate references that may
                // point at different users or the same one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Update", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Update", "aspnet_Users").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsGWK")]
        [DataMemberAttribute()]
        public EntityCollection<AchievementGWK> hopscotch_AchievementsGWK
        {
            get
            {
                // This returns the live EntityCollection, so adding or removing a GWK item through
                // it changes that item's link to this type rather than a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementGWK>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsGWK");
            }
            set
            {
                // As with the references, a null collection is ignored. Only a non-null one is
                // passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementGWK>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_hopscotch_AchievementsTypes", "hopscotch_AchievementsGWK", value);
                }
            }
        }

        #endregion

    }
}

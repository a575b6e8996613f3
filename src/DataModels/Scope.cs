/*
 * Defines the Entity Framework entity for a scope row. Scalar columns live in private fields.
 * Navigation properties reach users and exercises through the relationship manager that
 * EntityObject provides. Every scalar setter follows the same order: the partial Changing hook,
 * ReportPropertyChanging, the EF validation helper, ReportPropertyChanged, then the partial
 * Changed hook, so the change tracker sees each write before and after it happens. Display and
 * validation attributes are not declared here; MetadataType takes them from ScopeDbo by matching
 * property names. DataContract with IsReference serializes shared objects as references, so a
 * scope reached again through its exercises is written once.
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
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name= "Scope")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(ScopeDbo))]
    public partial class Scope : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Scope object.
        /// </summary>
        /// <param name="scopeID">Initial value of the ScopeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createBy">Initial value of the CreateBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static Scope CreateScope(global::System.Guid scopeID, global::System.String name, global::System.DateTime createDate, global::System.Guid createBy, global::System.Boolean delFlg)
        {
            // Builds a detached scope with only the five non-nullable columns set; UpdateDate and
            // UpdatedBy stay null. Each value goes through its property setter, so a null name
            // throws here rather than later. Example: a new scope starts with ScopeID equal to
            // Guid.Empty, so passing Guid.Empty skips the key setter's change report entirely.
            Scope scope = new Scope();
            scope.ScopeID = scopeID;
            scope.Name = name;
            scope.CreateDate = createDate;
            scope.CreateBy = createBy;
            scope.DelFlg = delFlg;
            return scope;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ScopeID
        {
            get
            {
                return _ScopeID;
            }
            set
            {
                // The equality guard makes assigning the current key a no-op. Only a real change
                // reaches ReportPropertyChanging, which Entity Framework refuses for a key
                // property of an entity it already tracks as saved.
                if (_ScopeID != value)
                {
                    // The hook runs before the change is reported, while the old value is still in
                    // the field, so a partial implementation can inspect or throw on the incoming
                    // value.
                    OnScopeIDChanging(value);
                    ReportPropertyChanging("ScopeID");
                    _ScopeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ScopeID");
                    OnScopeIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds Guid.Empty until a setter assigns it.
        /// </summary>
        private global::System.Guid _ScopeID;
        /// <summary>
        /// Partial hook declarations; if no other part of this partial class gives them a body,
        /// calls to them do nothing.
        /// </summary>
        partial void OnScopeIDChanging(global::System.Guid value);
        partial void OnScopeIDChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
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
                // Unlike the key, this setter has no equality guard, so assigning the same string
                // again still reports a change and runs both hooks.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing false marks the column as non-nullable, so the helper throws for null.
                // ReportPropertyChanging has already fired by then, but the field keeps its old
                // value.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Holds the name with no length check; the 64-character rule exists only as an attribute
        /// in ScopeDbo.
        /// </summary>
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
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
                // This setter does no range check of its own and always reports a change, even
                // when the date is the same.
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CreateBy
        {
            get
            {
                return _CreateBy;
            }
            set
            {
                // A non-nullable Guid, so Guid.Empty passes this setter unchanged; nothing here
                // rejects an unset creator.
                OnCreateByChanging(value);
                ReportPropertyChanging("CreateBy");
                _CreateBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateBy");
                OnCreateByChanged();
            }
        }
        private global::System.Guid _CreateBy;
        partial void OnCreateByChanging(global::System.Guid value);
        partial void OnCreateByChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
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
                // Nullable column: null clears the timestamp. The factory never sets it, so a
                // freshly created scope has no update date until a caller assigns one.
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
                OnUpdateDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UpdateDate;
        partial void OnUpdateDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUpdateDateChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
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
                // Pairs by name with UpdateDate, but neither setter touches the other, so nothing
                // here keeps the editor and the edit time consistent.
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<global::System.Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<global::System.Guid> value);
        partial void OnUpdatedByChanged();

    
        /// <summary>
        /// No Metadoc comments were found for this item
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
                // An ordinary boolean column: nothing in this class filters out or hides rows
                // where it is true.
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private global::System.Boolean _DelFlg;
        partial void OnDelFlgChanging(global::System.Boolean value);
        partial void OnDelFlgChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Scope_aspnet_Users_Create", "aspnet_Users")]
        [DataMemberAttribute()]
        public User CreatedByUser
        {
            // XmlIgnore and SoapIgnore keep XML and SOAP serializers away from navigation
            // properties, while DataMember still includes them in data-contract serialization.
            get
            {
                // Looks up the reference by the model-qualified relationship name and the target
                // role name "aspnet_Users". Both strings must match the model exactly or the
                // lookup fails at runtime. Value is null when no user is attached to the
                // reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Create", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Create", "aspnet_Users").Value = value;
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
                // Returns the EntityReference object itself, so callers can call Load or read its
                // EntityKey without going through Value. Browsable(false) hides it from designers.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one is handed to InitializeRelatedReference, which attaches that
                // reference object to this entity's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Scope_aspnet_Users_Update", "aspnet_Users")]
        [DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                // Uses the same lookup as CreatedByUser but through the Update relationship, so
                // the creator and the last editor can be different users of the same User type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Update", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Update", "aspnet_Users").Value = value;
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
                // Same role string as the getter above; changing one without the other would split
                // the navigation and its reference across two relationships.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToScopes", "hopscotch_Exercises")]
        [DataMemberAttribute()]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                // Returns a live collection bound to this entity over the ExercisesToScopes
                // relationship. Adding or removing exercises here changes relationship state that
                // the context writes on save.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToScopes", "hopscotch_Exercises");
            }
            set
            {
                // As with the references, a null value is ignored. A non-null collection is
                // attached through InitializeRelatedCollection instead of replacing items one by
                // one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToScopes", "hopscotch_Exercises", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_AchievementsGWKToScope", "hopscotch_AchievementsGWK")]
        [DataMemberAttribute()]
        public EntityCollection<AchievementGWK> AchievementsGWK
        {
            get
            {
                // Achievements are reached through their own relationship and role, independent of
                // both exercise collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementGWK>("Hopscotch_Model.hopscotch_AchievementsGWKToScope", "hopscotch_AchievementsGWK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementGWK>("Hopscotch_Model.hopscotch_AchievementsGWKToScope", "hopscotch_AchievementsGWK", value);
                }
            }
        }

        /// <summary>
        /// No Metadoc comments were found for this item
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Exercise")]
        [DataMemberAttribute()]
        public EntityCollection<Exercise> hopscotch_Exercises
        {
            get
            {
                // A second exercise collection over a different relationship than Exercises. An
                // exercise can belong to one without the other, and changes to one collection do
                // not appear in the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Exercise");
            }
            set
            {
                // Same null-skip rule as the other collection setters, so assigning null never
                // clears this relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.FK_hopscotch_Exercises_hopscotch_Scope_PrimalScope", "Exercise", value);
                }
            }
        }

        #endregion

    }
}

/*
 * Maps the IntelligenceType entity of the Hopscotch_Model conceptual model onto an Entity
 * Framework EntityObject, so an ObjectContext can track, save and serialize it. Every scalar
 * setter runs the same sequence: a partial Changing hook, ReportPropertyChanging, validation
 * through StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook. That
 * sequence keeps the change tracker and property-change listeners in step with the field.
 * Navigation properties hold no fields of their own; they read and write through the
 * RelationshipManager by relationship and role name. Those relationships link the type to its
 * creating and updating users and to its exercises.
 */
namespace ZendaLio.Web.Hopscotch.DataModels {
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// There are no comments for Hopscotch_Model.IntelligenceType in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IntelligenceTypeID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="IntelligenceType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(IntelligenceTypeDbo))]
    public partial class IntelligenceType : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new IntelligenceType object.
        /// </summary>
        /// <param name="intelligenceTypeID">Initial value of the IntelligenceTypeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static IntelligenceType CreateIntelligenceType(global::System.Guid intelligenceTypeID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg) {
            // Builds an instance not yet attached to any context and assigns each required value
            // through its public setter, so the same validation and notifications run as for later
            // edits; Description, UpdateDate and UpdatedBy stay null.
            IntelligenceType intelligenceType = new IntelligenceType();
            // A fresh instance already holds Guid.Empty, so passing Guid.Empty skips the key
            // setter's body and the key simply stays Guid.Empty.
            intelligenceType.IntelligenceTypeID = intelligenceTypeID;
            // A null name makes SetValidValue throw inside the setter, so the factory returns
            // nothing in that case.
            intelligenceType.Name = name;
            intelligenceType.CreateDate = createDate;
            intelligenceType.CreatedBy = createdBy;
            intelligenceType.DelFlg = delFlg;
            return intelligenceType;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for IntelligenceTypeID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid IntelligenceTypeID
        {
            get
            {
                return _IntelligenceTypeID;
            }
            set
            {
                // Assigning the value the key already holds does nothing: no hooks run and the
                // change tracker is not told, so only a real change of key is reported.
                if (_IntelligenceTypeID != value)
                {
                    // The Changing hook sees the proposed value while the field still holds the
                    // old one; if no other part of this partial class implements it, calling it
                    // does nothing.
                    OnIntelligenceTypeIDChanging(value);
                    // Must come before the assignment, since the tracker records the member's
                    // original value at this point while it is still readable.
                    ReportPropertyChanging("IntelligenceTypeID");
                    // For a Guid, SetValidValue does no check and returns the value as given.
                    _IntelligenceTypeID = StructuralObject.SetValidValue(value);
                    // Completes the notification pair, letting the tracker mark the member
                    // modified and raising PropertyChanged for bound listeners.
                    ReportPropertyChanged("IntelligenceTypeID");
                    // Runs last, so an implementing hook reads the value already stored.
                    OnIntelligenceTypeIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key, written only through the guarded setter above.
        /// </summary>
        private global::System.Guid _IntelligenceTypeID;
        partial void OnIntelligenceTypeIDChanging(global::System.Guid value);
        partial void OnIntelligenceTypeIDChanged();
        
        /// <summary>
        /// There are no comments for Name in the schema.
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
                // Unlike the key setter, there is no equality check, so assigning the same name
                // again still runs both hooks and both notifications.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument makes the property non-nullable. A null value throws here,
                // after ReportPropertyChanging has fired, so the field keeps its old value and
                // neither ReportPropertyChanged nor OnNameChanged runs.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        /// <summary>
        /// There are no comments for CreateDate in the schema.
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
                // CreateDate is assigned by the factory; later writes go through the same
                // unguarded notify sequence.
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue until a value is assigned.
        /// </summary>
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
        
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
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
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        /// <summary>
        /// Non-nullable, so an entity that never had this set reads Guid.Empty rather than null.
        /// </summary>
        private global::System.Guid _CreatedBy;
        partial void OnCreatedByChanging(global::System.Guid value);
        partial void OnCreatedByChanged();
        
        /// <summary>
        /// There are no comments for UpdateDate in the schema.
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
                // SetValidValue accepts null for a Nullable<DateTime>, so clearing the date is
                // allowed and is still reported as a change.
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
        /// There are no comments for UpdatedBy in the schema.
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
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                // Null is accepted here as well, matching IsNullable=true in the attribute above.
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<global::System.Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<global::System.Guid> value);
        partial void OnUpdatedByChanged();
        
        /// <summary>
        /// There are no comments for DelFlg in the schema.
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
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                // A bool has no invalid value, so this call cannot throw; the factory still
                // requires the flag as a parameter.
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private global::System.Boolean _DelFlg;
        partial void OnDelFlgChanging(global::System.Boolean value);
        partial void OnDelFlgChanged();
        
        /// <summary>
        /// There are no comments for Description in the schema.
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
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The true argument permits null, so clearing the description stores null without
                // throwing, unlike Name, which passes false.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// There are no comments for FK_hopscotch_IntelligenceTypes_aspnet_Users_Create in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "aspnet_Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public User CreatedByUser
        {
            get
            {
                // Resolves the reference end by relationship name and target role on each access;
                // Value is whatever that end holds and may be null when the user has not been
                // loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "aspnet_Users").Value;
            }
            // Assigning Value changes the link in the relationship manager; assigning null removes
            // the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_hopscotch_IntelligenceTypes_aspnet_Users_Create in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Returns the EntityReference itself, through which callers can Load the user or
                // read its EntityKey without fetching the user.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // Assigning null is ignored; a non-null reference, such as one rebuilt by
                // data-contract deserialization, is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for FK_hopscotch_IntelligenceTypes_aspnet_Users_Update in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "aspnet_Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                // Same pattern as CreatedByUser, through the Update relationship; both point at
                // the aspnet_Users role, so only the relationship name tells the two users apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "aspnet_Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_hopscotch_IntelligenceTypes_aspnet_Users_Update in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                // Like CreatedByUserReference, but for the Update relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                // Null is ignored here too, so a deserialized graph lacking this reference leaves
                // the existing one in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for hopscotch_ExercisesToIntelligenceTypes in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToIntelligenceTypes", "hopscotch_Exercises")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                // Returns the live collection end of the exercises relationship; adding or
                // removing items changes links the context saves, and the collection may be empty
                // until loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToIntelligenceTypes", "hopscotch_Exercises");
            }
            set
            {
                // A null collection is ignored; a non-null one is attached through
                // InitializeRelatedCollection, the path a deserialized graph takes.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToIntelligenceTypes", "hopscotch_Exercises", value);
                }
            }
        }

        #endregion

    }
}

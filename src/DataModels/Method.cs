/*
 * Maps the Method entity of the Hopscotch_Model conceptual model onto an Entity Framework
 * EntityObject that an ObjectContext tracks and saves. Scalar setters share one order: Changing
 * hook, ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged, Changed
 * hook; only MethodID first skips a value equal to the current one. Navigation properties store
 * nothing locally and reach the creating and updating users, linked exercises and linked Technics
 * through the RelationshipManager. DataContract with IsReference keeps shared objects as
 * references in serialized graphs, while XmlIgnore and SoapIgnore drop navigation properties from
 * XML and SOAP output.
 */
namespace ZendaLio.Web.Hopscotch.DataModels {
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// There are no comments for Hopscotch_Model.Method in the schema.
    /// </summary>
    /// <KeyProperties>
    /// MethodID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Method")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(MethodDbo))]
    public partial class Method : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new Method object.
        /// </summary>
        /// <param name="methodID">Initial value of the MethodID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        /// <param name="isInnovative">Initial value of the IsInnovative property.</param>
        public static Method CreateMethod(global::System.Guid methodID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg, global::System.Boolean isInnovative) {
            // Creates an instance outside any context and sets the six non-nullable properties
            // through their setters, so validation and change notifications apply from the start;
            // Description, UpdateDate and UpdatedBy remain null.
            Method method = new Method();
            // A new instance starts with Guid.Empty, so a Guid.Empty argument hits the setter's
            // guard and nothing is reported.
            method.MethodID = methodID;
            // Passing null for name throws from SetValidValue, so no Method is returned.
            method.Name = name;
            method.CreateDate = createDate;
            method.CreatedBy = createdBy;
            method.DelFlg = delFlg;
            // isInnovative is a required factory argument, mirroring IsNullable=false on
            // IsInnovative.
            method.IsInnovative = isInnovative;
            return method;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for MethodID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid MethodID
        {
            get
            {
                return _MethodID;
            }
            set
            {
                // Re-assigning the current key is a no-op; any other value runs the hooks and
                // notifications, so a key change is always visible to the tracker.
                if (_MethodID != value)
                {
                    // With no implementation in another part of the partial class, this hook call
                    // does nothing; an implementation would see the incoming value before anything
                    // is stored.
                    OnMethodIDChanging(value);
                    // Reported before the write so the tracker can capture the still-current value
                    // as the member's original value.
                    ReportPropertyChanging("MethodID");
                    // SetValidValue passes a Guid through unchecked.
                    _MethodID = StructuralObject.SetValidValue(value);
                    // Lets the tracker mark MethodID modified and raises PropertyChanged.
                    ReportPropertyChanged("MethodID");
                    OnMethodIDChanged();
                }
            }
        }
        /// <summary>
        /// Only written by the setter above.
        /// </summary>
        private global::System.Guid _MethodID;
        partial void OnMethodIDChanging(global::System.Guid value);
        partial void OnMethodIDChanged();
        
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
                // No equality check here: writing the same name again still notifies listeners and
                // runs both hooks.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // false means null is rejected; the throw comes after ReportPropertyChanging but
                // before the field changes. For example, setting Name to null when it holds "A"
                // leaves "A" in place, skips the Changed steps and propagates the exception.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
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
                // true lets Description be null, matching IsNullable=true on the attribute, so
                // clearing it cannot throw.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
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
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                // A DateTime needs no check, so the value is stored as given, including
                // DateTime.MinValue.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        /// <summary>
        /// Stays DateTime.MinValue on an instance built without the factory until assigned.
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
                // Stored as given; Guid.Empty is accepted like any other value.
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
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
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                // null is a valid Nullable<DateTime> here, so clearing the date is reported like
                // any other change.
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
                // Accepts null as well; the factory leaves UpdatedBy unset, so a new Method starts
                // with null.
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
                // Every assignment, even of the current value, is reported to the tracker.
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private global::System.Boolean _DelFlg;
        partial void OnDelFlgChanging(global::System.Boolean value);
        partial void OnDelFlgChanged();
        
        /// <summary>
        /// There are no comments for IsInnovative in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsInnovative
        {
            get
            {
                return _IsInnovative;
            }
            set
            {
                OnIsInnovativeChanging(value);
                ReportPropertyChanging("IsInnovative");
                // Stored like DelFlg; a bool cannot fail validation.
                _IsInnovative = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsInnovative");
                OnIsInnovativeChanged();
            }
        }
        /// <summary>
        /// false on an instance created with new and never assigned.
        /// </summary>
        private global::System.Boolean _IsInnovative;
        partial void OnIsInnovativeChanging(global::System.Boolean value);
        partial void OnIsInnovativeChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// There are no comments for FK_hopscotch_Methods_aspnet_Users_Create in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Methods_aspnet_Users_Create", "aspnet_Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public User CreatedByUser
        {
            get
            {
                // Looks up the reference end for the Create relationship on every read; the result
                // is null when the user is neither loaded nor attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Create", "aspnet_Users").Value;
            }
            // Writing Value relinks the creating user through the relationship manager, or unlinks
            // it when the value is null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Create", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_hopscotch_Methods_aspnet_Users_Create in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Exposes the EntityReference so callers can Load the user or inspect its
                // EntityKey without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // Ignoring null keeps an existing reference; a non-null one is attached via
                // InitializeRelatedReference, as happens when a serialized graph is read back.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for FK_hopscotch_Methods_aspnet_Users_Update in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Methods_aspnet_Users_Update", "aspnet_Users")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                // Identical lookup, but over the Update relationship; both navigation ends use the
                // aspnet_Users role name, so the relationship name alone separates them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Update", "aspnet_Users").Value;
            }
            // Assigning null unlinks the updating user.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Update", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for FK_hopscotch_Methods_aspnet_Users_Update in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                // EntityReference for the Update relationship, with the same Load and EntityKey
                // access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                // Same null guard as CreatedByUserReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for hopscotch_ExercisesToMethods in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToMethods", "hopscotch_Exercises")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                // Returns the live collection end of the exercises relationship; changes to its
                // membership are tracked as relationship changes the context saves.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToMethods", "hopscotch_Exercises");
            }
            set
            {
                // A null collection is ignored rather than clearing the links.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToMethods", "hopscotch_Exercises", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for MethodToTechnics in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "MethodToTechnics", "hopscotch_Technics")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Technics> Technics
        {
            get
            {
                // Same collection access over MethodToTechnics; here the role name is
                // hopscotch_Technics and the element type is Technics.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Technics>("Hopscotch_Model.MethodToTechnics", "hopscotch_Technics");
            }
            set
            {
                // A non-null collection is attached with InitializeRelatedCollection; null leaves
                // the current links untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Technics>("Hopscotch_Model.MethodToTechnics", "hopscotch_Technics", value);
                }
            }
        }

        #endregion

    }
}

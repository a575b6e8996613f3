/*
 * Entity object holding an optional start hour, end hour and UserID, plus a navigation link to one
 * User, tracked by an Entity Framework ObjectContext such as Hopscotch_Entities. Each scalar
 * setter runs a fixed sequence: a partial changing hook, ReportPropertyChanging, the field write,
 * ReportPropertyChanged, and a partial changed hook. User and UserReference keep no field of their
 * own. Both read and write the same relationship end through the RelationshipManager, so a change
 * made through one is seen at once through the other.
 */
namespace ZendaLio.Web.Hopscotch.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="CallendarSettings")]
    public partial class CallendarSettings : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CallendarSettings object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static CallendarSettings CreateCallendarSettings(global::System.Guid id)
        {
            // The factory sets only the key, so UserID, StartHour and EndHour stay null and no
            // User is attached until assigned.
            CallendarSettings callendarSettings = new CallendarSettings();
            callendarSettings.ID = id;
            return callendarSettings;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Only the key setter skips work when the value is unchanged, so assigning the ID
                // it already holds raises no hooks or change reports.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // The tracker relies on this pair around the field write to mark the property
                    // as modified, so the changing report must come before the write and the
                    // changed report after it.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        /// <summary>
        /// These are partial hook declarations; if no other part of this partial class implements
        /// them, the compiler removes their calls.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // There is no equality guard here, so assigning the current value again still runs
                // both hooks and reports UserID as changed.
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private Nullable<global::System.Guid> _UserID;
        partial void OnUserIDChanging(Nullable<global::System.Guid> value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> StartHour
        {
            get
            {
                return _StartHour;
            }
            set
            {
                OnStartHourChanging(value);
                ReportPropertyChanging("StartHour");
                // No range check is applied. Any int is stored as given, including negatives or a
                // value above EndHour, and null clears the field.
                _StartHour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartHour");
                OnStartHourChanged();
            }
        }
        private Nullable<global::System.Int32> _StartHour;
        partial void OnStartHourChanging(Nullable<global::System.Int32> value);
        partial void OnStartHourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> EndHour
        {
            get
            {
                return _EndHour;
            }
            set
            {
                OnEndHourChanging(value);
                ReportPropertyChanging("EndHour");
                _EndHour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndHour");
                OnEndHourChanged();
            }
        }
        private Nullable<global::System.Int32> _EndHour;
        partial void OnEndHourChanging(Nullable<global::System.Int32> value);
        partial void OnEndHourChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_CallendarSettings_aspnet_Users", "User")]
        public User User
        {
            get
            {
                // Reading Value resolves the related User by the qualified relationship name and
                // role "User". With lazy loading, which every Hopscotch_Entities constructor
                // switches on, this may load the row when it is not yet loaded. XmlSerializer
                // skips this property, but DataContractSerializer includes it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_CallendarSettings_aspnet_Users", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_CallendarSettings_aspnet_Users", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                // Returns the EntityReference itself, for explicit loading or inspection. Its
                // relationship and role strings must match those in User's getter and setter, or
                // the two properties would address different ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_CallendarSettings_aspnet_Users", "User");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one is passed to InitializeRelatedReference, as happens when a data
                // contract serializer rebuilds the object from its DataMember values.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_CallendarSettings_aspnet_Users", "User", value);
                }
            }
        }

        #endregion

    }
}

/*
 * Maps one flash-game row to an Entity Framework ObjectContext entity and attaches the validation
 * and display metadata its forms use. Scalar properties keep their values in private backing
 * fields. Each assignment is wrapped in ReportPropertyChanging and ReportPropertyChanged so the
 * change tracker can record edits. Navigation properties have no fields: they ask the entity's
 * relationship manager for the creating user, the editing user and the share records.
 * FlashGamesDbo is linked through the MetadataType attribute, so MVC reads its attributes for the
 * same-named properties when it binds and validates.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using DataAnnotations = System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// EdmEntityType binds the class to the FlashGames type of the Hopscotch_Model conceptual
    /// model. DataContract with IsReference=true makes data-contract serialization keep object
    /// identity, so an object reached twice in a graph is written once and then referenced.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="FlashGames")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(FlashGamesDbo))]
    public class FlashGames : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new FlashGames object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static FlashGames CreateFlashGames(global::System.Guid id, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            // Only the properties that cannot be null are set, so URL, Description, UpdateDate and
            // UpdatedBy stay null. Example: CreateFlashGames(id, null, now, userId, false) throws
            // at the Name assignment, because Name rejects null.
            FlashGames flashGames = new FlashGames();
            flashGames.ID = id;
            flashGames.Name = name;
            flashGames.CreateDate = createDate;
            flashGames.CreatedBy = createdBy;
            flashGames.DelFlg = delFlg;
            return flashGames;
        }

        #endregion
        #region Simple Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes ID the entity key. The context uses it to identify the row
        /// and to detect a duplicate when an object is attached.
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
                // Unlike the other setters, this one reports a change only when the value differs,
                // so assigning the same key again is a no-op. Assigning a different key to an
                // entity that a context already tracks is rejected by the change tracker.
                if (_ID != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the tracker can capture the original value first. Dropping or swapping
                    // either call leaves the edit unrecorded.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// These are the backing fields for every scalar property. The Nullable ones match columns
        /// declared IsNullable=true, and the factory leaves them at their default of null.
        /// </summary>
        private global::System.Guid _ID;
        private string _Name;
        private string _URL;
        private System.DateTime _CreateDate;
        private System.Guid _CreatedBy;
        private Nullable<System.DateTime> _UpdateDate;
        private Nullable<System.Guid> _UpdatedBy;
        private bool _DelFlg;
        private string _Description;
    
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
                // There is no equality check here, so assigning the same name still reports a
                // change and can mark the property modified.
                ReportPropertyChanging("Name");
                // The false argument makes SetValidValue throw a ConstraintException for null,
                // which matches IsNullable=false on this column.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                ReportPropertyChanging("URL");
                // Passing true lets null through, so assigning null clears the URL.
                _URL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("URL");
            }
        }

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
                // DateTime is a value type, so this overload only passes the value on and has no
                // null case to check.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
    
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
                // Stays null until a caller assigns it, because the factory does not set it.
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
    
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
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
            }
        }
    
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
                // Deletion is recorded in this flag and the row is kept. Nothing in this class
                // filters on the flag.
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
            }
        }
    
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
                ReportPropertyChanging("Description");
                // Null is allowed here as well. Together with AllowHtml on the metadata class,
                // this field can hold markup posted from a form.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related user out of XML and SOAP serialization.
        /// DataMember still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_FlashGames_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                // Reads the creator through the relationship manager. Value is null unless the
                // related user has been loaded or attached, for example by calling Load on
                // CreatedByUserReference or by using an Include in the query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for CreatedByUserReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                // Returns the EntityReference itself, which exposes Load and IsLoaded for the
                // creator link. The association name and role strings must match the conceptual
                // model exactly, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Create", "User");
            }
            set
            {
                // A null argument is ignored, so this setter cannot clear the link. A non-null
                // reference is wired in through InitializeRelatedReference instead of a plain
                // assignment.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_FlashGames_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                // Follows the same pattern as CreatedByUser but uses the Update association, so
                // the creator and the editor are tracked separately and can be different users.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for UpdatedByUserReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Update", "User");
            }
            set
            {
                // As with the creator reference, a null argument leaves the current reference in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Update", "User", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareFlashGames_FlashGame", "hopscotch_ShareFlashGames")]
        public EntityCollection<ShareFlashGames> hopscotch_ShareFlashGames
        {
            get
            {
                // Returns the share records that point at this game. The collection is empty until
                // they are loaded, and items added to it are related to this game when changes are
                // saved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareFlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_FlashGame", "hopscotch_ShareFlashGames");
            }
            set
            {
                // Null is ignored. A non-null collection is attached with
                // InitializeRelatedCollection instead of replacing the live collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareFlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_FlashGame", "hopscotch_ShareFlashGames", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Holds only attributes, which MetadataType on FlashGames applies to the entity's properties
    /// of the same name. They give Polish labels and messages, make Name required with at most 64
    /// characters, and give Description an HTML editor that accepts markup. ID is hidden and
    /// read-only, and the audit fields and DelFlg are left out of scaffolded views.
    /// </summary>
    public class FlashGamesDbo
    {
        /// <summary>
        /// Gets or sets the flash game id.
        /// </summary>
        /// <value>
        /// The flash game id.
        /// </value>
        [HiddenInput(DisplayValue = false)]
        [ReadOnly(true)]
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        [DataAnnotations.Display(Name = "Nazwa")]
        [DataAnnotations.MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [DataAnnotations.Required(ErrorMessage = "to pole jest wymagane")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        [DataAnnotations.Display(Name = "Opis")]
        [DataAnnotations.UIHint("HTML")]
        [AllowHtml]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        /// <value>
        /// The create date.
        /// </value>
        [DataAnnotations.Display(Name = "Data utworzenia")]
        [DataAnnotations.ScaffoldColumn(false)]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        [DataAnnotations.Display(Name = "Kto utworzył")]
        [DataAnnotations.ScaffoldColumn(false)]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the update date.
        /// </summary>
        /// <value>
        /// The update date.
        /// </value>
        [DataAnnotations.Display(Name = "Data edycji")]
        [DataAnnotations.ScaffoldColumn(false)]
        public DateTime UpdateDate { get; set; }

        /// <summary>
        /// Gets or sets the Updated by.
        /// </summary>
        /// <value>
        /// The Updated by.
        /// </value>
        [DataAnnotations.Display(Name = "Kto edytował")]
        [DataAnnotations.ScaffoldColumn(false)]
        public Guid UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [deleted flag].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [deleted flag]; otherwise, <c>false</c>.
        /// </value>
        [DataAnnotations.ScaffoldColumn(false)]
        public bool DelFlg { get; set; }
    }
}

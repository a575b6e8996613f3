/*
 * Maps the Technics entity of the Entity Framework model for object-context tracking and
 * data-contract serialization, and supplies its validation metadata. Each scalar setter reports
 * the change to the context before and after it writes the backing field. It also passes the value
 * through StructuralObject.SetValidValue, which checks nullability. The navigation properties hold
 * no fields of their own: they read and write through the RelationshipManager, naming the
 * association and the target role by string. They cover the creating user, the updating user, the
 * linked methods and the linked exercises. TechnicsDbo lends its data annotations to the entity
 * through MetadataType, so MVC validation and forms see them.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using System.Web.Mvc;
using System.Data.Entity.Core.Objects;
using System.Web;
using ZendaLio.Web.Hopscotch.ViewModels;
using ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// MetadataType makes the attributes on TechnicsDbo apply to the same-named properties here.
    /// DataContract with IsReference keeps object identity when the entity is serialized, so the
    /// two-way links through Methods and Exercises do not loop.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name = "Technics")]
    [DataContract(IsReference = true)]
    [MetadataType(typeof(ZendaLio.Web.Hopscotch.DataModels.TechnicsDbo))]
    public class Technics : EntityObject
    {
        /// <summary>
        /// Fills only the values that may not be null. Description, UpdateDate, UpdatedBy and all
        /// related objects stay empty, so the caller sets them afterwards if needed.
        /// </summary>
        public static Technics CreateTechnics(global::System.Guid technicID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            return new Technics()
            {
                TechnicID = technicID, 
                Name = name, 
                CreateDate = createDate, 
                CreatedBy = createdBy, 
                DelFlg = delFlg 
            };
        }

        private global::System.Guid _TechnicID;
        /// <summary>
        /// EntityKeyProperty marks this as the key the context uses to identify the entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid TechnicID
        {
            get
            {
                return _TechnicID;
            }
            set
            {
                // Only this setter compares first, so assigning the key it already holds raises no
                // change notification. The other setters report every assignment, equal or not.
                if (_TechnicID != value)
                {
                    // Changing is reported before the write and Changed after it, so the tracker
                    // can take the old value first and then mark the property modified.
                    ReportPropertyChanging("TechnicID");
                    _TechnicID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TechnicID");
                }
            }
        }
    
        private global::System.String _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false makes SetValidValue reject null, matching the non-nullable column;
                // a null name throws here rather than on save.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
    
        private global::System.String _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Passing true accepts null, so a technique may have no description.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
    
        private global::System.DateTime _CreateDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                // The DateTime overload takes no nullability flag, since a struct cannot be null.
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
    
        private global::System.Guid _CreatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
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
    
        /// <summary>
        /// Nullable, so a technique that was never edited can carry no update date or editor.
        /// </summary>
        private Nullable<global::System.DateTime> _UpdateDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
    
        private Nullable<global::System.Guid> _UpdatedBy;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
    
        private global::System.Boolean _DelFlg;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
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

        /// <summary>
        /// Reads the creating user through the named association on each call rather than from a
        /// field; Value is null until the related user is loaded or attached. XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP serialization, while DataMember keeps it in data
        /// contracts.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Technics_aspnet_Users_Create", "User")]
        [XmlIgnore]
        [SoapIgnore]
        public User CreatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DataModels.User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DataModels.User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the reference object itself, for example to load it or read its key. The
        /// setter ignores null and otherwise initializes the relationship with the given reference.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Create", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Create", "User", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as CreatedByUser but over a separate association, so the creating and the
        /// updating user can differ.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Technics_aspnet_Users_Update", "User")]
        [XmlIgnore]
        [SoapIgnore]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DataModels.User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DataModels.User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Update", "User").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Update", "User", value);
                }
            }
        }

        /// <summary>
        /// A live collection of methods linked through MethodToTechnics; adding or removing items
        /// changes the relationship the context tracks. The setter ignores null, so assigning null
        /// leaves the existing collection in place.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "MethodToTechnics", "Method")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Method> Methods
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.Method>("Hopscotch_Model.MethodToTechnics", "Method");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.Method>("Hopscotch_Model.MethodToTechnics", "Method", value);
                }
            }
        }

        /// <summary>
        /// Exercises linked through hopscotch_ExercisesToTechnics, read and set like Methods.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToTechnics", "Exercise")]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.Exercise>("Hopscotch_Model.hopscotch_ExercisesToTechnics", "Exercise");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.Exercise>("Hopscotch_Model.hopscotch_ExercisesToTechnics", "Exercise", value);
                }
            }
        }
    }

    /// <summary>
    /// An annotation-only twin of Technics; its attributes reach the entity through MetadataType by
    /// matching property names. The types need not match: UpdateDate and UpdatedBy are non-nullable
    /// here while the entity's are nullable.
    /// </summary>
    public class TechnicsDbo
    {
        /// <summary>
        /// ReadOnly and a hidden input keep the key out of editing while still posting it back.
        /// </summary>
        [ReadOnly(true)]
        [HiddenInput(DisplayValue = false)]
        public Guid TechnicID { get; set; }

        /// <summary>
        /// MVC validation checks the required rule and the 64-character cap on the entity's Name.
        /// SetValidValue separately rejects null in the setter.
        /// </summary>
        [Required(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        [Display(Name = "Nazwa")]
        public string Name { get; set; }

        [AllowHtml]
        [UIHint("HTML")]
        [Display(Name = "Opis")]
        public string Description { get; set; }

        /// <summary>
        /// ScaffoldColumn(false) keeps this audit field off generated editor and display forms.
        /// </summary>
        [ScaffoldColumn(false)]
        [Display(Name = "Data utworzenia")]
        public DateTime CreateDate { get; set; }

        [ScaffoldColumn(false)]
        [Display(Name = "Kto utworzył")]
        public Guid CreatedBy { get; set; }

        [ScaffoldColumn(false)]
        [Display(Name = "Data edycji")]
        public DateTime UpdateDate { get; set; }

        [ScaffoldColumn(false)]
        [Display(Name = "Kto edytował")]
        public Guid UpdatedBy { get; set; }

        /// <summary>
        /// A checkbox list of methods, rendered with the ListOfCheckboxes template and left off
        /// scaffolded forms.
        /// </summary>
        [UIHint("ListOfCheckboxes")]
        [ScaffoldColumn(false)]
        [Display(Name = "Metody")]
        public CheckboxListViewModel MethodsDetails { get; set; }

        /// <summary>
        /// Hidden from scaffolded forms, like the audit fields.
        /// </summary>
        [ScaffoldColumn(false)]
        public bool DelFlg { get; set; }
    }
}

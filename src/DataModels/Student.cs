/*
 * Maps a student row for Entity Framework's ObjectContext model and carries the MVC display and
 * validation rules that forms apply to it. Each scalar property keeps its value in a private field
 * and wraps assignments in change notifications, so the owning context can track edits. Navigation
 * properties hold no data of their own: they read and write related users, the class, shared
 * exercises, lesson plans and shared flash games through the relationship manager. The metadata
 * class at the end is linked by attribute and supplies labels, required and length checks, and
 * hides audit columns from scaffolding.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels {
    #region Entities

    /// <summary>
    /// Binds the class to the entity type Student in the Hopscotch_Model conceptual model.
    /// IsReference=true makes data contract serialization keep object identity, so cycles formed
    /// through navigation properties serialize without looping. MetadataType pulls in the
    /// attributes declared on StudentDbo.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Student")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(StudentDbo))]
    public class Student : EntityObject
    {

        /// <summary>
        /// Builds a detached student with only the non-nullable columns set; names, notes, dates
        /// and the class stay null and no related entity is attached. Each assignment runs through
        /// the property setters, so the change notifications also fire on the new object.
        /// </summary>
        public static Student CreateStudent(global::System.Guid studentID, global::System.Guid userID, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            return new Student()
            {
                StudentID = studentID,
                UserID = userID,
                CreateDate = createDate,
                CreatedBy = createdBy,
                DelFlg = delFlg
            };
        }

        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the student. Unlike the other setters, its setter skips the notifications
        /// when the same value is assigned again, so reassigning an unchanged key leaves the
        /// tracked state untouched.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid StudentID
        {
            get
            {
                return _StudentID;
            }
            set
            {
                if (_StudentID != value)
                {
                    ReportPropertyChanging("StudentID");
                    // SetValidValue checks and returns the value; a Guid cannot be null, so it
                    // passes through as given.
                    _StudentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StudentID");
                }
            }
        }
        private global::System.Guid _StudentID;
    
        /// <summary>
        /// Nullable in the mapping, yet StudentDbo marks it required and caps it at 64 characters.
        /// That limit is enforced by MVC model validation, not by this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                // The true argument marks the column nullable, so null is stored as is; with
                // false, SetValidValue would reject a null string.
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
    
        /// <summary>
        /// Same rules as FirstName: nullable here, and required with a 64-character limit through
        /// StudentDbo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _LastName;
    
        /// <summary>
        /// Optional. StudentDbo adds only a label, so no range check applies to the date.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateOfBirth
        {
            get
            {
                return _DateOfBirth;
            }
            set
            {
                ReportPropertyChanging("DateOfBirth");
                _DateOfBirth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateOfBirth");
            }
        }
        private Nullable<global::System.DateTime> _DateOfBirth;
    
        /// <summary>
        /// Optional class value that may stay null. The StudentClass navigation property below
        /// reaches the related class through its own relationship.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> StudentClassID
        {
            get
            {
                return _StudentClassID;
            }
            set
            {
                ReportPropertyChanging("StudentClassID");
                _StudentClassID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudentClassID");
            }
        }
        private Nullable<global::System.Guid> _StudentClassID;
    
        /// <summary>
        /// Required, non-nullable Guid that CreateStudent takes as an argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        private global::System.Guid _UserID;
    
        /// <summary>
        /// CreateDate and CreatedBy are required and are set through CreateStudent. StudentDbo
        /// hides them from scaffolded forms, so code rather than user input has to supply them.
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
        /// UpdateDate and UpdatedBy are nullable, so both can stay null until something sets them;
        /// StudentDbo also hides them from scaffolded forms.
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
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdateDate;
    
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
        private Nullable<global::System.Guid> _UpdatedBy;
    
        /// <summary>
        /// Required flag passed to CreateStudent and hidden from scaffolded forms by StudentDbo.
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
    
        /// <summary>
        /// Free text, stored nullable. StudentDbo lets HTML markup through for this field and
        /// renders it with the HTML template.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Each pair of navigation members below follows the same pattern. The entity property
        /// returns or replaces the Value of an EntityReference, looked up by relationship name and
        /// target role, and the Reference property exposes that EntityReference itself, for example
        /// to call Load. XmlIgnore and SoapIgnore leave these properties out of XML and SOAP
        /// output, while DataMember keeps them in data contract output.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentID_aspnet_Users", "User")]
        public User User
        {
            get
            {
                // Returns null when the reference holds no user.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "User").Value = value;
            }
        }
        /// <summary>
        /// The setter attaches a reference object only when one is supplied. A null assignment is
        /// ignored rather than clearing the relationship.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "User", value);
                }
            }
        }
    
        /// <summary>
        /// Resolves a user through a relationship separate from User, so the two references are
        /// tracked independently even though both target the User role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Students_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// Same pattern as UserReference; a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Create", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        /// <summary>
        /// A third user relationship, separate from User and CreatedByUser.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Students_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// Same pattern as UserReference; a null assignment is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Update", "User", value);
                }
            }
        }
    
        /// <summary>
        /// Reference to the student's class through its own relationship. Assigning null through
        /// this property clears the related class, while a null assigned to StudentClassReference
        /// is ignored.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Student_hopscotch_StudentClass", "StudentClass")]
        public StudentClass StudentClass
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Student_hopscotch_StudentClass", "StudentClass").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Student_hopscotch_StudentClass", "StudentClass").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StudentClass> StudentClassReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Student_hopscotch_StudentClass", "StudentClass");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_Student_hopscotch_StudentClass", "StudentClass", value);
                }
            }
        }
    
        /// <summary>
        /// A fourth relationship to User under its own name. Its value is independent of the User
        /// property above, although both use the User role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentID_aspnet_Users1", "User")]
        public User aspnet_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users1", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users1", "User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> aspnet_UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users1", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users1", "User", value);
                }
            }
        }
    
        /// <summary>
        /// Collection navigations return a live EntityCollection from the relationship manager; it
        /// holds only what has been loaded or added. Assigning null is ignored, and a non-null
        /// collection is attached through InitializeRelatedCollection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ShareExercisesToStudents", "hopscotch_ShareExercises")]
        public EntityCollection<ShareExercises> ShareExercises
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercises>("Hopscotch_Model.hopscotch_ShareExercisesToStudents", "hopscotch_ShareExercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercises>("Hopscotch_Model.hopscotch_ShareExercisesToStudents", "hopscotch_ShareExercises", value);
                }
            }
        }
    
        /// <summary>
        /// Lesson plans tied to this student by the FK_hopscotch_LessonPlan_Student relationship.
        /// The property name follows the role name rather than the entity type.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LessonPlan_Student", "hopscotch_Lesson_Plan")]
        public EntityCollection<LessonPlan> hopscotch_Lesson_Plan
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LessonPlan>("Hopscotch_Model.FK_hopscotch_LessonPlan_Student", "hopscotch_Lesson_Plan");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LessonPlan>("Hopscotch_Model.FK_hopscotch_LessonPlan_Student", "hopscotch_Lesson_Plan", value);
                }
            }
        }
    
        /// <summary>
        /// Shared flash games for this student; follows the same collection pattern as
        /// ShareExercises.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareFlashGames_Students", "hopscotch_ShareFlashGames")]
        public EntityCollection<ShareFlashGames> ShareFlashGames
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareFlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Students", "hopscotch_ShareFlashGames");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareFlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Students", "hopscotch_ShareFlashGames", value);
                }
            }
        }

        #endregion

    }
    #endregion

    #region MetaData

    
    /// <summary>
    /// Holds attributes only. MVC matches its properties to Student by name and applies them to
    /// display and validation, and instances of this class carry no data for Student.
    /// </summary>
    public class StudentDbo
    {
        /// <summary>
        /// Marked read-only and rendered as a hidden input with no visible text, so forms post the
        /// key back without showing it.
        /// </summary>
        [ReadOnly(true)]
        [HiddenInput(DisplayValue = false)]
        public System.Guid StudentID { get; set; }
    
        /// <summary>
        /// Labels and error messages are the user-facing Polish text. Required rejects empty input
        /// and MaxLength rejects longer names; for example, a 65-character first name fails with
        /// the length message.
        /// </summary>
        [Display(Name="Imię")]
        [RequiredAttribute(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string FirstName { get; set; }
    
        [Display(Name = "Nazwisko")]
        [RequiredAttribute(ErrorMessage = "to pole jest wymagane")]
        [MaxLength(64, ErrorMessage = "Maksymalna długość to 64 znaki")]
        public string LastName { get; set; }
    
        /// <summary>
        /// AllowHtml lets markup through request validation for this field, and UIHint picks the
        /// display and editor template named HTML.
        /// </summary>
        [Display(Name = "Dodatkowe informacje")]
        [UIHint("HTML")]
        [AllowHtml]
        public string Notes { get; set; }
    
        [Display(Name = "Data urodzenia")]
        public Nullable<System.DateTime> DateOfBirth { get; set; }

        /// <summary>
        /// ScaffoldColumn(false) removes this field and the audit and flag fields below from
        /// scaffolded editors and displays, so they do not appear in generated forms.
        /// </summary>
        [Display(Name = "Data utworzenia")]
        [ScaffoldColumn(false)]
        public System.DateTime CreateDate { get; set; }

        [Display(Name = "Kto utworzył")]
        [ScaffoldColumn(false)]
        public System.Guid CreatedBy { get; set; }

        [Display(Name = "Data edycji")]
        [ScaffoldColumn(false)]
        public System.DateTime UpdateDate { get; set; }

        [Display(Name = "Kto edytował")]
        [ScaffoldColumn(false)]
        public System.Guid UpdatedBy { get; set; }

        [ScaffoldColumn(false)]
        public bool DelFlg { get; set; }
    }

    #endregion
    
}

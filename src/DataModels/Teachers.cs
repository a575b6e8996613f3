/*
 * Entity Framework entity for the Teachers type of the Hopscotch_Model model, built on
 * EntityObject so an ObjectContext tracks it directly. Each scalar property wraps a private field
 * and brackets writes with ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * records them. Each navigation property finds its related end through the RelationshipManager by
 * association name and role name, and single-valued ends also get a Reference companion exposing
 * the EntityReference itself. MetadataType points MVC at TeacherDbo for validation and display
 * attributes. CreateTeachers builds an instance with every property the model marks non-nullable
 * already filled.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// Maps the class to the Teachers entity type; with Serializable and
    /// DataContract(IsReference=true), instances can be serialized and shared references or cycles
    /// between related entities are written once and then referenced.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Teachers")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataType(typeof(TeacherDbo))]
    public class Teachers : EntityObject
    {
        
        #region Factory Method
        
        /// <summary>
        /// Create a new Teachers object.
        /// </summary>
        /// <param name="teacherID">Initial value of the TeacherID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        /// <param name="isLowClassTeacher">Initial value of the IsLowClassTeacher property.</param>
        public static Teachers CreateTeachers(global::System.Guid teacherID, global::System.Guid userID, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg, global::System.Boolean isLowClassTeacher)
        {
            // Sets exactly the six properties the model declares non-nullable; FirstName,
            // LastName, UpdateDate and UpdatedBy stay null. The values pass through the public
            // setters, so change notifications fire even though the new object is not yet attached
            // to a context.
            Teachers teachers = new Teachers();
            teachers.TeacherID = teacherID;
            teachers.UserID = userID;
            teachers.CreateDate = createDate;
            teachers.CreatedBy = createdBy;
            teachers.DelFlg = delFlg;
            teachers.IsLowClassTeacher = isLowClassTeacher;
            return teachers;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// The entity key, marked EntityKeyProperty=true; the store identifies a teacher by this
        /// Guid.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TeacherID
        {
            get
            {
                return _TeacherID;
            }
            set
            {
                // Only this setter compares first: assigning the same Guid does nothing and
                // reports no change.
                if (_TeacherID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the tracker can read the old value before it is replaced; keep this order in
                    // every setter.
                    ReportPropertyChanging("TeacherID");
                    _TeacherID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TeacherID");
                }
            }
        }
        private global::System.Guid _TeacherID;
        
        /// <summary>
        /// Nullable string in the model; no length or emptiness rule is enforced here.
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
                // Reports a change on every assignment, even when the same string is assigned
                // again.
                ReportPropertyChanging("FirstName");
                // The second argument true lets null through, matching IsNullable=true;
                // TeacherDbo's Required rule is checked by MVC validation, not by this setter.
                _FirstName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }
        private global::System.String _FirstName;
        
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
                // Same null handling as FirstName: null is accepted.
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LastName");
            }
        }
        private global::System.String _LastName;
        
        /// <summary>
        /// Non-nullable Guid filled by CreateTeachers; unlike TeacherID, its setter reports a
        /// change even for an equal value.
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
        /// Non-nullable, so a value must come from CreateTeachers or a direct assignment before
        /// saving.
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
        
        /// <summary>
        /// Non-nullable creator Guid, set alongside CreateDate by CreateTeachers.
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
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;
        
        /// <summary>
        /// Nullable in the model, unlike CreateDate, and left null by CreateTeachers until
        /// something assigns it.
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
                // The nullable overload of SetValidValue passes null through unchanged.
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
        /// Non-nullable flag with no default beyond false; CreateTeachers requires a value for it.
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
        /// Non-nullable flag; its form label comes from the Display attribute on
        /// TeacherDbo.IsLowClassTeacher.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsLowClassTeacher
        {
            get
            {
                return _IsLowClassTeacher;
            }
            set
            {
                ReportPropertyChanging("IsLowClassTeacher");
                _IsLowClassTeacher = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsLowClassTeacher");
            }
        }
        private global::System.Boolean _IsLowClassTeacher;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep navigation properties out of XML and SOAP serialization,
        /// while DataMember still includes them in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherID_aspnet_Users", "User")]
        public User User
        {
            get
            {
                // Reads the Value of the reference for this association; it is null when no User
                // is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "User").Value;
            }
            // Assigning a User relates it through the relationship manager, and assigning null
            // removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "User").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, giving access to Load, IsLoaded and EntityKey;
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "User");
            }
            set
            {
                // A null value is ignored and the existing reference kept; a non-null one is
                // passed to InitializeRelatedReference for this association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "User", value);
                }
            }
        }
        
        /// <summary>
        /// Uses its own association, separate from User, so the two can point at different User
        /// entities.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Teachers_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Create", "User").Value;
            }
            // Setting null removes only this creation relationship, not the User or aspnet_Users
            // links.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Create", "User").Value = value;
            }
        }
        
        /// <summary>
        /// Same shape as UserReference, over the creation association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Create", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Create", "User", value);
                }
            }
        }
        
        /// <summary>
        /// A third User reference over its own update association; its Value is null when nothing
        /// is related, in step with UpdatedBy being nullable.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Teachers_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Update", "User").Value;
            }
            // Assigning through Value relates the User over the update association only.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Update", "User").Value = value;
            }
        }
        
        /// <summary>
        /// Same shape as UserReference, over the update association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Update", "User", value);
                }
            }
        }
        
        /// <summary>
        /// Collection end of the StudentClassesToTeacher association; the getter returns the live
        /// EntityCollection, so Add and Remove on it change relationships directly.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_StudentClassesToTeacher", "hopscotch_StudentClasses")]
        public EntityCollection<StudentClass> StudentClasses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StudentClass>("Hopscotch_Model.hopscotch_StudentClassesToTeacher", "hopscotch_StudentClasses");
            }
            set
            {
                // Null is ignored; a non-null collection goes to InitializeRelatedCollection for
                // this association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StudentClass>("Hopscotch_Model.hopscotch_StudentClassesToTeacher", "hopscotch_StudentClasses", value);
                }
            }
        }
        
        /// <summary>
        /// A fourth User reference over an association distinct from those of User, CreatedByUser
        /// and UpdatedByUser, so its value is tracked apart from theirs.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherID_aspnet_Users1", "User")]
        public User aspnet_Users
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users1", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users1", "User").Value = value;
            }
        }
        
        /// <summary>
        /// Same shape as UserReference, over this fourth association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> aspnet_UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users1", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users1", "User", value);
                }
            }
        }
        
        /// <summary>
        /// Related LecturesTypes entities over the LecturesTypesToTeachers association, with role
        /// name LecturesTypes.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_LecturesTypesToTeachers", "LecturesTypes")]
        public EntityCollection<LecturesTypes> hopscotch_LecturesTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LecturesTypes>("Hopscotch_Model.hopscotch_LecturesTypesToTeachers", "LecturesTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LecturesTypes>("Hopscotch_Model.hopscotch_LecturesTypesToTeachers", "LecturesTypes", value);
                }
            }
        }
        
        /// <summary>
        /// A second StudentClass collection with a different association and role name from
        /// StudentClasses, so an entity added to one does not appear in the other.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentClasses_Teachers", "StudentClass")]
        public EntityCollection<StudentClass> hopscotch_StudentClasses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StudentClass>("Hopscotch_Model.FK_hopscotch_StudentClasses_Teachers", "StudentClass");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StudentClass>("Hopscotch_Model.FK_hopscotch_StudentClasses_Teachers", "StudentClass", value);
                }
            }
        }
        
        /// <summary>
        /// ScheduleEvent entities related through the Schedule_Events_Teacher association; the
        /// relationship manager creates the collection on first request and returns the same object
        /// afterwards.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_Teacher", "ScheduleEvent")]
        public EntityCollection<ScheduleEvent> hopscotch_Schedule_Events
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_Teacher", "ScheduleEvent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_Teacher", "ScheduleEvent", value);
                }
            }
        }
        
        /// <summary>
        /// Collection over the ShareFlashGames_Teachers association; its role name is
        /// hopscotch_ShareFlashGames, not the type name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareFlashGames_Teachers", "hopscotch_ShareFlashGames")]
        public EntityCollection<ShareFlashGames> hopscotch_ShareFlashGames
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareFlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Teachers", "hopscotch_ShareFlashGames");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareFlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Teachers", "hopscotch_ShareFlashGames", value);
                }
            }
        }
    
        /// <summary>
        /// The getter and setter both repeat the association and role strings, so renaming either
        /// means changing both places and the model's mapping, or lookups fail at runtime.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "hopscotch_TeacherToClassStudentColor")]
        public EntityCollection<TeacherToClassStudentColor> TeacherToClassStudentColors
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeacherToClassStudentColor>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "hopscotch_TeacherToClassStudentColor");
            }
            set
            {
                // As in every collection setter here, null is ignored and the current collection
                // kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeacherToClassStudentColor>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "hopscotch_TeacherToClassStudentColor", value);
                }
            }
        }
        #endregion
    }
}

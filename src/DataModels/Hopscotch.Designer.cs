using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ShareFlashGames")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ShareFlashGames : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ShareFlashGames object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="flashGameID">Initial value of the FlashGameID property.</param>
        /// <param name="studentID">Initial value of the StudentID property.</param>
        /// <param name="teacherID">Initial value of the TeacherID property.</param>
        public static ShareFlashGames CreateShareFlashGames(global::System.Guid id, global::System.Guid flashGameID, global::System.Guid studentID, global::System.Guid teacherID)
        {
            ShareFlashGames shareFlashGames = new ShareFlashGames();
            shareFlashGames.ID = id;
            shareFlashGames.FlashGameID = flashGameID;
            shareFlashGames.StudentID = studentID;
            shareFlashGames.TeacherID = teacherID;
            return shareFlashGames;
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FlashGameID
        {
            get
            {
                return _FlashGameID;
            }
            set
            {
                ReportPropertyChanging("FlashGameID");
                _FlashGameID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FlashGameID");
            }
        }
        private global::System.Guid _FlashGameID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid StudentID
        {
            get
            {
                return _StudentID;
            }
            set
            {
                ReportPropertyChanging("StudentID");
                _StudentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudentID");
            }
        }
        private global::System.Guid _StudentID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TeacherID
        {
            get
            {
                return _TeacherID;
            }
            set
            {
                ReportPropertyChanging("TeacherID");
                _TeacherID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeacherID");
            }
        }
        private global::System.Guid _TeacherID;
    
        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareFlashGames_FlashGame", "FlashGames")]
        public FlashGames FlashGame
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_FlashGame", "FlashGames").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_FlashGame", "FlashGames").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FlashGames> FlashGameReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_FlashGame", "FlashGames");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FlashGames>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_FlashGame", "FlashGames", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareFlashGames_Students", "Student")]
        public Student Student
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Students", "Student").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Students", "Student").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Student> StudentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Students", "Student");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Students", "Student", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareFlashGames_Teachers", "Teachers")]
        public Teachers Teacher
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Teachers", "Teachers").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Teachers", "Teachers").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teachers> TeacherReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Teachers", "Teachers");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_ShareFlashGames_Teachers", "Teachers", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="sysdiagrams")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class sysdiagrams : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new sysdiagrams object.
        /// </summary>
        /// <param name="name">Initial value of the name property.</param>
        /// <param name="principal_id">Initial value of the principal_id property.</param>
        /// <param name="diagram_id">Initial value of the diagram_id property.</param>
        public static sysdiagrams Createsysdiagrams(global::System.String name, global::System.Int32 principal_id, global::System.Int32 diagram_id)
        {
            sysdiagrams sysdiagrams = new sysdiagrams();
            sysdiagrams.name = name;
            sysdiagrams.principal_id = principal_id;
            sysdiagrams.diagram_id = diagram_id;
            return sysdiagrams;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String name
        {
            get
            {
                return _name;
            }
            set
            {
                ReportPropertyChanging("name");
                _name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("name");
            }
        }
        private global::System.String _name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 principal_id
        {
            get
            {
                return _principal_id;
            }
            set
            {
                ReportPropertyChanging("principal_id");
                _principal_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("principal_id");
            }
        }
        private global::System.Int32 _principal_id;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 diagram_id
        {
            get
            {
                return _diagram_id;
            }
            set
            {
                if (_diagram_id != value)
                {
                    ReportPropertyChanging("diagram_id");
                    _diagram_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("diagram_id");
                }
            }
        }
        private global::System.Int32 _diagram_id;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> version
        {
            get
            {
                return _version;
            }
            set
            {
                ReportPropertyChanging("version");
                _version = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("version");
            }
        }
        private Nullable<global::System.Int32> _version;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] definition
        {
            get
            {
                return StructuralObject.GetValidValue(_definition);
            }
            set
            {
                ReportPropertyChanging("definition");
                _definition = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("definition");
            }
        }
        private global::System.Byte[] _definition;

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="TeacherToClassStudentColor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TeacherToClassStudentColor : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new TeacherToClassStudentColor object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="teacherId">Initial value of the TeacherId property.</param>
        /// <param name="studentClassId">Initial value of the StudentClassId property.</param>
        /// <param name="color">Initial value of the Color property.</param>
        public static TeacherToClassStudentColor CreateTeacherToClassStudentColor(global::System.Guid id, global::System.Guid teacherId, global::System.Guid studentClassId, global::System.String color)
        {
            TeacherToClassStudentColor teacherToClassStudentColor = new TeacherToClassStudentColor();
            teacherToClassStudentColor.Id = id;
            teacherToClassStudentColor.TeacherId = teacherId;
            teacherToClassStudentColor.StudentClassId = studentClassId;
            teacherToClassStudentColor.Color = color;
            return teacherToClassStudentColor;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Guid _Id;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid TeacherId
        {
            get
            {
                return _TeacherId;
            }
            set
            {
                ReportPropertyChanging("TeacherId");
                _TeacherId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TeacherId");
            }
        }
        private global::System.Guid _TeacherId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid StudentClassId
        {
            get
            {
                return _StudentClassId;
            }
            set
            {
                ReportPropertyChanging("StudentClassId");
                _StudentClassId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StudentClassId");
            }
        }
        private global::System.Guid _StudentClassId;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Color
        {
            get
            {
                return _Color;
            }
            set
            {
                ReportPropertyChanging("Color");
                _Color = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Color");
            }
        }
        private global::System.String _Color;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "StudentClass")]
        public StudentClass StudentClass
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "StudentClass").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "StudentClass").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StudentClass> StudentClassReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "StudentClass");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StudentClass>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "StudentClass", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "Teachers")]
        public Teachers Teacher
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "Teachers").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "Teachers").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Teachers> TeacherReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "Teachers");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_Teachers", "Teachers", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="UploadFile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UploadFile : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UploadFile object.
        /// </summary>
        /// <param name="fileID">Initial value of the FileID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="url">Initial value of the Url property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static UploadFile CreateUploadFile(global::System.Guid fileID, global::System.String name, global::System.String url, global::System.DateTime createDate, global::System.Guid createdBy, global::System.String type)
        {
            UploadFile uploadFile = new UploadFile();
            uploadFile.FileID = fileID;
            uploadFile.Name = name;
            uploadFile.Url = url;
            uploadFile.CreateDate = createDate;
            uploadFile.CreatedBy = createdBy;
            uploadFile.Type = type;
            return uploadFile;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FileID
        {
            get
            {
                return _FileID;
            }
            set
            {
                if (_FileID != value)
                {
                    ReportPropertyChanging("FileID");
                    _FileID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FileID");
                }
            }
        }
        private global::System.Guid _FileID;

        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Url
        {
            get
            {
                return _Url;
            }
            set
            {
                ReportPropertyChanging("Url");
                _Url = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Url");
            }
        }
        private global::System.String _Url;

        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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

        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private Nullable<global::System.Guid> _UpdatedBy;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Type");
            }
        }
        private global::System.String _Type;

        #endregion


        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_UploadFiles_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Create", "User");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Create", "User", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_UploadFiles_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Update", "User");
            }
            set
            {
                if
                ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Update", "User", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToUploadFiles", "Exercise")]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToUploadFiles", "Exercise");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToUploadFiles", "Exercise", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExercise_UploadFiles", "hopscotch_ShareExercisesToExerciseFile")]
        public EntityCollection<ShareExercisesToExerciseFile> hopscotch_ShareExercisesToExerciseFile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercisesToExerciseFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_UploadFiles", "hopscotch_ShareExercisesToExerciseFile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercisesToExerciseFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_UploadFiles", "hopscotch_ShareExercisesToExerciseFile", value);
                }
            }
        }

        #endregion

    }

    #endregion
}

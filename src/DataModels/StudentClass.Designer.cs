#pragma warning disable 1591

namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.ComponentModel.DataAnnotations.MetadataType(typeof(global::ZendaLio.Web.Hopscotch.DataModels.StudentClassDbo))]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="StudentClass")]
    public partial class StudentClass : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new StudentClass object.
        /// </summary>
        /// <param name="studentClassID">Initial value of the StudentClassID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        /// <param name="schoolClassID">Initial value of the SchoolClassID property.</param>
        public static StudentClass CreateStudentClass(global::System.Guid studentClassID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg, global::System.Guid schoolClassID)
        {
            StudentClass studentClass = new StudentClass();
            studentClass.StudentClassID = studentClassID;
            studentClass.Name = name;
            studentClass.CreateDate = createDate;
            studentClass.CreatedBy = createdBy;
            studentClass.DelFlg = delFlg;
            studentClass.SchoolClassID = schoolClassID;
            return studentClass;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid StudentClassID
        {
            get
            {
                return _StudentClassID;
            }
            set
            {
                if (_StudentClassID != value)
                {
                    this.OnStudentClassIDChanging(value);
                    this.ReportPropertyChanging("StudentClassID");
                    _StudentClassID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StudentClassID");
                    this.OnStudentClassIDChanged();
                }
            }
        }
        private global::System.Guid _StudentClassID;
        partial void OnStudentClassIDChanging(global::System.Guid value);
        partial void OnStudentClassIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.OnNameChanging(value);
                this.ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
                this.OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                this.OnCreateDateChanging(value);
                this.ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
                this.OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.OnCreatedByChanging(value);
                this.ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedBy");
                this.OnCreatedByChanged();
            }
        }
        private global::System.Guid _CreatedBy;
        partial void OnCreatedByChanging(global::System.Guid value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                this.OnUpdateDateChanging(value);
                this.ReportPropertyChanging("UpdateDate");
                _UpdateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdateDate");
                this.OnUpdateDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdateDate;
        partial void OnUpdateDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnUpdateDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                this.OnUpdatedByChanging(value);
                this.ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedBy");
                this.OnUpdatedByChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                this.OnDelFlgChanging(value);
                this.ReportPropertyChanging("DelFlg");
                _DelFlg = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DelFlg");
                this.OnDelFlgChanged();
            }
        }
        private global::System.Boolean _DelFlg;
        partial void OnDelFlgChanging(global::System.Boolean value);
        partial void OnDelFlgChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid SchoolClassID
        {
            get
            {
                return _SchoolClassID;
            }
            set
            {
                this.OnSchoolClassIDChanging(value);
                this.ReportPropertyChanging("SchoolClassID");
                _SchoolClassID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SchoolClassID");
                this.OnSchoolClassIDChanged();
            }
        }
        private global::System.Guid _SchoolClassID;
        partial void OnSchoolClassIDChanging(global::System.Guid value);
        partial void OnSchoolClassIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> Tutor
        {
            get
            {
                return _Tutor;
            }
            set
            {
                this.OnTutorChanging(value);
                this.ReportPropertyChanging("Tutor");
                _Tutor = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Tutor");
                this.OnTutorChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _Tutor;
        partial void OnTutorChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnTutorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentClasses_aspnet_Users_Create", "User")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::ZendaLio.Web.Hopscotch.DataModels.User CreatedByUser
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// Returns reference to the User with which this StudentClass object is related.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ZendaLio.Web.Hopscotch.DataModels.User> CreatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Create", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Create", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentClasses_aspnet_Users_Update", "User")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::ZendaLio.Web.Hopscotch.DataModels.User UpdatedByUser
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// Returns reference to the User with which this StudentClass object is related.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ZendaLio.Web.Hopscotch.DataModels.User> UpdatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Update", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_StudentClassesToTeacher", "hopscotch_Teachers")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ZendaLio.Web.Hopscotch.DataModels.Teachers> Teachers
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.hopscotch_StudentClassesToTeacher", "hopscotch_Teachers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.hopscotch_StudentClassesToTeacher", "hopscotch_Teachers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Student_hopscotch_StudentClass", "hopscotch_Students")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ZendaLio.Web.Hopscotch.DataModels.Student> Students
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.Student>("Hopscotch_Model.FK_hopscotch_Student_hopscotch_StudentClass", "hopscotch_Students");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.Student>("Hopscotch_Model.FK_hopscotch_Student_hopscotch_StudentClass", "hopscotch_Students", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentClasses_Teachers", "Teachers")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::ZendaLio.Web.Hopscotch.DataModels.Teachers hopscotch_Teachers
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.FK_hopscotch_StudentClasses_Teachers", "Teachers").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.FK_hopscotch_StudentClasses_Teachers", "Teachers").Value = value;
            }
        }
        /// <summary>
        /// Returns reference to the Teachers with which this StudentClass object is related.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::ZendaLio.Web.Hopscotch.DataModels.Teachers> hopscotch_TeachersReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.FK_hopscotch_StudentClasses_Teachers", "Teachers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.FK_hopscotch_StudentClasses_Teachers", "Teachers", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_StudentClass", "ScheduleEvent")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ZendaLio.Web.Hopscotch.DataModels.ScheduleEvent> hopscotch_Schedule_Events
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_StudentClass", "ScheduleEvent");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_StudentClass", "ScheduleEvent", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "hopscotch_TeacherToClassStudentColor")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::ZendaLio.Web.Hopscotch.DataModels.TeacherToClassStudentColor> TeacherToClassStudentColors
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.TeacherToClassStudentColor>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "hopscotch_TeacherToClassStudentColor");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::ZendaLio.Web.Hopscotch.DataModels.TeacherToClassStudentColor>("Hopscotch_Model.FK_hopscotch_TeacherToClassStudentColor_hopscotch_StudentClasses", "hopscotch_TeacherToClassStudentColor", value);
                }
            }
        }
    }

    #endregion
}

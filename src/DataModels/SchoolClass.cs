/*
 * Defines SchoolClass as an Entity Framework EntityObject with Guid key ClassID, a required Name,
 * create and update dates and users, and a DelFlg bool. The MetadataType attribute tells
 * DataAnnotations to read validation and display attributes for these properties from the
 * same-named members of SchoolClassDbo. Scalar setters follow a fixed order: hook, report, store,
 * report, hook. Name is stored through the non-nullable string form of SetValidValue, which
 * rejects null. Navigation members return the creating and updating users as single references,
 * and linked exercises and achievements as collections, all taken from the relationship manager.
 */
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="SchoolClass")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [MetadataType(typeof(SchoolClassDbo))]
    public partial class SchoolClass : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
        #region Factory Method
        /// <summary>
        /// Create a new SchoolClass object.
        /// </summary>
        /// <param name="classID">Initial value of the ClassID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static SchoolClass CreateSchoolClass(global::System.Guid classID, string name, global::System.DateTime createDate, global::System.Guid createdBy, bool delFlg)
        {
            // The assignments run in order through the setters. A null name therefore throws at
            // the Name assignment, after ClassID is set and before the dates and creator are, and
            // the exception leaves the method, so the partly filled instance is never returned.
            // UpdateDate and UpdatedBy stay null.
            SchoolClass schoolClass = new SchoolClass();
            schoolClass.ClassID = classID;
            schoolClass.Name = name;
            schoolClass.CreateDate = createDate;
            schoolClass.CreatedBy = createdBy;
            schoolClass.DelFlg = delFlg;
            return schoolClass;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// ClassID is the entity key. Once the entity is tracked, the change tracker refuses
        /// changes to it, so assign it before adding or attaching the object.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ClassID
        {
            get
            {
                return _ClassID;
            }
            set
            {
                // Assigning the key its current value returns without calling any hook or
                // reporting any change. Every other setter in this class lacks this check.
                if (_ClassID != value)
                {
                    OnClassIDChanging(value);
                    ReportPropertyChanging("ClassID");
                    _ClassID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClassID");
                    OnClassIDChanged();
                }
            }
        }
        private global::System.Guid _ClassID;
        partial void OnClassIDChanging(global::System.Guid value);
        partial void OnClassIDChanged();
    
        /// <summary>
        /// Name is declared non-nullable in the model. That rule is enforced when the value is
        /// stored, not when the Changing hook runs.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing false as the second argument makes SetValidValue throw for null. By then
                // the Changing hook and ReportPropertyChanging have already run, and
                // ReportPropertyChanged and the Changed hook are never reached.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// CreateDate is required and stored as given; nothing ties it to UpdateDate.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _CreateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
    
        /// <summary>
        /// CreatedBy is a required Guid. The CreatedByUser navigation below is resolved separately
        /// through the relationship manager, and this setter does not touch it.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Guid _CreatedBy;
        partial void OnCreatedByChanging(global::System.Guid value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// UpdateDate accepts null and starts as null, because the factory never assigns it.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
                OnUpdateDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdateDate;
        partial void OnUpdateDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnUpdateDateChanged();
    
        /// <summary>
        /// UpdatedBy is nullable and set independently of UpdateDate; no code here keeps the pair
        /// consistent.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// DelFlg is stored as given. Setting it changes no other property and does not detach or
        /// delete anything.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                _DelFlg = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private bool _DelFlg;
        partial void OnDelFlgChanging(bool value);
        partial void OnDelFlgChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Here the role name is aspnet_Users, not the User role used by ScheduleEvent for the same
        /// User type. Each relationship string must match its own association in the model.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Classes_aspnet_Users_Create", "aspnet_Users")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User CreatedByUser
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Create", "aspnet_Users").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Create", "aspnet_Users").Value = value;
            }
        }
        /// <summary>
        /// Callers use this EntityReference to load the creating user or check whether it is
        /// loaded. It is hidden from designers by Browsable(false).
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Create", "aspnet_Users");
            }
            set
            {
                // A null assignment is ignored; a non-null reference goes to
                // InitializeRelatedReference under the _Create relationship.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Create", "aspnet_Users", value);
                }
            }
        }
    
        /// <summary>
        /// UpdatedByUser differs from CreatedByUser only by the _Update relationship name.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Classes_aspnet_Users_Update", "aspnet_Users")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public User UpdatedByUser
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Update", "aspnet_Users").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Update", "aspnet_Users").Value = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Update", "aspnet_Users");
            }
            set
            {
                // This is the same null-ignoring pattern as the creator reference, bound to the
                // _Update relationship.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Update", "aspnet_Users", value);
                }
            }
        }
    
        /// <summary>
        /// hopscotch_Exercises returns the EntityCollection held by the relationship manager, not a
        /// copy. Adding or removing Exercise entities on it changes the links that relationship
        /// manager holds.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_ExercisesToClasses", "hopscotch_Exercises")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Exercise> hopscotch_Exercises
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToClasses", "hopscotch_Exercises");
            }
            set
            {
                // A null collection is ignored. A non-null one is passed to
                // InitializeRelatedCollection under the hopscotch_ExercisesToClasses relationship
                // and hopscotch_Exercises role.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.hopscotch_ExercisesToClasses", "hopscotch_Exercises", value);
                }
            }
        }
    
        /// <summary>
        /// hopscotch_AchievementsGWK works like hopscotch_Exercises, using the AchievementsGWK
        /// relationship and role names. Null assignments to it are ignored in the same way.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_AchievementsGWKToClasses", "hopscotch_AchievementsGWK")]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<AchievementGWK> hopscotch_AchievementsGWK
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementGWK>("Hopscotch_Model.hopscotch_AchievementsGWKToClasses", "hopscotch_AchievementsGWK");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementGWK>("Hopscotch_Model.hopscotch_AchievementsGWKToClasses", "hopscotch_AchievementsGWK", value);
                }
            }
        }

        #endregion
    }
}

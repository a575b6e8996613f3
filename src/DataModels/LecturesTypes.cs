/*
 * Entity Framework entity holding a named record keyed by LectureID, with creation and update
 * audit fields, a DelFlg flag, two links to User and a collection of Teachers. CreateLecturesTypes
 * fills the required fields, while UpdateDate and UpdatedBy are nullable and stay null until set.
 * Each scalar setter sends ReportPropertyChanging before writing its field and
 * ReportPropertyChanged after, wrapped by partial Changing and Changed hooks. Only the key setter
 * skips an unchanged value. The navigation properties resolve through the RelationshipManager by
 * association and role names. The two User links share the role name User and differ only in their
 * association string.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    #region Entities

    #region LecturesTypes
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Hopscotch_Model", Name = "LecturesTypes")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class LecturesTypes : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new LecturesTypes object.
        /// </summary>
        /// <param name="lectureID">Initial value of the LectureID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="delFlg">Initial value of the DelFlg property.</param>
        public static LecturesTypes CreateLecturesTypes(global::System.Guid lectureID, global::System.String name, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            // The factory sets every non-nullable scalar through its setter, so a null name is
            // rejected here, before the object is returned. UpdateDate and UpdatedBy are not
            // parameters and remain null.
            LecturesTypes lecturesTypes = new LecturesTypes();
            lecturesTypes.LectureID = lectureID;
            lecturesTypes.Name = name;
            lecturesTypes.CreateDate = createDate;
            lecturesTypes.CreatedBy = createdBy;
            lecturesTypes.DelFlg = delFlg;
            return lecturesTypes;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid LectureID
        {
            get
            {
                return _LectureID;
            }
            set
            {
                // Only a changed key goes through the hooks and notices; assigning the same
                // LectureID again does nothing.
                if (_LectureID != value)
                {
                    OnLectureIDChanging(value);
                    ReportPropertyChanging("LectureID");
                    _LectureID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LectureID");
                    OnLectureIDChanged();
                }
            }
        }
        private global::System.Guid _LectureID;
        partial void OnLectureIDChanging(global::System.Guid value);
        partial void OnLectureIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing false marks the string as non-nullable, so SetValidValue throws a
                // ConstraintException on null. The field then stays unchanged, but OnNameChanging
                // and ReportPropertyChanging have already run.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Read directly by the getter. It is null only before Name is first assigned, since the
        /// setter rejects null.
        /// </summary>
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // DateTime is a value type, so a CreateDate that is never assigned reads as
                // DateTime.MinValue rather than null. The model marks it non-nullable.
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                // CreatedBy is a plain Guid scalar. This setter does not touch CreatedByUser,
                // which resolves separately through the RelationshipManager.
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Guid _CreatedBy;
        partial void OnCreatedByChanging(global::System.Guid value);
        partial void OnCreatedByChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                // Null is a legal value here, because the field is Nullable of DateTime and the
                // model marks the column nullable.
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
                OnUpdateDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdateDate;
        partial void OnUpdateDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnUpdateDateChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                // The factory never sets UpdatedBy, so a new object has no value here until one is
                // assigned.
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedBy;
        partial void OnUpdatedByChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnUpdatedByChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean DelFlg
        {
            get
            {
                return _DelFlg;
            }
            set
            {
                // Like the other non-key scalars, DelFlg has no equality guard. Assigning its
                // current value still reports a change to the tracker.
                OnDelFlgChanging(value);
                ReportPropertyChanging("DelFlg");
                _DelFlg = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelFlg");
                OnDelFlgChanged();
            }
        }
        private global::System.Boolean _DelFlg;
        partial void OnDelFlgChanging(global::System.Boolean value);
        partial void OnDelFlgChanged();

        #endregion
    

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LecturesTypes_aspnet_Users_Create", "User")]
        public ZendaLio.Web.Hopscotch.DataModels.User CreatedByUser
        {
            get
            {
                // Resolves through the association ending in _Create, while UpdatedByUser uses the
                // one ending in _Update. Both roles are named User, so the association string is
                // the only thing that tells the two links apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Create", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<ZendaLio.Web.Hopscotch.DataModels.User> CreatedByUserReference
        {
            get
            {
                // Returns the EntityReference for the _Create link, which exposes Load and
                // EntityKey without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Create", "User");
            }
            set
            {
                // Null is ignored, so this setter never detaches the linked User; assign null to
                // CreatedByUser to clear the link.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Create", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LecturesTypes_aspnet_Users_Update", "User")]
        public ZendaLio.Web.Hopscotch.DataModels.User UpdatedByUser
        {
            get
            {
                // Value is null while no User is attached or loaded through the _Update
                // association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Update", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<ZendaLio.Web.Hopscotch.DataModels.User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Update", "User");
            }
            set
            {
                // Same null rule as CreatedByUserReference: a null value leaves the existing
                // reference in place.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZendaLio.Web.Hopscotch.DataModels.User>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Update", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "hopscotch_LecturesTypesToTeachers", "Teachers")]
        public EntityCollection<ZendaLio.Web.Hopscotch.DataModels.Teachers> hopscotch_Teachers
        {
            get
            {
                // Returns the live EntityCollection for the Teachers side of this association.
                // Adding or removing Teachers on it changes the relationship tracked for this
                // object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.hopscotch_LecturesTypesToTeachers", "Teachers");
            }
            set
            {
                // A null collection is ignored. A non-null one is handed to
                // InitializeRelatedCollection to become this object's Teachers collection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ZendaLio.Web.Hopscotch.DataModels.Teachers>("Hopscotch_Model.hopscotch_LecturesTypesToTeachers", "Teachers", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #endregion

}

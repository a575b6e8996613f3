using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="Comment")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Comment : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Создает новый объект Comment.
        /// </summary>
        /// <param name="commentID">Исходное значение свойства CommentID.</param>
        /// <param name="commentedItemID">Исходное значение свойства CommentedItemID.</param>
        /// <param name="text">Исходное значение свойства Text.</param>
        /// <param name="createDate">Исходное значение свойства CreateDate.</param>
        /// <param name="createdBy">Исходное значение свойства CreatedBy.</param>
        /// <param name="delFlg">Исходное значение свойства DelFlg.</param>
        public static Comment CreateComment(global::System.Guid commentID, global::System.Guid commentedItemID, global::System.String text, global::System.DateTime createDate, global::System.Guid createdBy, global::System.Boolean delFlg)
        {
            Comment comment = new Comment();
            comment.CommentID = commentID;
            comment.CommentedItemID = commentedItemID;
            comment.Text = text;
            comment.CreateDate = createDate;
            comment.CreatedBy = createdBy;
            comment.DelFlg = delFlg;
            return comment;
        }

        #endregion

        #region Simple Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CommentID
        {
            get
            {
                return _CommentID;
            }
            set
            {
                if (_CommentID != value)
                {
                    ReportPropertyChanging("CommentID");
                    _CommentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CommentID");
                }
            }
        }
        private global::System.Guid _CommentID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CommentedItemID
        {
            get
            {
                return _CommentedItemID;
            }
            set
            {
                ReportPropertyChanging("CommentedItemID");
                _CommentedItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CommentedItemID");
            }
        }
        private global::System.Guid _CommentedItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                ReportPropertyChanging("Text");
                _Text = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Text");
            }
        }
        private global::System.String _Text;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        private global::System.Guid _CreatedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> UpdateDate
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
        private global::System.Nullable<global::System.DateTime> _UpdateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> UpdatedBy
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
        private global::System.Nullable<global::System.Guid> _UpdatedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        private global::System.Boolean _DelFlg;

        #endregion
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Comments_aspnet_Users_Create", "User")]
        public User CreatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Create", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Create", "User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Create", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Create", "User", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Comments_aspnet_Users_Update", "User")]
        public User UpdatedByUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Update", "User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Update", "User").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Update", "User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Update", "User", value);
                }
            }
        }

        #endregion
    }
}

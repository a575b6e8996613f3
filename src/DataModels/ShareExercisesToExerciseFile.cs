/*
 * Represents one link between a ShareExercises row and an uploaded file as an Entity Framework
 * EntityObject, with a required note and an exercise Guid. Each scalar setter brackets its
 * assignment with ReportPropertyChanging and ReportPropertyChanged so the change tracker sees it.
 * The navigation properties look up their related entities through the RelationshipManager by
 * association and role name. The ShareExercises reference is the other end of
 * ShareExercises.ShareExercisesToExerciseFile, so a link changed on one side appears on the other.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// IsReference lets the data contract serializer handle the cycle between this link and its
    /// parent ShareExercises.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ShareExercisesToExerciseFile")]
    public class ShareExercisesToExerciseFile : EntityObject
    {
        /// <summary>
        /// Requires all five non-nullable scalars, including ExerciseID. A null note throws in the
        /// Note setter. No related ShareExercises or UploadFile object is set, so only the Guids
        /// tie the new row to them.
        /// </summary>
        public static ShareExercisesToExerciseFile CreateShareExercisesToExerciseFile(global::System.Guid id, global::System.Guid fileID, global::System.Guid shareExerciseID, global::System.String note, global::System.Guid exerciseID)
        {
            ShareExercisesToExerciseFile shareExercisesToExerciseFile = new ShareExercisesToExerciseFile();
            shareExercisesToExerciseFile.ID = id;
            shareExercisesToExerciseFile.FileID = fileID;
            shareExercisesToExerciseFile.ShareExerciseID = shareExerciseID;
            shareExercisesToExerciseFile.Note = note;
            shareExercisesToExerciseFile.ExerciseID = exerciseID;
            return shareExercisesToExerciseFile;
        }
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
                // Re-assigning the current key reports nothing, which avoids the change report
                // Entity Framework rejects for a tracked entity's key.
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
        /// FileID is a plain Guid. The UploadFile is read through UploadFiles, and this class does
        /// not copy a value from one member into the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid FileID
        {
            get
            {
                return _FileID;
            }
            set
            {
                ReportPropertyChanging("FileID");
                _FileID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileID");
            }
        }
        private global::System.Guid _FileID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ShareExerciseID
        {
            get
            {
                return _ShareExerciseID;
            }
            set
            {
                ReportPropertyChanging("ShareExerciseID");
                _ShareExerciseID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShareExerciseID");
            }
        }
        private global::System.Guid _ShareExerciseID;
    
        /// <summary>
        /// Note is non-nullable: SetValidValue with false throws on null, while an empty string is
        /// accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// ExerciseID has no navigation property in this class, so code that needs the Exercise
        /// must look it up by this Guid.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ExerciseID
        {
            get
            {
                return _ExerciseID;
            }
            set
            {
                ReportPropertyChanging("ExerciseID");
                _ExerciseID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExerciseID");
            }
        }
        private global::System.Guid _ExerciseID;

        #region Navigation Properties
    
        /// <summary>
        /// The reference end of the file-link association. Setting it also moves this link into the
        /// other entity's ShareExercisesToExerciseFile collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercises")]
        public ShareExercises ShareExercises
        {
            get
            {
                // Returns null when the reference currently holds no ShareExercises.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercises").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercises").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShareExercises> ShareExercisesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExerciseFile_ShareExercise", "hopscotch_ShareExercises", value);
                }
            }
        }
    
        /// <summary>
        /// Bound to the association the model names
        /// FK_hopscotch_ShareExercisesToExercise_UploadFiles. The relationship manager looks up
        /// that string, not the class name, so it must be kept exactly as the model declares it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExercise_UploadFiles", "UploadFile")]
        public UploadFile UploadFiles
        {
            get
            {
                // Returns null when the reference holds no UploadFile; assigning through the
                // setter below replaces or clears the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UploadFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_UploadFiles", "UploadFile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UploadFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_UploadFiles", "UploadFile").Value = value;
            }
        }
        /// <summary>
        /// Exposes the UploadFile reference so callers can Load it or inspect it directly.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UploadFile> UploadFilesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UploadFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_UploadFiles", "UploadFile");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is never replaced with
                // nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UploadFile>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_UploadFiles", "UploadFile", value);
                }
            }
        }

        #endregion
    }
}

/*
 * Represents one link between a ShareExercises row and an Exercise row as an Entity Framework
 * EntityObject, carrying its own note and done flag. Scalar setters route through
 * ReportPropertyChanging and ReportPropertyChanged so the ObjectContext tracks edits. The two
 * navigation properties resolve the linked entities through the RelationshipManager by association
 * and role name. The ShareExercises property is the reference end of the association whose
 * collection end is ShareExercises.ShareExercisesToExercise, so a link added from either side
 * appears on the other.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// IsReference lets the link and its parent ShareExercises serialize without recursing, since
    /// each refers to the other.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ShareExercisesToExercise")]
    public class ShareExercisesToExercise : EntityObject
    {
        /// <summary>
        /// Sets every non-nullable scalar, and Note must be non-null or its setter throws. The
        /// Exercises and ShareExercises navigation properties start empty, so ExercisesID and
        /// ShareExerciseID are the only link to those rows until the related entities are loaded or
        /// assigned.
        /// </summary>
        public static ShareExercisesToExercise CreateShareExercisesToExercise(global::System.Guid id, global::System.Guid exercisesID, global::System.Guid shareExerciseID, global::System.String note, global::System.Boolean isDone)
        {
            ShareExercisesToExercise shareExercisesToExercise = new ShareExercisesToExercise();
            shareExercisesToExercise.ID = id;
            shareExercisesToExercise.ExercisesID = exercisesID;
            shareExercisesToExercise.ShareExerciseID = shareExerciseID;
            shareExercisesToExercise.Note = note;
            shareExercisesToExercise.IsDone = isDone;
            return shareExercisesToExercise;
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
                // Assigning the current key skips change reporting. Entity Framework would refuse
                // a change reported for the key of a tracked entity.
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
        /// ExercisesID is a bare Guid. The Exercise object itself is reached through the Exercises
        /// navigation property further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ExercisesID
        {
            get
            {
                return _ExercisesID;
            }
            set
            {
                ReportPropertyChanging("ExercisesID");
                _ExercisesID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExercisesID");
            }
        }
        private global::System.Guid _ExercisesID;
    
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
        /// Note is required: SetValidValue with false throws on null, so a caller with no note must
        /// pass an empty string.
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
        /// IsDone is stored on each link row, not on the Exercise itself.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDone
        {
            get
            {
                return _IsDone;
            }
            set
            {
                ReportPropertyChanging("IsDone");
                _IsDone = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDone");
            }
        }
        private global::System.Boolean _IsDone;

        #region Navigation Properties
    
        /// <summary>
        /// Read and replaced through the Exercises association. The getter returns null when the
        /// reference holds no Exercise.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExercise_Exercises", "Exercise")]
        public Exercise Exercises
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_Exercises", "Exercise").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_Exercises", "Exercise").Value = value;
            }
        }
        /// <summary>
        /// The reference object for loading or inspecting the Exercise end; a null assignment is
        /// ignored below.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Exercise> ExercisesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_Exercises", "Exercise");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_Exercises", "Exercise", value);
                }
            }
        }
    
        /// <summary>
        /// Uses the same association name as ShareExercises.ShareExercisesToExercise, seen from
        /// this side's role. Setting this property therefore also changes which collection the link
        /// appears in.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercises")]
        public ShareExercises ShareExercises
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercises").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercises").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShareExercises> ShareExercisesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercises");
            }
            set
            {
                // A null value never reaches InitializeRelatedReference, so the existing reference
                // stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercisesToExercise_ShareExercise", "hopscotch_ShareExercises", value);
                }
            }
        }

        #endregion
    }
}

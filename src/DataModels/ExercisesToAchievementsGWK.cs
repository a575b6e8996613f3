/*
 * Entity object holding its own ID, two further Guids (ExercisesID and GwkID) and an optional
 * Percent, with navigation to one Exercise and one AchievementGWK, tracked by an Entity Framework
 * ObjectContext such as Hopscotch_Entities. The static factory pushes the key and both Guids
 * through their property setters, so hooks and change reports fire just as for later assignments.
 * Every scalar setter follows the same order: changing hook, ReportPropertyChanging, field write,
 * ReportPropertyChanged, changed hook. Each entity navigation property and its Reference
 * counterpart share one relationship end, looked up in the RelationshipManager by relationship and
 * role name.
 */
namespace ZendaLio.Web.Hopscotch.DataModels
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="ExercisesToAchievementsGWK")]
    public partial class ExercisesToAchievementsGWK : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ExercisesToAchievementsGWK object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="exercisesID">Initial value of the ExercisesID property.</param>
        /// <param name="gwkID">Initial value of the GwkID property.</param>
        public static ExercisesToAchievementsGWK CreateExercisesToAchievementsGWK(global::System.Guid id, global::System.Guid exercisesID, global::System.Guid gwkID)
        {
            // The factory sets properties in the order ID, ExercisesID, GwkID. Percent is left
            // null and neither navigation end is attached, so any implemented changing hook sees
            // each value as it arrives.
            ExercisesToAchievementsGWK exercisesToAchievementsGWK = new ExercisesToAchievementsGWK();
            exercisesToAchievementsGWK.ID = id;
            exercisesToAchievementsGWK.ExercisesID = exercisesID;
            exercisesToAchievementsGWK.GwkID = gwkID;
            return exercisesToAchievementsGWK;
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
                // The key is the only property guarded by an inequality test; assigning the ID it
                // already holds returns without hooks or reports.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Unlike ID, this setter has no equality guard, so writing the same Guid again
                // still raises both hooks and reports ExercisesID as changed.
                OnExercisesIDChanging(value);
                ReportPropertyChanging("ExercisesID");
                _ExercisesID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExercisesID");
                OnExercisesIDChanged();
            }
        }
        private global::System.Guid _ExercisesID;
        /// <summary>
        /// These are partial hooks. Without an implementation elsewhere in the partial class their
        /// calls compile away; with one, the changing hook runs before the field is written and the
        /// changed hook after.
        /// </summary>
        partial void OnExercisesIDChanging(global::System.Guid value);
        partial void OnExercisesIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid GwkID
        {
            get
            {
                return _GwkID;
            }
            set
            {
                // If an implemented OnGwkIDChanging throws, the steps after it never run, so the
                // field keeps its old value and no change is reported.
                OnGwkIDChanging(value);
                ReportPropertyChanging("GwkID");
                _GwkID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GwkID");
                OnGwkIDChanged();
            }
        }
        private global::System.Guid _GwkID;
        partial void OnGwkIDChanging(global::System.Guid value);
        partial void OnGwkIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Percent
        {
            get
            {
                return _Percent;
            }
            set
            {
                OnPercentChanging(value);
                ReportPropertyChanging("Percent");
                // Percent has no bounds check. Values such as 150 or -5 are stored exactly as
                // given, and null clears the field.
                _Percent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Percent");
                OnPercentChanged();
            }
        }
        private Nullable<global::System.Int32> _Percent;
        partial void OnPercentChanging(Nullable<global::System.Int32> value);
        partial void OnPercentChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "AchievementGWK")]
        public AchievementGWK AchievementsGWK
        {
            get
            {
                // The lookup uses the role name AchievementGWK, not the property name
                // AchievementsGWK; these strings must match the model's association. Reading Value
                // may lazy-load the linked row, since Hopscotch_Entities enables lazy loading.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AchievementGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "AchievementGWK").Value;
            }
            // Assigning through Value replaces the related AchievementGWK on the shared end, so
            // AchievementsGWKReference reflects it immediately.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AchievementGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "AchievementGWK").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AchievementGWK> AchievementsGWKReference
        {
            get
            {
                // Returns the EntityReference itself for explicit loading or inspection. It is the
                // same end that AchievementsGWK reads and writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AchievementGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "AchievementGWK");
            }
            set
            {
                // A null assignment is ignored. A non-null reference initializes the relationship
                // end, as occurs when a data contract serializer restores this DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AchievementGWK>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Gwk", "AchievementGWK", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "Exercise")]
        public Exercise Exercises
        {
            get
            {
                // This follows the same pattern for the Exercise end: the role name is Exercise
                // while the property is Exercises. Reading Value may lazy-load the row.
                // XmlSerializer skips this property because of XmlIgnore, while
                // DataContractSerializer includes it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "Exercise").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "Exercise").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Exercise> ExercisesReference
        {
            get
            {
                // Returns the EntityReference for the Exercise end, which shares its state with
                // the Exercises property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "Exercise");
            }
            set
            {
                // As with AchievementsGWKReference, a null assignment leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Exercise>("Hopscotch_Model.FK_hopscotch_ExercisesToAchievementsGWK_Exercises", "Exercise", value);
                }
            }
        }

        #endregion

    }
}

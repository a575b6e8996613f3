/*
 * Entity Framework entity that ties one Exercise to one ScheduleDaysHour, identified by the pair
 * of their Guids, with a required IsDone flag and an optional CreateDate. Every scalar setter runs
 * the same sequence: a partial Changing hook, ReportPropertyChanging to the change tracker,
 * StructuralObject.SetValidValue, ReportPropertyChanged and then a partial Changed hook. The
 * navigation properties reach the related objects through the RelationshipManager, looked up by
 * relationship and role name strings. DataContract with IsReference keeps shared and circular
 * references intact when a graph containing this object is serialized. XmlIgnore and SoapIgnore
 * keep the navigation properties out of XML and SOAP output.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
	#region Entities

	#region HoursToExercises
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="HoursToExercises")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class HoursToExercises : EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new HoursToExercises object.
		/// </summary>
		/// <param name="exercisesID">Initial value of the ExercisesID property.</param>
		/// <param name="scheduleDaysHourID">Initial value of the ScheduleDaysHourID property.</param>
		/// <param name="isDone">Initial value of the IsDone property.</param>
		public static HoursToExercises CreateHoursToExercises(global::System.Guid exercisesID, global::System.Guid scheduleDaysHourID, global::System.Boolean isDone)
		{
			// Assigning through the properties rather than the fields sends each initial value
			// through its setter's hooks and notices. CreateDate is not a parameter, so a new
			// object starts with it null.
			HoursToExercises hoursToExercises = new HoursToExercises();
			hoursToExercises.ExercisesID = exercisesID;
			hoursToExercises.ScheduleDaysHourID = scheduleDaysHourID;
			hoursToExercises.IsDone = isDone;
			return hoursToExercises;
		}
		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
		public global::System.Guid ExercisesID
		{
			get
			{
				return _ExercisesID;
			}
			set
			{
				// Key setters act only on a different value, so assigning the current key again
				// raises no hooks or notices. ExercisesID and ScheduleDaysHourID together form the
				// composite key.
				if (_ExercisesID != value)
				{
					OnExercisesIDChanging(value);
					// The changing notice has to come before the field write and the changed
					// notice after it. The tracker captures the original value at the first call
					// and reads the new one at the second.
					ReportPropertyChanging("ExercisesID");
					_ExercisesID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ExercisesID");
					OnExercisesIDChanged();
				}
			}
		}
		private global::System.Guid _ExercisesID;
		/// <summary>
		/// If no other part of the partial class implements these hooks, C# drops the calls to
		/// them, and only the tracker notices remain in the setter.
		/// </summary>
		partial void OnExercisesIDChanging(global::System.Guid value);
		partial void OnExercisesIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
		public global::System.Guid ScheduleDaysHourID
		{
			get
			{
				return _ScheduleDaysHourID;
			}
			set
			{
				// Same guard as ExercisesID. Changing either half of the composite key identifies
				// a different row.
				if (_ScheduleDaysHourID != value)
				{
					OnScheduleDaysHourIDChanging(value);
					ReportPropertyChanging("ScheduleDaysHourID");
					_ScheduleDaysHourID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ScheduleDaysHourID");
					OnScheduleDaysHourIDChanged();
				}
			}
		}
		private global::System.Guid _ScheduleDaysHourID;
		partial void OnScheduleDaysHourIDChanging(global::System.Guid value);
		partial void OnScheduleDaysHourIDChanged();

        /// <summary>
        /// CreateDate is nullable in the model and, like IsDone, has no equality guard. Assigning
        /// the value it already holds still sends both change notices.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CreateDate;
        partial void OnCreateDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCreateDateChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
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
				OnIsDoneChanging(value);
				ReportPropertyChanging("IsDone");
				_IsDone = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsDone");
				OnIsDoneChanged();
			}
		}
		private global::System.Boolean _IsDone;
		partial void OnIsDoneChanging(global::System.Boolean value);
		partial void OnIsDoneChanged();

        #endregion
    

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "Exercise")]
        public ZendaLio.Web.Hopscotch.DataModels.Exercise Exercises
        {
            // Value is null while no Exercise is attached or loaded for this link. Setting it
            // rewires the same EntityReference that ExercisesReference returns.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Exercise>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "Exercise").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Exercise>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "Exercise").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<ZendaLio.Web.Hopscotch.DataModels.Exercise> ExercisesReference
        {
            get
            {
                // Hands back the EntityReference itself. Its Load method and EntityKey give access
                // to the related Exercise without going through the Value property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Exercise>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "Exercise");
            }
            set
            {
                // A null assignment is silently ignored, so this setter cannot clear the link;
                // assign null to Exercises instead.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZendaLio.Web.Hopscotch.DataModels.Exercise>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Exercise", "Exercise", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "ScheduleDaysHour")]
        public ZendaLio.Web.Hopscotch.DataModels.ScheduleDaysHour Schedule_Days_Hours
        {
            get
            {
                // The relationship and role strings must match the Hopscotch_Model association
                // exactly. A mismatch makes the RelationshipManager throw when this property is
                // read.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "ScheduleDaysHour").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "ScheduleDaysHour").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<ZendaLio.Web.Hopscotch.DataModels.ScheduleDaysHour> Schedule_Days_HoursReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ZendaLio.Web.Hopscotch.DataModels.ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "ScheduleDaysHour");
            }
            set
            {
                // As with ExercisesReference, null is ignored here; clearing the link goes through
                // Schedule_Days_Hours.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ZendaLio.Web.Hopscotch.DataModels.ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Day_HoursToExercises_Hour", "ScheduleDaysHour", value);
                }
            }
        }

        #endregion
    }

	#endregion

	#endregion
	
}

using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Hopscotch_Model", Name = "ControlLevel")]
    [DataContract(IsReference = true)]
    public partial class ControlLevel : EntityObject
    {
        private const string CreatedByRelationship = "Hopscotch_Model.FK_hopscotch_ControlLevel_aspnet_Users_Create";
        private const string UpdatedByRelationship = "Hopscotch_Model.FK_hopscotch_ControlLevel_aspnet_Users_Update";
        private const string ExercisesRelationship = "Hopscotch_Model.FK_hopscotch_Exercises_ControlLevel";

        private Guid _ControlLevelID;
        private string _Name;
        private DateTime _CreateDate;
        private Guid _CreatedBy;
        private DateTime? _UpdateDate;
        private Guid? _UpdatedBy;
        private bool _DelFlg;
        private string _Description;

        public static ControlLevel CreateControlLevel( Guid controlLevelID, string name, DateTime createDate, Guid createdBy, bool delFlg )
        {
            return new ControlLevel
            {
                ControlLevelID = controlLevelID,
                Name = name,
                CreateDate = createDate,
                CreatedBy = createdBy,
                DelFlg = delFlg
            };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid ControlLevelID
        {
            get { return _ControlLevelID; }
            set
            {
                if ( _ControlLevelID != value )
                {
                    ReportPropertyChanging( "ControlLevelID" );
                    _ControlLevelID = StructuralObject.SetValidValue( value );
                    ReportPropertyChanged( "ControlLevelID" );
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging( "Name" );
                _Name = StructuralObject.SetValidValue( value, false );
                ReportPropertyChanged( "Name" );
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging( "CreateDate" );
                _CreateDate = StructuralObject.SetValidValue( value );
                ReportPropertyChanged( "CreateDate" );
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                ReportPropertyChanging( "CreatedBy" );
                _CreatedBy = StructuralObject.SetValidValue( value );
                ReportPropertyChanged( "CreatedBy" );
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? UpdateDate
        {
            get { return _UpdateDate; }
            set
            {
                ReportPropertyChanging( "UpdateDate" );
                _UpdateDate = StructuralObject.SetValidValue( value );
                ReportPropertyChanged( "UpdateDate" );
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? UpdatedBy
        {
            get { return _UpdatedBy; }
            set
            {
                ReportPropertyChanging( "UpdatedBy" );
                _UpdatedBy = StructuralObject.SetValidValue( value );
                ReportPropertyChanged( "UpdatedBy" );
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool DelFlg
        {
            get { return _DelFlg; }
            set
            {
                ReportPropertyChanging( "DelFlg" );
                _DelFlg = StructuralObject.SetValidValue( value );
                ReportPropertyChanged( "DelFlg" );
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging( "Description" );
                _Description = StructuralObject.SetValidValue( value, true );
                ReportPropertyChanged( "Description" );
            }
        }

        [EdmRelationshipNavigationProperty("Hopscotch_Model", "FK_hopscotch_ControlLevel_aspnet_Users_Create", "User")]
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        public User CreatedByUser
        {
            get { return CreatedByUserReference.Value; }
            set { CreatedByUserReference.Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<User> CreatedByUserReference
        {
            get
            {
                return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedReference<User>( CreatedByRelationship, "User" );
            }
            set
            {
                if ( value != null )
                {
                    ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedReference<User>( CreatedByRelationship, "User", value );
                }
            }
        }

        [EdmRelationshipNavigationProperty("Hopscotch_Model", "FK_hopscotch_ControlLevel_aspnet_Users_Update", "User")]
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        public User UpdatedByUser
        {
            get { return UpdatedByUserReference.Value; }
            set { UpdatedByUserReference.Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<User> UpdatedByUserReference
        {
            get
            {
                return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedReference<User>( UpdatedByRelationship, "User" );
            }
            set
            {
                if ( value != null )
                {
                    ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedReference<User>( UpdatedByRelationship, "User", value );
                }
            }
        }

        [EdmRelationshipNavigationProperty("Hopscotch_Model", "FK_hopscotch_Exercises_ControlLevel", "Exercise")]
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        public EntityCollection<Exercise> Exercises
        {
            get
            {
                return ( (IEntityWithRelationships)this ).RelationshipManager.GetRelatedCollection<Exercise>( ExercisesRelationship, "Exercise" );
            }
            set
            {
                if ( value != null )
                {
                    ( (IEntityWithRelationships)this ).RelationshipManager.InitializeRelatedCollection<Exercise>( ExercisesRelationship, "Exercise", value );
                }
            }
        }
    }
}

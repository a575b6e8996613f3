/*
 * Maps the User entity of the Hopscotch_Model conceptual model onto an Entity Framework
 * EntityObject, so an ObjectContext can track, load and save it and serializers can carry it
 * across a boundary. Scalar values sit in private fields behind properties whose setters wrap each
 * write between ReportPropertyChanging and ReportPropertyChanged, which lets a tracking context
 * record the old value and mark the property modified. Related entities are not held in fields:
 * each navigation property asks the RelationshipManager for the collection or reference named by a
 * relationship string and a target role string. Most related types are reached twice, once through
 * a relationship whose name ends in _Create and once through one ending in _Update. CreateUser
 * fills every non-nullable scalar in one call and leaves only MobileAlias unset.
 */
using System.Data.Entity.Core.Objects.DataClasses;
using System.Xml.Serialization;

namespace ZendaLio.Web.Hopscotch.DataModels
{
    /// <summary>
    /// IsReference=true makes the data-contract serializer write each User once and point back to
    /// it by reference on later encounters. The two-way navigation properties below need this,
    /// because a related entity can lead back to the same User, and without reference tracking that
    /// cycle would be serialized without end. EdmEntityType binds the class to the User type in
    /// Hopscotch_Model, so NamespaceName and Name must match the model exactly or metadata mapping
    /// fails at runtime.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Hopscotch_Model", Name="User")]
    public class User : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new User object.
        /// </summary>
        /// <param name="applicationId">Initial value of the ApplicationId property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="userName">Initial value of the UserName property.</param>
        /// <param name="loweredUserName">Initial value of the LoweredUserName property.</param>
        /// <param name="isAnonymous">Initial value of the IsAnonymous property.</param>
        /// <param name="lastActivityDate">Initial value of the LastActivityDate property.</param>
        public static User CreateUser(global::System.Guid applicationId, global::System.Guid userId, global::System.String userName, global::System.String loweredUserName, global::System.Boolean isAnonymous, global::System.DateTime lastActivityDate)
        {
            // Builds a detached User. Nothing here attaches it to a context, so it is only
            // inserted if the caller adds it to an object set before SaveChanges. Each assignment
            // below goes through the public setter, so change notifications fire even though no
            // tracker is listening yet.
            User user = new User();
            user.ApplicationId = applicationId;
            user.UserId = userId;
            // userName and loweredUserName are declared non-nullable, so their setters reject
            // null. Passing null for either one throws here, inside CreateUser, instead of later
            // at save time.
            user.UserName = userName;
            // loweredUserName is stored exactly as passed. Nothing in this class derives it from
            // userName. For example, CreateUser(app, id, "Anna", "ANNA", false, now) keeps "ANNA"
            // as the lowered name.
            user.LoweredUserName = loweredUserName;
            user.IsAnonymous = isAnonymous;
            // A DateTime is a value type, so even default(DateTime) passes the non-null rule. It
            // is stored with whatever Kind it carries, and no conversion to UTC or local time
            // happens.
            user.LastActivityDate = lastActivityDate;
            // MobileAlias has no parameter, so a User built here keeps it null. Its
            // IsNullable=true mapping allows that.
            return user;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// ApplicationId is a required column but not part of the entity key. A tracked User may
        /// therefore change it, and the context sends that change as an ordinary update on save.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ApplicationId
        {
            get
            {
                return _ApplicationId;
            }
            set
            {
                // ReportPropertyChanging has to run before the field is written, so a tracked
                // entry can snapshot the original value first. If the two report calls were
                // swapped around the write, the new value would be captured as the original and
                // the change would be lost.
                ReportPropertyChanging("ApplicationId");
                // A Guid cannot be null, so this SetValidValue overload has nothing to reject and
                // returns the value it was given.
                _ApplicationId = StructuralObject.SetValidValue(value);
                // ReportPropertyChanged marks ApplicationId modified on a tracked entry and raises
                // PropertyChanged. This setter has no equality check, so assigning the value it
                // already holds still marks the property modified.
                ReportPropertyChanged("ApplicationId");
            }
        }
        /// <summary>
        /// Stays Guid.Empty until the setter or CreateUser assigns it.
        /// </summary>
        private global::System.Guid _ApplicationId;

        /// <summary>
        /// UserId is the only property of User marked EntityKeyProperty=true, so a context
        /// identifies each tracked User by this Guid. Two User objects with the same UserId cannot
        /// both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Only a different value reaches the change reports. Once a User is tracked,
                // reporting a change on a key property makes the change tracker throw. This guard
                // lets code assign the same key again, for example while copying fields, without
                // failing. A genuinely new key on a tracked User still throws at the report call.
                if (_UserId != value)
                {
                    ReportPropertyChanging("UserId");
                    // As with ApplicationId, the Guid overload passes the value straight through.
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }
        /// <summary>
        /// Backs the entity key. Its default is Guid.Empty until CreateUser or the setter assigns
        /// it.
        /// </summary>
        private global::System.Guid _UserId;
    
        /// <summary>
        /// UserName is required in the model (IsNullable=false), and that rule is enforced on every
        /// set, not only at save time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                // Passing false as the nullability flag makes SetValidValue throw on null. An
                // empty string is accepted because only null is checked. When it throws, the field
                // keeps its previous value, although ReportPropertyChanging has already run.
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
            }
        }
        private global::System.String _UserName;
    
        /// <summary>
        /// LoweredUserName is a separate required column with no link to UserName in code. For
        /// example, changing UserName from "Anna" to "Ben" leaves LoweredUserName at whatever it
        /// held before, such as "anna".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LoweredUserName
        {
            get
            {
                return _LoweredUserName;
            }
            set
            {
                ReportPropertyChanging("LoweredUserName");
                // Same null rule as UserName: false rejects null, and any non-null string,
                // including an empty one, is stored unchanged.
                _LoweredUserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LoweredUserName");
            }
        }
        private global::System.String _LoweredUserName;
    
        /// <summary>
        /// MobileAlias is the only string property here mapped with IsNullable=true, and the only
        /// scalar that CreateUser leaves unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String MobileAlias
        {
            get
            {
                return _MobileAlias;
            }
            set
            {
                ReportPropertyChanging("MobileAlias");
                // true as the nullability flag lets null through, so assigning null clears the
                // alias and marks it modified on a tracked entity.
                _MobileAlias = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MobileAlias");
            }
        }
        private global::System.String _MobileAlias;
    
        /// <summary>
        /// IsAnonymous is a required bool. On an object created without CreateUser it holds false
        /// until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsAnonymous
        {
            get
            {
                return _IsAnonymous;
            }
            set
            {
                ReportPropertyChanging("IsAnonymous");
                // A bool has nothing to validate. The setter still raises both change reports,
                // even when the value is unchanged.
                _IsAnonymous = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAnonymous");
            }
        }
        private global::System.Boolean _IsAnonymous;
    
        /// <summary>
        /// LastActivityDate is required. DateTime being a value type means no null can reach it, so
        /// the requirement always holds in memory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastActivityDate
        {
            get
            {
                return _LastActivityDate;
            }
            set
            {
                ReportPropertyChanging("LastActivityDate");
                // The value keeps its DateTime.Kind as given. Whatever time zone convention
                // applies is up to the code that sets it.
                _LastActivityDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastActivityDate");
            }
        }
        /// <summary>
        /// Holds default(DateTime) until assigned.
        /// </summary>
        private global::System.DateTime _LastActivityDate;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization.
        /// DataMember keeps it in data-contract serialization, where the class-level IsReference
        /// setting handles the cycles it creates. EdmRelationshipNavigationProperty names the
        /// relationship and the target role. Those two strings, and the ones repeated in the getter
        /// and setter, must match the model character for character, and a mismatch only shows up
        /// when the property is first used.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Classes_aspnet_Users_Create", "hopscotch_Classes")]
        public EntityCollection<SchoolClass> hopscotch_Classes
        {
            get
            {
                // EntityObject implements IEntityWithRelationships explicitly, so the cast is what
                // exposes RelationshipManager. GetRelatedCollection returns the collection the
                // manager keeps for this relationship and role, creating it on first request, so
                // repeated calls hand back the same instance.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SchoolClass>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Create", "hopscotch_Classes");
            }
            set
            {
                // Assigning null is ignored rather than clearing the relationship. A non-null
                // collection goes to InitializeRelatedCollection, which is how a deserialized
                // collection is attached to this User. To remove members, call Remove or Clear on
                // the collection the getter returns.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SchoolClass>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Create", "hopscotch_Classes", value);
                }
            }
        }
    
        /// <summary>
        /// A second link from User to SchoolClass, through the _Update relationship. It uses the
        /// same target role name, hopscotch_Classes, as hopscotch_Classes. Only the relationship
        /// string tells the two apart, and the trailing 1 on the property name is the only outward
        /// sign of which one this is.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Classes_aspnet_Users_Update", "hopscotch_Classes")]
        public EntityCollection<SchoolClass> hopscotch_Classes1
        {
            get
            {
                // Because the role string matches the _Create property's, a getter edited to point
                // at the wrong relationship name would still compile and run, silently reading the
                // other link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SchoolClass>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Update", "hopscotch_Classes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SchoolClass>("Hopscotch_Model.FK_hopscotch_Classes_aspnet_Users_Update", "hopscotch_Classes", value);
                }
            }
        }
    
        /// <summary>
        /// Here the role string is IntelligenceTypes, without the hopscotch_ prefix the property
        /// name carries. The strings follow the model, not the C# name, so renaming the property
        /// must leave them alone.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "IntelligenceTypes")]
        public EntityCollection<IntelligenceType> hopscotch_IntelligenceTypes
        {
            get
            {
                // The collection holds only IntelligenceType entities the context has materialized
                // or that were added in memory. Whether more are fetched on access depends on the
                // context's lazy-loading setting or on an explicit Load call.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IntelligenceType>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "IntelligenceTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IntelligenceType>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Create", "IntelligenceTypes", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_IntelligenceTypes for the _Update relationship. An
        /// IntelligenceType can appear in both collections of the same User, since they are
        /// separate relationships.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "IntelligenceTypes")]
        public EntityCollection<IntelligenceType> hopscotch_IntelligenceTypes1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IntelligenceType>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "IntelligenceTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IntelligenceType>("Hopscotch_Model.FK_hopscotch_IntelligenceTypes_aspnet_Users_Update", "IntelligenceTypes", value);
                }
            }
        }
    
        /// <summary>
        /// Adding a Method to this collection makes the relationship manager set the other end of
        /// FK_hopscotch_Methods_aspnet_Users_Create on that Method to this User, so both sides stay
        /// in step without a second assignment.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Methods_aspnet_Users_Create", "Methods")]
        public EntityCollection<Method> hopscotch_Methods
        {
            get
            {
                // The element type is Method while the role is the plural Methods. The role names
                // the end of the relationship, not the class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Method>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Create", "Methods");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Method>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Create", "Methods", value);
                }
            }
        }
    
        /// <summary>
        /// Removing a Method from this collection only detaches it from the _Update link. Its
        /// _Create link, reached through hopscotch_Methods, is untouched.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Methods_aspnet_Users_Update", "Methods")]
        public EntityCollection<Method> hopscotch_Methods1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Method>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Update", "Methods");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Method>("Hopscotch_Model.FK_hopscotch_Methods_aspnet_Users_Update", "Methods", value);
                }
            }
        }
    
        /// <summary>
        /// Count reflects only the Mode entities currently in memory. For example, if 3 of 10
        /// related rows have been loaded, Count is 3 until Load brings in the rest.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Modes_aspnet_Users_Create", "Modes")]
        public EntityCollection<Mode> hopscotch_Modes
        {
            get
            {
                // IsLoaded on the returned collection tells whether the full related set has been
                // fetched. A fresh, detached User reports false, even though its collection is
                // empty.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Mode>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Create", "Modes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Mode>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Create", "Modes", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Modes for the _Update relationship, with the same Modes role
        /// string.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Modes_aspnet_Users_Update", "Modes")]
        public EntityCollection<Mode> hopscotch_Modes1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Mode>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Update", "Modes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Mode>("Hopscotch_Model.FK_hopscotch_Modes_aspnet_Users_Update", "Modes", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to Path through the _Create relationship. The element type Path is resolved
        /// among the types this file sees; neither imported namespace supplies one.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Paths_aspnet_Users_Create", "Paths")]
        public EntityCollection<Path> hopscotch_Paths
        {
            get
            {
                // Same access pattern as the other collections: the manager is keyed by the full
                // relationship name, including the Hopscotch_Model. prefix that the attribute
                // passes separately as its first argument.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Path>("Hopscotch_Model.FK_hopscotch_Paths_aspnet_Users_Create", "Paths");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Path>("Hopscotch_Model.FK_hopscotch_Paths_aspnet_Users_Create", "Paths", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Paths for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Paths_aspnet_Users_Update", "Paths")]
        public EntityCollection<Path> hopscotch_Paths1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Path>("Hopscotch_Model.FK_hopscotch_Paths_aspnet_Users_Update", "Paths");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Path>("Hopscotch_Model.FK_hopscotch_Paths_aspnet_Users_Update", "Paths", value);
                }
            }
        }
    
        /// <summary>
        /// The property name and role are singular (Scope), but this is still a collection that can
        /// hold many Scope entities for one User.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Scope_aspnet_Users_Create", "Scope")]
        public EntityCollection<Scope> hopscotch_Scope
        {
            get
            {
                // The role string Scope and the type name Scope coincide, so a search for either
                // finds this getter.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Scope>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Create", "Scope");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Scope>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Create", "Scope", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Scope for the _Update relationship, kept apart by the
        /// relationship name alone.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Scope_aspnet_Users_Update", "Scope")]
        public EntityCollection<Scope> hopscotch_Scope1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Scope>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Update", "Scope");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Scope>("Hopscotch_Model.FK_hopscotch_Scope_aspnet_Users_Update", "Scope", value);
                }
            }
        }
    
        /// <summary>
        /// For Exercises the role string hopscotch_Exercises is the same as the property name,
        /// unlike the IntelligenceTypes, Methods, Modes, Paths and Scope properties above.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_aspnet_Users_Create", "hopscotch_Exercises")]
        public EntityCollection<Exercise> hopscotch_Exercises
        {
            get
            {
                // Adding an Exercise here sets its _Create end to this User. Adding it to
                // hopscotch_Exercises1 as well links it through the separate _Update relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Create", "hopscotch_Exercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Create", "hopscotch_Exercises", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Exercises for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Exercises_aspnet_Users_Update", "hopscotch_Exercises")]
        public EntityCollection<Exercise> hopscotch_Exercises1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Exercise>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Update", "hopscotch_Exercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Exercise>("Hopscotch_Model.FK_hopscotch_Exercises_aspnet_Users_Update", "hopscotch_Exercises", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to AchievementGWK through the _Create relationship. The property name, role
        /// string and relationship stem all use the same AchievementsGWK spelling.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "hopscotch_AchievementsGWK")]
        public EntityCollection<AchievementGWK> hopscotch_AchievementsGWK
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementGWK>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "hopscotch_AchievementsGWK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementGWK>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Create", "hopscotch_AchievementsGWK", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_AchievementsGWK for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "hopscotch_AchievementsGWK")]
        public EntityCollection<AchievementGWK> hopscotch_AchievementsGWK1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementGWK>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "hopscotch_AchievementsGWK");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementGWK>("Hopscotch_Model.FK_hopscotch_AchievementsGWK_aspnet_Users_Update", "hopscotch_AchievementsGWK", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to UploadFile through the _Create relationship. With XmlIgnore, XmlSerializer
        /// output for a User carries no upload files. Only data-contract serialization includes
        /// them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_UploadFiles_aspnet_Users_Create", "hopscotch_UploadFiles")]
        public EntityCollection<UploadFile> hopscotch_UploadFiles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UploadFile>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Create", "hopscotch_UploadFiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UploadFile>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Create", "hopscotch_UploadFiles", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_UploadFiles for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_UploadFiles_aspnet_Users_Update", "hopscotch_UploadFiles")]
        public EntityCollection<UploadFile> hopscotch_UploadFiles1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UploadFile>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Update", "hopscotch_UploadFiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UploadFile>("Hopscotch_Model.FK_hopscotch_UploadFiles_aspnet_Users_Update", "hopscotch_UploadFiles", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to Tag through the _Create relationship, role hopscotch_Tags.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Tags_aspnet_Users_Create", "hopscotch_Tags")]
        public EntityCollection<Tag> hopscotch_Tags
        {
            get
            {
                // The returned EntityCollection enumerates Tag entities. Enumerating it while
                // adding or removing Tags in the same loop changes the collection under the
                // enumerator.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tag>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Create", "hopscotch_Tags");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tag>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Create", "hopscotch_Tags", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Tags for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Tags_aspnet_Users_Update", "hopscotch_Tags")]
        public EntityCollection<Tag> hopscotch_Tags1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tag>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Update", "hopscotch_Tags");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tag>("Hopscotch_Model.FK_hopscotch_Tags_aspnet_Users_Update", "hopscotch_Tags", value);
                }
            }
        }
    
        /// <summary>
        /// The name is singular but the property is a collection of ControlLevel entities linked
        /// through the _Create relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ControlLevel_aspnet_Users_Create", "hopscotch_ControlLevel")]
        public EntityCollection<ControlLevel> hopscotch_ControlLevel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ControlLevel>("Hopscotch_Model.FK_hopscotch_ControlLevel_aspnet_Users_Create", "hopscotch_ControlLevel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ControlLevel>("Hopscotch_Model.FK_hopscotch_ControlLevel_aspnet_Users_Create", "hopscotch_ControlLevel", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_ControlLevel for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ControlLevel_aspnet_Users_Update", "hopscotch_ControlLevel")]
        public EntityCollection<ControlLevel> hopscotch_ControlLevel1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ControlLevel>("Hopscotch_Model.FK_hopscotch_ControlLevel_aspnet_Users_Update", "hopscotch_ControlLevel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ControlLevel>("Hopscotch_Model.FK_hopscotch_ControlLevel_aspnet_Users_Update", "hopscotch_ControlLevel", value);
                }
            }
        }
    
        /// <summary>
        /// The relationship string is spelled FK_hopscotch_AchivementType_aspnet_Users_Create,
        /// which differs from the property name and the role string hopscotch_AchievementsTypes. It
        /// must stay exactly as the model declares it for the lookup to resolve.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchivementType_aspnet_Users_Create", "hopscotch_AchievementsTypes")]
        public EntityCollection<AchievementsType> hopscotch_AchievementsTypes
        {
            get
            {
                // The getter repeats that exact relationship spelling. Any edit has to change the
                // attribute, the getter and the setter together.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Create", "hopscotch_AchievementsTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Create", "hopscotch_AchievementsTypes", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_AchievementsTypes for the _Update relationship, using the same
        /// model spelling of the relationship name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_AchivementType_aspnet_Users_Update", "hopscotch_AchievementsTypes")]
        public EntityCollection<AchievementsType> hopscotch_AchievementsTypes1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Update", "hopscotch_AchievementsTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AchievementsType>("Hopscotch_Model.FK_hopscotch_AchivementType_aspnet_Users_Update", "hopscotch_AchievementsTypes", value);
                }
            }
        }
    
        /// <summary>
        /// StudentClass is a different entity type from SchoolClass, which hopscotch_Classes
        /// returns. The two collections hold unrelated sets.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentClasses_aspnet_Users_Create", "hopscotch_StudentClasses")]
        public EntityCollection<StudentClass> hopscotch_StudentClasses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StudentClass>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Create", "hopscotch_StudentClasses");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StudentClass>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Create", "hopscotch_StudentClasses", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_StudentClasses for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentClasses_aspnet_Users_Update", "hopscotch_StudentClasses")]
        public EntityCollection<StudentClass> hopscotch_StudentClasses1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StudentClass>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Update", "hopscotch_StudentClasses");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StudentClass>("Hopscotch_Model.FK_hopscotch_StudentClasses_aspnet_Users_Update", "hopscotch_StudentClasses", value);
                }
            }
        }
    
        /// <summary>
        /// Unlike the collections, this end relates at most one Teachers entity to the User. The
        /// property name matches the role, while the collections of Teachers are
        /// hopscotch_Teachers1, hopscotch_Teachers2 and hopscotch_Teachers3.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherID_aspnet_Users", "hopscotch_Teachers")]
        public Teachers hopscotch_Teachers
        {
            get
            {
                // Returns the Value of the EntityReference. That is null when no Teachers entity
                // is related or when the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "hopscotch_Teachers").Value;
            }
            // Assigning Value links the given Teachers entity, and assigning null unlinks it.
            // Unlike the collection setters, null is acted on here, not ignored.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "hopscotch_Teachers").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can call Load, check IsLoaded or read the
        /// EntityKey without fetching the Teachers entity. Browsable(false) hides it from designer
        /// property grids. It carries DataMember but no XmlIgnore, so XmlSerializer sees this
        /// property while hopscotch_Teachers is excluded.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public EntityReference<Teachers> hopscotch_TeachersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "hopscotch_Teachers");
            }
            set
            {
                // Null is ignored. A non-null reference is attached through
                // InitializeRelatedReference, which is how a deserialized reference is reconnected
                // to this User.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users", "hopscotch_Teachers", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of Teachers entities through the _Create relationship. Its role string
        /// hopscotch_Teachers matches the single reference above, so only the relationship name
        /// distinguishes them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Teachers_aspnet_Users_Create", "hopscotch_Teachers")]
        public EntityCollection<Teachers> hopscotch_Teachers1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Teachers>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Create", "hopscotch_Teachers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Teachers>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Create", "hopscotch_Teachers", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of Teachers entities through the _Update relationship. The 2 suffix follows
        /// hopscotch_Teachers1, since the unsuffixed name is taken by the single reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Teachers_aspnet_Users_Update", "hopscotch_Teachers")]
        public EntityCollection<Teachers> hopscotch_Teachers2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Teachers>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Update", "hopscotch_Teachers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Teachers>("Hopscotch_Model.FK_hopscotch_Teachers_aspnet_Users_Update", "hopscotch_Teachers", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued link to a Student through FK_hopscotch_StudentID_aspnet_Users, role
        /// hopscotch_Students. The property name drops the hopscotch_ prefix that the Teachers
        /// reference keeps.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentID_aspnet_Users", "hopscotch_Students")]
        public Student Student
        {
            get
            {
                // Null when no Student is related or the reference has not been loaded, so callers
                // check for null before using it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "hopscotch_Students").Value;
            }
            // Setting null clears the link. Setting a Student that belongs to a different context
            // than this User makes the relationship manager throw.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "hopscotch_Students").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference for Student so it can be loaded or inspected without
        /// touching Value. Like hopscotch_TeachersReference, it is hidden from designers and not
        /// marked XmlIgnore.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public EntityReference<Student> StudentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "hopscotch_Students");
            }
            set
            {
                // As with the Teachers reference, null is skipped and a non-null EntityReference
                // is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Student>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users", "hopscotch_Students", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of Student entities through the _Create relationship, sharing the role string
        /// hopscotch_Students with the Student reference above.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Students_aspnet_Users_Create", "hopscotch_Students")]
        public EntityCollection<Student> hopscotch_Students1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Student>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Create", "hopscotch_Students");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Student>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Create", "hopscotch_Students", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of Student entities through the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Students_aspnet_Users_Update", "hopscotch_Students")]
        public EntityCollection<Student> hopscotch_Students2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Student>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Update", "hopscotch_Students");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Student>("Hopscotch_Model.FK_hopscotch_Students_aspnet_Users_Update", "hopscotch_Students", value);
                }
            }
        }
    
        /// <summary>
        /// Uses FK_hopscotch_StudentID_aspnet_Users1, a different relationship from the one behind
        /// Student because of the trailing 1, with role Student. It is a collection, so one User
        /// can be related to many Student entities through it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_StudentID_aspnet_Users1", "Student")]
        public EntityCollection<Student> hopscotch_Students3
        {
            get
            {
                // The role string here is Student, singular, while the other Student links use
                // hopscotch_Students. Each lookup must keep its own role string.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Student>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users1", "Student");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Student>("Hopscotch_Model.FK_hopscotch_StudentID_aspnet_Users1", "Student", value);
                }
            }
        }
    
        /// <summary>
        /// Uses FK_hopscotch_TeacherID_aspnet_Users1 with role Teachers. It is separate from the
        /// single hopscotch_Teachers reference, which uses the relationship without the trailing 1.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_TeacherID_aspnet_Users1", "Teachers")]
        public EntityCollection<Teachers> hopscotch_Teachers3
        {
            get
            {
                // The role string is Teachers, unlike the hopscotch_Teachers role of the other
                // Teachers links, so copying strings between these getters changes which
                // relationship is read.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users1", "Teachers");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Teachers>("Hopscotch_Model.FK_hopscotch_TeacherID_aspnet_Users1", "Teachers", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to ScheduleDay through the _Create relationship. The underscores in the
        /// property and role names follow the model names.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_aspnet_Users_Create", "hopscotch_Schedule_Days")]
        public EntityCollection<ScheduleDay> hopscotch_Schedule_Days
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Create", "hopscotch_Schedule_Days");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Create", "hopscotch_Schedule_Days", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Schedule_Days for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_aspnet_Users_Update", "hopscotch_Schedule_Days")]
        public EntityCollection<ScheduleDay> hopscotch_Schedule_Days1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Update", "hopscotch_Schedule_Days");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleDay>("Hopscotch_Model.FK_hopscotch_Schedule_Days_aspnet_Users_Update", "hopscotch_Schedule_Days", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to ScheduleDaysHour through the _Create relationship, role
        /// hopscotch_Schedule_Days_Hours.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "hopscotch_Schedule_Days_Hours")]
        public EntityCollection<ScheduleDaysHour> hopscotch_Schedule_Days_Hours
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "hopscotch_Schedule_Days_Hours");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Create", "hopscotch_Schedule_Days_Hours", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Schedule_Days_Hours for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "hopscotch_Schedule_Days_Hours")]
        public EntityCollection<ScheduleDaysHour> hopscotch_Schedule_Days_Hours1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "hopscotch_Schedule_Days_Hours");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleDaysHour>("Hopscotch_Model.FK_hopscotch_Schedule_Days_Hours_aspnet_Users_Update", "hopscotch_Schedule_Days_Hours", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to Schedule through the _Create relationship, role hopscotch_Schedules.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedules_aspnet_Users_Create", "hopscotch_Schedules")]
        public EntityCollection<Schedule> hopscotch_Schedules
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Schedule>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Create", "hopscotch_Schedules");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Schedule>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Create", "hopscotch_Schedules", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Schedules for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedules_aspnet_Users_Update", "hopscotch_Schedules")]
        public EntityCollection<Schedule> hopscotch_Schedules1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Schedule>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Update", "hopscotch_Schedules");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Schedule>("Hopscotch_Model.FK_hopscotch_Schedules_aspnet_Users_Update", "hopscotch_Schedules", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to Comment through the _Create relationship. Like the others, the collection
        /// is never null from the getter, but it starts empty on a detached User.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Comments_aspnet_Users_Create", "hopscotch_Comments")]
        public EntityCollection<Comment> hopscotch_Comments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Comment>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Create", "hopscotch_Comments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Comment>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Create", "hopscotch_Comments", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Comments for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Comments_aspnet_Users_Update", "hopscotch_Comments")]
        public EntityCollection<Comment> hopscotch_Comments1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Comment>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Update", "hopscotch_Comments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Comment>("Hopscotch_Model.FK_hopscotch_Comments_aspnet_Users_Update", "hopscotch_Comments", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to LecturesTypes through the _Create relationship. The element type name is
        /// plural, matching the role stem.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LecturesTypes_aspnet_Users_Create", "hopscotch_LecturesTypes")]
        public EntityCollection<LecturesTypes> hopscotch_LecturesTypes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LecturesTypes>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Create", "hopscotch_LecturesTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LecturesTypes>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Create", "hopscotch_LecturesTypes", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_LecturesTypes for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_LecturesTypes_aspnet_Users_Update", "hopscotch_LecturesTypes")]
        public EntityCollection<LecturesTypes> hopscotch_LecturesTypes1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LecturesTypes>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Update", "hopscotch_LecturesTypes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LecturesTypes>("Hopscotch_Model.FK_hopscotch_LecturesTypes_aspnet_Users_Update", "hopscotch_LecturesTypes", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to ScheduleEvent through the _Create relationship, role
        /// hopscotch_Schedule_Events.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_aspnet_Users_Create", "hopscotch_Schedule_Events")]
        public EntityCollection<ScheduleEvent> hopscotch_Schedule_Events
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Create", "hopscotch_Schedule_Events");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Create", "hopscotch_Schedule_Events", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Schedule_Events for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Schedule_Events_aspnet_Users_Update", "hopscotch_Schedule_Events")]
        public EntityCollection<ScheduleEvent> hopscotch_Schedule_Events1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Update", "hopscotch_Schedule_Events");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleEvent>("Hopscotch_Model.FK_hopscotch_Schedule_Events_aspnet_Users_Update", "hopscotch_Schedule_Events", value);
                }
            }
        }   
        /// <summary>
        /// Unlike most related types here, CallendarSettings is reached through a single
        /// relationship with no _Create or _Update suffix, so there is no numbered twin property.
        /// The spelling CallendarSettings must stay as the model has it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_CallendarSettings_aspnet_Users", "hopscotch_CallendarSettings")]
        public EntityCollection<CallendarSettings> hopscotch_CallendarSettings
        {
            get
            {
                // Returns every CallendarSettings entity related through that one relationship,
                // not a single settings object. Code expecting exactly one entry has to handle
                // zero or several.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CallendarSettings>("Hopscotch_Model.FK_hopscotch_CallendarSettings_aspnet_Users", "hopscotch_CallendarSettings");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CallendarSettings>("Hopscotch_Model.FK_hopscotch_CallendarSettings_aspnet_Users", "hopscotch_CallendarSettings", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to ShareExercises through the _Create relationship. This is a different type
        /// from Exercise, which hopscotch_Exercises returns.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercises_aspnet_Users_Create", "hopscotch_ShareExercises")]
        public EntityCollection<ShareExercises> hopscotch_ShareExercises
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Create", "hopscotch_ShareExercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Create", "hopscotch_ShareExercises", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_ShareExercises for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_ShareExercises_aspnet_Users_Update", "hopscotch_ShareExercises")]
        public EntityCollection<ShareExercises> hopscotch_ShareExercises1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Update", "hopscotch_ShareExercises");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShareExercises>("Hopscotch_Model.FK_hopscotch_ShareExercises_aspnet_Users_Update", "hopscotch_ShareExercises", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to Technics through the _Create relationship, role hopscotch_Technics.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Technics_aspnet_Users_Create", "hopscotch_Technics")]
        public EntityCollection<Technics> hopscotch_Technics
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Technics>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Create", "hopscotch_Technics");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Technics>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Create", "hopscotch_Technics", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_Technics for the _Update relationship.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_Technics_aspnet_Users_Update", "hopscotch_Technics")]
        public EntityCollection<Technics> hopscotch_Technics1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Technics>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Update", "hopscotch_Technics");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Technics>("Hopscotch_Model.FK_hopscotch_Technics_aspnet_Users_Update", "hopscotch_Technics", value);
                }
            }
        }
    
        /// <summary>
        /// Links User to FlashGames through the _Create relationship, role hopscotch_FlashGames.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_FlashGames_aspnet_Users_Create", "hopscotch_FlashGames")]
        public EntityCollection<FlashGames> hopscotch_FlashGames
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlashGames>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Create", "hopscotch_FlashGames");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlashGames>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Create", "hopscotch_FlashGames", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of hopscotch_FlashGames for the _Update relationship. Like every collection
        /// setter in this class, its setter ignores null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Hopscotch_Model", "FK_hopscotch_FlashGames_aspnet_Users_Update", "hopscotch_FlashGames")]
        public EntityCollection<FlashGames> hopscotch_FlashGames1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FlashGames>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Update", "hopscotch_FlashGames");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FlashGames>("Hopscotch_Model.FK_hopscotch_FlashGames_aspnet_Users_Update", "hopscotch_FlashGames", value);
                }
            }
        }

        #endregion
    }
}

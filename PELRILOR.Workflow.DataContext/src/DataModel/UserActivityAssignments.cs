/*
 * Maps one row of dbo.UserActivityAssignments as a LINQ to SQL entity that is also a data
 * contract, so the same object is tracked by a DataContext and can be serialized. Each mapped
 * property setter runs only when the value differs, and it raises PropertyChanging before the
 * write and PropertyChanged after it, which is the sequence LINQ to SQL change tracking watches.
 * Read-only, unmapped properties turn stored Guid text into display names through BusinessHelper
 * and SystemIdConverts, and cache each result in a private field. The UserActivities association
 * keeps the parent's child collection and the ActivityGuid foreign key in step. Once that
 * reference is loaded or assigned, ActivityGuid can no longer be set directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Runtime.Serialization;

using PELRILOR.BusinessPackage;
using PELRILOR.SysManager;
namespace PELRILOR.Workflows.DataModel
{
    [Table(Name = "dbo.UserActivityAssignments")]
    [DataContract]
    public class UserActivityAssignments : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Caches for the read-only name properties below. They carry neither Column nor
        /// DataMember, so they start empty after a load or after deserialization, and they are
        /// filled on first read.
        /// </summary>
        private string workRealName;
        private string _AssignedUserName;
        private string _applyUserName;
        private string _LastDoworkUserName;
        /// <summary>
        /// Storage for the primary key. Equality and hashing also use this field.
        /// </summary>
        private Guid _AssigneID;
        private Guid _ActivityGuid;
        private Guid _WorkflowGuid;
        private string _Worktype;
        private string _WorkName;
        private string _Applyer;
        private string _DoworkType;
        private string _CauseName;
        private string _AssignedUser;
        private DateTime _AssignedAt;
        private string _AssigningUser;
        private Nullable<DateTime> _LimitAt;
        private string _Notes;
        private string _Auditor;
        private Nullable<Guid> _OptionId;
        private string _AuditOption;
        private Binary _Condition;
        private string _AuditAssigneds;
        private Nullable<DateTime> _CompleteAt;
        /// <summary>
        /// Lazy holder for the parent UserActivities row, reset by Initialize. ActivityGuid checks
        /// its HasLoadedOrAssignedValue to refuse direct key changes.
        /// </summary>
        private EntityRef<UserActivities> _UserActivities;

        /// <summary>
        /// Form name for Worktype, looked up on first read. Worktype is a nullable column; a null
        /// Worktype gives null. new Guid throws FormatException on text that is not a Guid.
        /// </summary>
        public virtual string WorkRealName
        {
            get
            {

                if (string.IsNullOrEmpty(workRealName) && this._Worktype != null)
                {
                    workRealName = global::PELRILOR.BusinessPackage.BusinessHelper.GetFormName(new Guid(this._Worktype));
                }
                return workRealName;
            }
        }
        /// <summary>
        /// Person name for AssignedUser, looked up on first read and cached. AssignedUser is a NOT
        /// NULL column, so this getter has no null guard, unlike ApplyUserName. Its text must parse
        /// as a Guid or new Guid throws. An empty lookup result is not kept and is retried on the
        /// next read.
        /// </summary>
        public virtual string AssignedUserName
        {
            get
            {
                if (string.IsNullOrEmpty(this._AssignedUserName))
                {
                    this._AssignedUserName = SystemIdConverts.ToPersonName(new Guid(this._AssignedUser));
                }
                return this._AssignedUserName;

            }
        }
        /// <summary>
        /// Person name for Applyer, cached after a non-empty lookup. Applyer is a nullable column;
        /// when it is null the getter skips the lookup and returns null. Non-Guid text throws
        /// FormatException from new Guid.
        /// </summary>
        public virtual string ApplyUserName
        {
            get
            {
                if (string.IsNullOrEmpty(this._applyUserName) && this._Applyer != null)
                {
                    this._applyUserName = SystemIdConverts.ToPersonName(new Guid(this._Applyer));
                }
                return this._applyUserName;
            }
        }
        /// <summary>
        /// Person name derived from AssigningUser, a NOT NULL column, using the same lookup and
        /// caching as AssignedUserName. DoworkType plays no part in it.
        /// </summary>
        public virtual string LastDoworkUserName
        {
            get
            {
                if (string.IsNullOrEmpty(this._LastDoworkUserName))
                {
                    this._LastDoworkUserName = SystemIdConverts.ToPersonName(new Guid(this._AssigningUser));
                }
                return _LastDoworkUserName;
            }
        }

        /// <summary>
        /// Two instances are equal when they are the same reference, or when they have exactly the
        /// same runtime type and match on both AssigneID and AssignedUser. The exact type check
        /// means a subclass instance never equals a base-class instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != GetType())
                return false;
            var other = obj as UserActivityAssignments;
            // AssignedUser is compared with string ==, which is ordinal and case-sensitive. Two
            // null values count as equal.
            return other != null && this.AssigneID == other.AssigneID && this.AssignedUser == other.AssignedUser;
        }

        /// <summary>
        /// Hashes the same two members Equals compares, so equal objects get equal hashes. The
        /// result is 27 * 57 = 1539 times the sum of the Guid hash and the string hash, where a
        /// null AssignedUser counts as 0. For example, hashes of 10 and 5 give 1539 * 15 = 23085.
        /// In the default unchecked context the product wraps on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 57;
            hash = 27 * hash * (this.AssigneID.GetHashCode() + (this.AssignedUser == null ? 0 : this.AssignedUser.GetHashCode()));
            return hash;
        }

        /// <summary>
        /// Sets up the association holder through Initialize, the same step OnDeserializing repeats
        /// when a serializer builds the object.
        /// </summary>
        public UserActivityAssignments()
        {
            this.Initialize();
        }
        /// <summary>
        /// Primary key column. The setter does nothing when the value is unchanged, so no events
        /// fire for a repeated assignment.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssigneID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
		    public System.Guid AssigneID
		    {
			    get
			    {
				    return this._AssigneID;
			    }
			    set
			    {
				    if ((this._AssigneID != value))
				    {
					        // Raised before the field changes so that a listener subscribed to
					        // PropertyChanging can still read the old value.
					        this.SendPropertyChanging();
					        this._AssigneID = value;
					        this.SendPropertyChanged("AssigneID");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Foreign key to UserActivities.ActivityGuid. Direct assignment is refused once the
		    /// association is loaded or assigned. In that state the key changes only through the
		    /// UserActivities setter, which writes _ActivityGuid itself.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityGuid", DbType="UniqueIdentifier NOT NULL")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
		    public System.Guid ActivityGuid
		    {
			    get
			    {
				    return this._ActivityGuid;
			    }
			    set
			    {
				    if ((this._ActivityGuid != value))
				    {
					    if (this._UserActivities.HasLoadedOrAssignedValue)
					    {
						    throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					    }
					    this.SendPropertyChanging();
					    this._ActivityGuid = value;
					    this.SendPropertyChanged("ActivityGuid");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkflowGuid", DbType="UniqueIdentifier NOT NULL")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
		    public System.Guid WorkflowGuid
		    {
			    get
			    {
				    return this._WorkflowGuid;
			    }
			    set
			    {
				    if ((this._WorkflowGuid != value))
				    {
					    this.SendPropertyChanging();
					    this._WorkflowGuid = value;
					    this.SendPropertyChanged("WorkflowGuid");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Nullable text column. WorkRealName parses it as a Guid when it is not null.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Worktype", DbType="NVarChar(50)")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
		    public string Worktype
		    {
			    get
			    {
				    return this._Worktype;
			    }
			    set
			    {
				    if ((this._Worktype != value))
				    {
					    this.SendPropertyChanging();
					    this._Worktype = value;
					    this.SendPropertyChanged("Worktype");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Required column: CanBeNull=false matches the NOT NULL database type.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
		    public string WorkName
		    {
			    get
			    {
				    return this._WorkName;
			    }
			    set
			    {
				    if ((this._WorkName != value))
				    {
					    this.SendPropertyChanging();
					    this._WorkName = value;
					    this.SendPropertyChanged("WorkName");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Applyer", DbType="NVarChar(50)")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
		    public string Applyer
		    {
			    get
			    {
				    return this._Applyer;
			    }
			    set
			    {
				    if ((this._Applyer != value))
				    {
					    this.SendPropertyChanging();
					    this._Applyer = value;
					    this.SendPropertyChanged("Applyer");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoworkType", DbType="NVarChar(50)")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
		    public string DoworkType
		    {
			    get
			    {
				    return this._DoworkType;
			    }
			    set
			    {
				    if ((this._DoworkType != value))
				    {
					    this.SendPropertyChanging();
					    this._DoworkType = value;
					    this.SendPropertyChanged("DoworkType");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CauseName", DbType="NVarChar(100)")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
		    public string CauseName
		    {
			    get
			    {
				    return this._CauseName;
			    }
			    set
			    {
				    if ((this._CauseName != value))
				    {
					    this.SendPropertyChanging();
					    this._CauseName = value;
					    this.SendPropertyChanged("CauseName");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Required column that also takes part in Equals and GetHashCode. AssignedUserName
		    /// parses its text as a Guid.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssignedUser", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
		    public string AssignedUser
		    {
			    get
			    {
				    return this._AssignedUser;
			    }
			    set
			    {
				    if ((this._AssignedUser != value))
				    {
					    this.SendPropertyChanging();
					    this._AssignedUser = value;
					    this.SendPropertyChanged("AssignedUser");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssignedAt", DbType="DateTime NOT NULL")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 10)]
		    public System.DateTime AssignedAt
		    {
			    get
			    {
				    return this._AssignedAt;
			    }
			    set
			    {
				    if ((this._AssignedAt != value))
				    {
					    this.SendPropertyChanging();
					    this._AssignedAt = value;
					    this.SendPropertyChanged("AssignedAt");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Required column and the source of LastDoworkUserName.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssigningUser", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 11)]
		    public string AssigningUser
		    {
			    get
			    {
				    return this._AssigningUser;
			    }
			    set
			    {
				    if ((this._AssigningUser != value))
				    {
					    this.SendPropertyChanging();
					    this._AssigningUser = value;
					    this.SendPropertyChanged("AssigningUser");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitAt", DbType="DateTime")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
		    public System.Nullable<System.DateTime> LimitAt
		    {
			    get
			    {
				    return this._LimitAt;
			    }
			    set
			    {
				    if ((this._LimitAt != value))
				    {
					    this.SendPropertyChanging();
					    this._LimitAt = value;
					    this.SendPropertyChanged("LimitAt");
				    }
			    }
		    }
		
		    /// <summary>
		    /// NText column with UpdateCheck.Never, so LINQ to SQL leaves it out of the optimistic
		    /// concurrency comparison when it updates the row.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 13)]
		    public string Notes
		    {
			    get
			    {
				    return this._Notes;
			    }
			    set
			    {
				    if ((this._Notes != value))
				    {
					    this.SendPropertyChanging();
					    this._Notes = value;
					    this.SendPropertyChanged("Notes");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Auditor", DbType="NVarChar(50)")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 14)]
		    public string Auditor
		    {
			    get
			    {
				    return this._Auditor;
			    }
			    set
			    {
				    if ((this._Auditor != value))
				    {
					    this.SendPropertyChanging();
					    this._Auditor = value;
					    this.SendPropertyChanged("Auditor");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OptionId", DbType="UniqueIdentifier")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 15)]
		    public System.Nullable<System.Guid> OptionId
		    {
			    get
			    {
				    return this._OptionId;
			    }
			    set
			    {
				    if ((this._OptionId != value))
				    {
					    this.SendPropertyChanging();
					    this._OptionId = value;
					    this.SendPropertyChanged("OptionId");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditOption", DbType="NVarChar(100)")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
		    public string AuditOption
		    {
			    get
			    {
				    return this._AuditOption;
			    }
			    set
			    {
				    if ((this._AuditOption != value))
				    {
					    this.SendPropertyChanging();
					    this._AuditOption = value;
					    this.SendPropertyChanged("AuditOption");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Image column held as Binary. Like the NText columns, it is left out of concurrency
		    /// checks through UpdateCheck.Never.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Condition", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 17)]
		    public System.Data.Linq.Binary Condition
		    {
			    get
			    {
				    return this._Condition;
			    }
			    set
			    {
				    if ((this._Condition != value))
				    {
					    this.SendPropertyChanging();
					    this._Condition = value;
					    this.SendPropertyChanged("Condition");
				    }
			    }
		    }
		
		    /// <summary>
		    /// NText column, also excluded from concurrency checks.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditAssigneds", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 18)]
		    public string AuditAssigneds
		    {
			    get
			    {
				    return this._AuditAssigneds;
			    }
			    set
			    {
				    if ((this._AuditAssigneds != value))
				    {
					    this.SendPropertyChanging();
					    this._AuditAssigneds = value;
					    this.SendPropertyChanged("AuditAssigneds");
				    }
			    }
		    }
		
		    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteAt", DbType="DateTime")]
		    [global::System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
		    public System.Nullable<System.DateTime> CompleteAt
		    {
			    get
			    {
				    return this._CompleteAt;
			    }
			    set
			    {
				    if ((this._CompleteAt != value))
				    {
					    this.SendPropertyChanging();
					    this._CompleteAt = value;
					    this.SendPropertyChanged("CompleteAt");
				    }
			    }
		    }
		
		    /// <summary>
		    /// Parent side of the UserActivities_UserActivityAssignments foreign key. The setter
		    /// keeps three things in agreement: the EntityRef, the parent's UserActivityAssignments
		    /// collection and _ActivityGuid.
		    /// </summary>
		    [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserActivities_UserActivityAssignments", Storage="_UserActivities", ThisKey="ActivityGuid", OtherKey="ActivityGuid", IsForeignKey=true)]
		    public UserActivities UserActivities
		    {
			    get
			    {
				    return this._UserActivities.Entity;
			    }
			    set
			    {
				    UserActivities previousValue = this._UserActivities.Entity;
				    // The setter also proceeds when nothing has been loaded or assigned yet, even
				    // if value equals the current entity, for example null to null, so that the
				    // first assignment is recorded.
				    if (((previousValue != value) 
				                || (this._UserActivities.HasLoadedOrAssignedValue == false)))
				    {
					    this.SendPropertyChanging();
					    if ((previousValue != null))
					    {
						    // The reference is cleared before the Remove call. Any re-entrant set
						    // of UserActivities coming from the parent's collection then finds no
						    // change to make.
						    this._UserActivities.Entity = null;
						    previousValue.UserActivityAssignments.Remove(this);
					    }
					    this._UserActivities.Entity = value;
					    if ((value != null))
					    {
						    value.UserActivityAssignments.Add(this);
						    // Copies the parent's key straight into the field, bypassing the
						    // ActivityGuid setter, which would throw now that the reference is
						    // assigned.
						    this._ActivityGuid = value.ActivityGuid;
					    }
					    else
					    {
						    // Detaching from the parent leaves an empty Guid as the foreign key
						    // value.
						    this._ActivityGuid = default(System.Guid);
					    }
					    this.SendPropertyChanged("UserActivities");
				    }
			    }
		    }

        #region INotifyPropertyChanging Members
        /// <summary>
        /// Raised by SendPropertyChanging before any mapped property changes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised by SendPropertyChanged after a mapped property or the association changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region OnPropertyChanging.
        /// <summary>
        /// Reuses one static PropertyChangingEventArgs with an empty property name for every
        /// property, so listeners cannot tell which member is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region OnPropertyChanged.
        /// <summary>
        /// Creates new arguments carrying the changed property's name on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Resets the association holder to an unloaded EntityRef. Both the constructor and
        /// OnDeserializing call it.
        /// </summary>
        private void Initialize()
        {
            this._UserActivities = default(EntityRef<UserActivities>);
        }

        /// <summary>
        /// Runs before members are filled during deserialization. DataContractSerializer does not
        /// call constructors, so this is how Initialize runs for deserialized objects.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// Shared arguments with an empty property name, created once and passed by
        /// SendPropertyChanging on every change.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}

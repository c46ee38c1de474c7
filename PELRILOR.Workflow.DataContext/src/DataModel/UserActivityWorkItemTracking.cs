/*
 * Maps one row of dbo.UserActivityWorkItemTracking, keyed by TrackId, for LINQ to SQL and
 * data-contract serialization, with the same changing/changed notification on every mapped setter.
 * Beside the columns it holds an optional one-to-one link to a WorkItemsTracking row with the same
 * TrackId, which is left out of serialization while not yet loaded. Three read-only properties
 * turn the user GUID strings in AssignedUsers, Applyer and AssigningUser into person names through
 * SystemIdConverts and cache them. Equality and hashing depend only on TrackId, and the TrackId
 * setter refuses Guid.Empty.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using System.Runtime.Serialization;

using PELRILOR.Common.Exceptions;
using PELRILOR.SysManager;

namespace PELRILOR.Workflows.DataModel
{
	/// <summary>
	/// 活动工作项跟踪
	/// </summary>
	[Table(Name="dbo.UserActivityWorkItemTracking")]
	[DataContract]
	public class UserActivityWorkItemTracking : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Cache for AssignedUserNames; stays null until that getter first finds a non-empty
		/// AssignedUsers.
		/// </summary>
		private List<string> _AssignedUserNames;

		/// <summary>
		/// Caches for ApplyUserName and LastDoworkUserName; like the cache above, neither is mapped
		/// to a column nor marked as a data member.
		/// </summary>
		private string _applyUserName;

		private string _LastDoworkUserName;

		private System.Guid _TrackId;

		private System.Guid _ActivityGuid;

		private System.DateTime _TrackedAt;

		private System.Guid _WorkflowGuid;

		private string _ActivityName;

		private string _ActivityTypeName;

		private string _ActivityDescription;

		private string _StateName;

		private string _CauseName;

		private System.Data.Linq.Binary _Config;

		private string _EventName;

		private string _Status;

		private string _NextState;

		private string _Applyer;

		private string _AssignedUsers;

		private System.Nullable<System.DateTime> _AssignedAt;

		private string _AssigningUser;

		private System.Nullable<System.DateTime> _LimitAt;

		private string _Notes;

		private string _Auditor;

		private string _AuditOption;

		private string _AuditAssigneds;

		private System.Nullable<System.DateTime> _CompleteAt;

		private string _Remarks;

		private System.Nullable<bool> _HasUndo;

		private EntityRef<WorkItemsTracking> _WorkItemsTrackings;

		/// <summary>
		/// True only between OnSerializing and OnSerialized; read by the WorkItemsTrackings getter.
		/// </summary>
		private bool serializing;

		public UserActivityWorkItemTracking()
		{
			this.Initialize();
		}

		[DataMember(Order = 1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid TrackId
		{
			get
			{
				return this._TrackId;
			}
			set
			{
				// OnTrackIdChanging runs only when the value differs, so a new instance whose
				// TrackId is already Guid.Empty does not throw, while setting Guid.Empty over a
				// real key throws before any notification fires.
				if ((this._TrackId != value))
				{
					this.OnTrackIdChanging(value);
					this.SendPropertyChanging();
					this._TrackId = value;
					this.SendPropertyChanged("TrackId");
				}
			}
		}
		
		[DataMember(Order = 2)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityGuid", DbType="UniqueIdentifier NOT NULL")]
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
					this.SendPropertyChanging();
					this._ActivityGuid = value;
					this.SendPropertyChanged("ActivityGuid");
				}
			}
		}
		
		[DataMember(Order = 3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackedAt", DbType="DateTime NOT NULL")]
		public System.DateTime TrackedAt
		{
			get
			{
				return this._TrackedAt;
			}
			set
			{
				if ((this._TrackedAt != value))
				{
					this.SendPropertyChanging();
					this._TrackedAt = value;
					this.SendPropertyChanged("TrackedAt");
				}
			}
		}
		
		[DataMember(Order = 4)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkflowGuid", DbType="UniqueIdentifier NOT NULL")]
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
		
		[DataMember(Order = 5)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ActivityName
		{
			get
			{
				return this._ActivityName;
			}
			set
			{
				if ((this._ActivityName != value))
				{
					this.SendPropertyChanging();
					this._ActivityName = value;
					this.SendPropertyChanged("ActivityName");
				}
			}
		}
		
		[DataMember(Order = 6)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityTypeName", DbType="NVarChar(50)")]
		public string ActivityTypeName
		{
			get
			{
				return this._ActivityTypeName;
			}
			set
			{
				if ((this._ActivityTypeName != value))
				{
					this.SendPropertyChanging();
					this._ActivityTypeName = value;
					this.SendPropertyChanged("ActivityTypeName");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of LINQ to SQL's optimistic-concurrency
		/// comparison on update, as for the other NText and Image columns here.
		/// </summary>
		[DataMember(Order = 7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityDescription", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string ActivityDescription
		{
			get
			{
				return this._ActivityDescription;
			}
			set
			{
				if ((this._ActivityDescription != value))
				{
					this.SendPropertyChanging();
					this._ActivityDescription = value;
					this.SendPropertyChanged("ActivityDescription");
				}
			}
		}
		
		[DataMember(Order = 8)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StateName", DbType="NVarChar(50)")]
		public string StateName
		{
			get
			{
				return this._StateName;
			}
			set
			{
				if ((this._StateName != value))
				{
					this.SendPropertyChanging();
					this._StateName = value;
					this.SendPropertyChanged("StateName");
				}
			}
		}
		
		[DataMember(Order = 9)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CauseName", DbType="NVarChar(100)")]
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
		
		[DataMember(Order = 10)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Config", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary Config
		{
			get
			{
				return this._Config;
			}
			set
			{
				if ((this._Config != value))
				{
					this.SendPropertyChanging();
					this._Config = value;
					this.SendPropertyChanged("Config");
				}
			}
		}
		
		[DataMember(Order = 11)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventName", DbType="NVarChar(50)")]
		public string EventName
		{
			get
			{
				return this._EventName;
			}
			set
			{
				if ((this._EventName != value))
				{
					this.SendPropertyChanging();
					this._EventName = value;
					this.SendPropertyChanged("EventName");
				}
			}
		}

		
		[DataMember(Order = 12)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="NVarChar(50)")]
		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[DataMember(Order = 13)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextState", DbType="NVarChar(100)")]
		public string NextState
		{
			get
			{
				return this._NextState;
			}
			set
			{
				if ((this._NextState != value))
				{
					this.SendPropertyChanging();
					this._NextState = value;
					this.SendPropertyChanged("NextState");
				}
			}
		}
		
		/// <summary>
		/// Holds a user GUID as text; ApplyUserName parses it with new Guid, so any non-empty value
		/// must be a valid GUID string or that getter throws FormatException.
		/// </summary>
		[DataMember(Order = 14)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Applyer", DbType="NVarChar(50)")]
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
		
		/// <summary>
		/// Comma-separated GUID strings, for example "g1,g2" for two users; AssignedUserNames
		/// splits this on commas, so every piece must parse as a GUID.
		/// </summary>
		[DataMember(Order = 15)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssignedUsers", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string AssignedUsers
		{
			get
			{
				return this._AssignedUsers;
			}
			set
			{
				if ((this._AssignedUsers != value))
				{
					this.SendPropertyChanging();
					this._AssignedUsers = value;
					this.SendPropertyChanged("AssignedUsers");
				}
			}
		}
		
		[DataMember(Order = 16)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssignedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> AssignedAt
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
		/// GUID text read by LastDoworkUserName.
		/// </summary>
		[DataMember(Order = 17)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssigningUser", DbType="NVarChar(50)")]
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
		
		[DataMember(Order = 18)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitAt", DbType="DateTime")]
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
		
		[DataMember(Order = 19)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
		
		[DataMember(Order = 20)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Auditor", DbType="NVarChar(50)")]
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
		
		[DataMember(Order = 21)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditOption", DbType="NVarChar(100)")]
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
		
		[DataMember(Order = 22)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditAssigneds", DbType="NText", UpdateCheck=UpdateCheck.Never)]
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
		
		[DataMember(Order = 23)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteAt", DbType="DateTime")]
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
		
		[DataMember(Order = 24)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remarks", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Remarks
		{
			get
			{
				return this._Remarks;
			}
			set
			{
				if ((this._Remarks != value))
				{
					this.SendPropertyChanging();
					this._Remarks = value;
					this.SendPropertyChanged("Remarks");
				}
			}
		}
		
		[DataMember(Order = 25)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasUndo", DbType="Bit")]
		public System.Nullable<bool> HasUndo
		{
			get
			{
				return this._HasUndo;
			}
			set
			{
				if ((this._HasUndo != value))
				{
					this.SendPropertyChanging();
					this._HasUndo = value;
					this.SendPropertyChanged("HasUndo");
				}
			}
		}
		
		/// <summary>
		/// EmitDefaultValue=false drops a null value from the serialized output, which pairs with
		/// the getter returning null during serialization.
		/// </summary>
		[DataMember(Order = 26, EmitDefaultValue = false)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserActivityWorkItemTracking_WorkItemsTracking", Storage="_WorkItemsTrackings", ThisKey="TrackId", OtherKey="TrackId", IsUnique=true, IsForeignKey=false)]
		public WorkItemsTracking WorkItemsTrackings
		{
			get
			{
                // Reading Entity on an unloaded EntityRef starts LINQ to SQL's deferred load;
                // while serializing, an unloaded link returns null instead, so serialization does
                // not reach the database for it.
                if ((this.serializing && (this._WorkItemsTrackings.HasLoadedOrAssignedValue == false)))
                {
                    return null;
                }
				return this._WorkItemsTrackings.Entity;
			}
			set
			{
				WorkItemsTracking previousValue = this._WorkItemsTrackings.Entity;
				// As in the foreign-key setters, the first assignment always runs, even for null.
				if (((previousValue != value) 
							|| (this._WorkItemsTrackings.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old partner's back reference is nulled,
						// so if that leads to a call back into this setter with null, the call
						// sees null stored and changes nothing.
						this._WorkItemsTrackings.Entity = null;
						previousValue.UserActivityWorkItemTracking = null;
					}
					// No key is copied here: this entity owns TrackId, and the association is not
					// a foreign key on this side.
					this._WorkItemsTrackings.Entity = value;
					if ((value != null))
					{
						value.UserActivityWorkItemTracking = this;
					}
					this.SendPropertyChanged("WorkItemsTrackings");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void Initialize()
		{
			this._WorkItemsTrackings = default(EntityRef<WorkItemsTracking>);
		}

		[OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			// Data-contract deserialization skips the constructor, so this is where the entity
			// reference gets its starting value.
			this.Initialize();
		}

		[OnSerializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}

		[OnSerialized()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}

		/// <summary>
		/// 当前处理人姓名
		/// </summary>
		public virtual List<string > AssignedUserNames
		{
			get
			{
				// The list is built only once per instance; a later change to AssignedUsers leaves
				// the cached names as they were. Null or empty AssignedUsers returns null rather
				// than an empty list. Each comma-separated piece goes through new Guid, so a
				// malformed piece throws. For example, "g1,g2" yields two names in that order.
				if (_AssignedUserNames == null && !String.IsNullOrEmpty(_AssignedUsers))
				{
					_AssignedUserNames = new List<string>();
					foreach (string user in _AssignedUsers.Split(','))
					{
						_AssignedUserNames.Add(SystemIdConverts.ToPersonName(new Guid(user)));
					}
				}
				return _AssignedUserNames;
			}
		}
		
		/// <summary>
		/// 申请人名称
		/// </summary>
		public virtual string ApplyUserName
		{
			get
			{
				// The cache test is on the name itself, so if ToPersonName gives back null or
				// empty, the lookup repeats on the next read; an empty Applyer returns whatever is
				// cached, at first null.
				if (string.IsNullOrEmpty(_applyUserName) && !String.IsNullOrEmpty(_Applyer))
				{
					_applyUserName = SystemIdConverts.ToPersonName(new Guid(_Applyer));
				}
				return _applyUserName;
			}
		}

		/// <summary>
		/// 上一步操作者
		/// </summary>
		public virtual string LastDoworkUserName
		{
			get
			{
				// Same caching as ApplyUserName, reading AssigningUser.
				if (string.IsNullOrEmpty(_LastDoworkUserName) && !String.IsNullOrEmpty(_AssigningUser))
				{
					_LastDoworkUserName = SystemIdConverts.ToPersonName(new Guid(_AssigningUser));
				}
				return _LastDoworkUserName;
			}
		}

    #region 扩展
		
        /// <summary>
        /// Called by the TrackId setter before any notification, so a rejected value leaves both
        /// the field and the listeners untouched.
        /// </summary>
        private void OnTrackIdChanging(Guid value)
        {
            if (value == default(Guid))
            {
                throw new PELRILOR.Common.Exceptions.WarningException("数据出错，关键字不能为Guid.Empty");
            }
        }
    
		public override bool Equals(object obj)
		{
			if (this == obj) { return true; }
			// The runtime types must match exactly, so a subclass instance never equals a base
			// instance, even with the same TrackId.
			if (obj == null || obj.GetType() != this.GetType()) { return false; }

			UserActivityWorkItemTracking other = (UserActivityWorkItemTracking)obj;
			// Only TrackId counts; two objects with different column data but the same key are
			// equal.
			return other != null
				&& this._TrackId == other._TrackId;							
		}

		public override int GetHashCode()
		{
			int hash = 57;
			// This works out to 1539 times the Guid's hash, so equal TrackIds give equal hashes,
			// as Equals requires. Because TrackId has a public setter, changing it after the
			// object is placed in a hash-based collection changes its hash.
			hash = 27 * hash * this._TrackId.GetHashCode();			
			return hash;
		}   
		
		#endregion    
	}
}

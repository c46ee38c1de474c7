/*
 * Maps one row of dbo.UserActivities, keyed by ActivityGuid, holding the workflow Guid, a creation
 * time, a binary Config and several text columns. Each scalar setter returns at once on an equal
 * value; otherwise it runs its Changing hook, raises PropertyChanging, writes the field, raises
 * PropertyChanged with the property name and runs its Changed hook. The UserActivitesWorkItems and
 * UserActivityAssignments children live in EntitySets. Their attach and detach handlers set each
 * child's UserActivities back-reference, so adding or removing a child updates both ends. A
 * serializing flag, set and cleared by the serialization callbacks, makes a set that was never
 * loaded or assigned serialize as absent.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace PELRILOR.Workflows.DataModel
{
	/// <summary>
	/// 数据库表UserActivities对应数据实体类
	/// </summary>
    [DataContract(Name="UserActivities")]
	[Table(Name="dbo.UserActivities")]
    public partial class UserActivities : INotifyPropertyChanging, INotifyPropertyChanged
    {		
		/// <summary>
		/// One shared args object with an empty property name, reused by every PropertyChanging
		/// event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ActivityGuid;
		
		private System.Guid _WorkflowGuid;
		
		private System.DateTime _CreateAt;
		
		/// <summary>
		/// A byte payload stored in an Image NOT NULL column.
		/// </summary>
		private System.Data.Linq.Binary _Config;
		
		private string _Worktype;
		
		private string _CauseName;
		
		private string _ActivityName;
		
		private string _ActivityTypeName;
		
		private string _ActivityDescription;
		
		private string _Applyer;
		
		private string _EventName;
		
		private string _Status;
		
		private string _NextState;
		
		/// <summary>
		/// Children whose ActivityGuid matches this row; built in Initialize with the attach and
		/// detach handlers below.
		/// </summary>
		private EntitySet<UserActivitesWorkItems> _UserActivitesWorkItems;
		
		private EntitySet<UserActivityAssignments> _UserActivityAssignments;
		
    #region 可扩展性方法定义
		/// <summary>
		/// Partial hooks; the compiler removes calls to any hook that no other part of the class
		/// implements.
		/// </summary>
		partial void OnCreated();
		partial void OnActivityGuidChanging(System.Guid value);
		partial void OnActivityGuidChanged();
		partial void OnWorkflowGuidChanging(System.Guid value);
		partial void OnWorkflowGuidChanged();
		partial void OnCreateAtChanging(System.DateTime value);
		partial void OnCreateAtChanged();
		partial void OnConfigChanging(System.Data.Linq.Binary value);
		partial void OnConfigChanged();
		partial void OnWorktypeChanging(string value);
		partial void OnWorktypeChanged();
		partial void OnCauseNameChanging(string value);
		partial void OnCauseNameChanged();
		partial void OnActivityNameChanging(string value);
		partial void OnActivityNameChanged();
		partial void OnActivityTypeNameChanging(string value);
		partial void OnActivityTypeNameChanged();
		partial void OnActivityDescriptionChanging(string value);
		partial void OnActivityDescriptionChanged();
		partial void OnApplyerChanging(string value);
		partial void OnApplyerChanged();
		partial void OnEventNameChanging(string value);
		partial void OnEventNameChanged();
		partial void OnStatusChanging(string value);
		partial void OnStatusChanged();
		partial void OnNextStateChanging(string value);
		partial void OnNextStateChanged();
    #endregion
		
		
		#region UserActivities构造函数
		/// <summary>
		/// 构造新的UserActivities实体
		/// </summary>
		public UserActivities()
		{
			this.Initialize();
		}
        #endregion
		
		[DataMember(Order=1)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityGuid", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ActivityGuid
		{
            get
			{
				return this._ActivityGuid;
			}
            set
			{
				// Unlike the child class's key setter, this one has no association check; children
				// already in the sets keep the ActivityGuid they copied earlier.
				if ((this._ActivityGuid != value))
				{
					// Changing hook, PropertyChanging, write, PropertyChanged, Changed hook, in
					// this order for every scalar column.
					this.OnActivityGuidChanging(value);
					this.SendPropertyChanging();
					this._ActivityGuid = value;
					this.SendPropertyChanged("ActivityGuid");
					this.OnActivityGuidChanged();
				}
			}
		}
		
		[DataMember(Order=2)]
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
					this.OnWorkflowGuidChanging(value);
					this.SendPropertyChanging();
					this._WorkflowGuid = value;
					this.SendPropertyChanged("WorkflowGuid");
					this.OnWorkflowGuidChanged();
				}
			}
		}
		
		[DataMember(Order=3)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateAt", DbType="DateTime NOT NULL")]
		public System.DateTime CreateAt
		{
            get
			{
				return this._CreateAt;
			}
            set
			{
				if ((this._CreateAt != value))
				{
					this.OnCreateAtChanging(value);
					this.SendPropertyChanging();
					this._CreateAt = value;
					this.SendPropertyChanged("CreateAt");
					this.OnCreateAtChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this image column out of the optimistic concurrency comparison
		/// when the row is updated.
		/// </summary>
		[DataMember(Order=4)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Config", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Config
		{
            get
			{
				return this._Config;
			}
            set
			{
				if ((this._Config != value))
				{
					this.OnConfigChanging(value);
					this.SendPropertyChanging();
					this._Config = value;
					this.SendPropertyChanged("Config");
					this.OnConfigChanged();
				}
			}
		}
		
		[DataMember(Order=5)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Worktype", DbType="NVarChar(50)")]
		public string Worktype
		{
            get
			{
				return this._Worktype;
			}
            set
			{
				// A string != test treats null and empty as different, so switching between them
				// on these nullable NVarChar columns raises change events.
				if ((this._Worktype != value))
				{
					this.OnWorktypeChanging(value);
					this.SendPropertyChanging();
					this._Worktype = value;
					this.SendPropertyChanged("Worktype");
					this.OnWorktypeChanged();
				}
			}
		}
		
		[DataMember(Order=6)]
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
					this.OnCauseNameChanging(value);
					this.SendPropertyChanging();
					this._CauseName = value;
					this.SendPropertyChanged("CauseName");
					this.OnCauseNameChanged();
				}
			}
		}
		
		[DataMember(Order=7)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityName", DbType="NVarChar(500)")]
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
					this.OnActivityNameChanging(value);
					this.SendPropertyChanging();
					this._ActivityName = value;
					this.SendPropertyChanged("ActivityName");
					this.OnActivityNameChanged();
				}
			}
		}
		
		[DataMember(Order=8)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityTypeName", DbType="NVarChar(500)")]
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
					this.OnActivityTypeNameChanging(value);
					this.SendPropertyChanging();
					this._ActivityTypeName = value;
					this.SendPropertyChanged("ActivityTypeName");
					this.OnActivityTypeNameChanged();
				}
			}
		}
		
		/// <summary>
		/// NText is also excluded from the concurrency check on update.
		/// </summary>
		[DataMember(Order=9)]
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
					this.OnActivityDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ActivityDescription = value;
					this.SendPropertyChanged("ActivityDescription");
					this.OnActivityDescriptionChanged();
				}
			}
		}
		
		[DataMember(Order=10)]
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
					this.OnApplyerChanging(value);
					this.SendPropertyChanging();
					this._Applyer = value;
					this.SendPropertyChanged("Applyer");
					this.OnApplyerChanged();
				}
			}
		}
		
		[DataMember(Order=11)]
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
					this.OnEventNameChanging(value);
					this.SendPropertyChanging();
					this._EventName = value;
					this.SendPropertyChanged("EventName");
					this.OnEventNameChanged();
				}
			}
		}
		
		[DataMember(Order=12)]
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
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[DataMember(Order=13)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextState", DbType="NVarChar(50)")]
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
					this.OnNextStateChanging(value);
					this.SendPropertyChanging();
					this._NextState = value;
					this.SendPropertyChanged("NextState");
					this.OnNextStateChanged();
				}
			}
		}
		
		/// <summary>
		/// EmitDefaultValue=false together with the null return below leaves this member out of the
		/// output when the set was never loaded or assigned.
		/// </summary>
		[DataMember(Order=14, EmitDefaultValue=false)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserActivities_UserActivitesWorkItems", Storage="_UserActivitesWorkItems", ThisKey="ActivityGuid", OtherKey="ActivityGuid")]
		public EntitySet<UserActivitesWorkItems> UserActivitesWorkItems
		{
            get
			{
				// Returns null only while serializing and only for an unloaded set, so the
				// serializer does not enumerate it; at any other time the live set is returned.
				if (serializing && !this._UserActivitesWorkItems.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._UserActivitesWorkItems;
			}
            set
			{
				// Assign copies the given items into the existing set rather than storing the
				// passed object, so the attach and detach handlers still run for each child.
				this._UserActivitesWorkItems.Assign(value);
			}
		}
		
        /// <summary>
        /// Same rules as UserActivitesWorkItems, applied to the assignment children.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserActivities_UserActivityAssignments", Storage="_UserActivityAssignments", ThisKey="ActivityGuid", OtherKey="ActivityGuid")]
		[DataMember(Order=15, EmitDefaultValue=false)]
		public EntitySet<UserActivityAssignments> UserActivityAssignments
		{
            get
			{
				if (serializing && !this._UserActivityAssignments.HasLoadedOrAssignedValues)
				{
					return null;
				}
				return this._UserActivityAssignments;
			}
            set
			{
				this._UserActivityAssignments.Assign(value);
			}
		}

		/// <summary>
		/// Raised by SendPropertyChanging with the shared empty-name args, before any column or
		/// association change.
		/// </summary>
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

		#region 关联同步方法
		
		/// <summary>
		/// The EntitySet calls this when a child is added; assigning the child's UserActivities
		/// copies this ActivityGuid into the child's key field.
		/// </summary>
		private void attach_UserActivitesWorkItems(UserActivitesWorkItems entity)
		{
			// The parent raises PropertyChanging as well, because its set of children is changing.
			this.SendPropertyChanging();
			entity.UserActivities = this;
		}
		
		/// <summary>
		/// Called when a child leaves the set; nulling its reference resets the child's
		/// ActivityGuid to Guid.Empty.
		/// </summary>
		private void detach_UserActivitesWorkItems(UserActivitesWorkItems entity)
		{
			this.SendPropertyChanging();
			entity.UserActivities = null;
		}
		
		/// <summary>
		/// Assigns the child's UserActivities back-reference when an assignment is added to the
		/// set.
		/// </summary>
		private void attach_UserActivityAssignments(UserActivityAssignments entity)
		{
			this.SendPropertyChanging();
			entity.UserActivities = this;
		}
		
		/// <summary>
		/// Removes the child's UserActivities back-reference when an assignment leaves the set.
		/// </summary>
		private void detach_UserActivityAssignments(UserActivityAssignments entity)
		{
			this.SendPropertyChanging();
			entity.UserActivities = null;
		}

        #endregion

		// Private Methods
		
		private void Initialize()
		{
			// The handlers are bound to this instance here, so every instance, whether constructed
			// or deserialized, gets sets that maintain back-references to it.
			this._UserActivitesWorkItems = new EntitySet<UserActivitesWorkItems>(new Action<UserActivitesWorkItems>(this.attach_UserActivitesWorkItems), new Action<UserActivitesWorkItems>(this.detach_UserActivitesWorkItems));
			this._UserActivityAssignments = new EntitySet<UserActivityAssignments>(new Action<UserActivityAssignments>(this.attach_UserActivityAssignments), new Action<UserActivityAssignments>(this.detach_UserActivityAssignments));
			// OnCreated runs after both sets exist, so a hook implementation can use them.
			OnCreated();
		}

		/// <summary>
		/// Without this rebuild a deserialized instance would have null set fields, and the
		/// association getters and setters would throw.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}
		
		/// <summary>
		/// True only between OnSerializing and OnSerialized; the association getters read it to
		/// hide sets that were never loaded.
		/// </summary>
		private bool serializing = false;
		
		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			// Set before the serializer reads any member, so the getters can hide unloaded sets.
			serializing = true;
		}
		
		[OnSerialized()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			// Cleared afterward, so normal reads get the live set and load it as usual.
			serializing = false;
		}
	}
}

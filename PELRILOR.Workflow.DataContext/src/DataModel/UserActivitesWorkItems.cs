/*
 * Maps one row of dbo.UserActivitesWorkItems, which links a UserActivities record by ActivityGuid
 * to a WorkItems record by WorkName; the two columns together form the primary key. A key setter
 * throws once its matching association has been loaded or assigned, so keys are normally set
 * through the WorkItems and UserActivities properties. Those properties copy the parent's key into
 * the field and keep the parent's UserActivitesWorkItems set in step. Every change raises
 * PropertyChanging before the write and PropertyChanged after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace PELRILOR.Workflows.DataModel
{
	/// <summary>
	///  数据列实体类UserActivitesWorkItems 
	/// </summary>
    [DataContract(Name="UserActivitesWorkItems")]
	[Table(Name="dbo.UserActivitesWorkItems")]
    public partial class UserActivitesWorkItems : INotifyPropertyChanging, INotifyPropertyChanged
    {
		/// <summary>
		/// A single shared args object with an empty property name, reused by every
		/// PropertyChanging event so that no change allocates one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		
		private System.Guid _ActivityGuid;

		private string _WorkName;

		/// <summary>
		/// default(EntityRef) starts with no entity and HasLoadedOrAssignedValue false, so the key
		/// setters stay usable until an association is set.
		/// </summary>
		private EntityRef<WorkItems> _WorkItems;

		private EntityRef<UserActivities> _UserActivities;

		#region 可扩展性方法定义
		/// <summary>
		/// Partial hooks; the compiler drops any call to a hook that no other part of the class
		/// implements.
		/// </summary>
		partial void OnCreated();
		partial void OnActivityGuidChanging(System.Guid value);
		partial void OnActivityGuidChanged();
		partial void OnWorkNameChanging(string value);
		partial void OnWorkNameChanged();
		#endregion
		
		
		#region UserActivitesWorkItems构造函数
		/// <summary>
		/// 构造新的UserActivitesWorkItems实体
		/// </summary>
		public UserActivitesWorkItems()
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
				if ((this._ActivityGuid != value))
				{
					// After the reference holds a value, the key must follow the referenced row,
					// so changing the raw Guid here throws instead of letting key and reference
					// disagree.
					if (this._UserActivities.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The order is: hook, PropertyChanging, write, PropertyChanged with the name,
					// hook; a value equal to the current one skips all of it.
					this.OnActivityGuidChanging(value);
					this.SendPropertyChanging();
					this._ActivityGuid = value;
					this.SendPropertyChanged("ActivityGuid");
					this.OnActivityGuidChanged();
				}
			}
		}
		
		[DataMember(Order=2)]
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkName", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					if (this._WorkItems.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnWorkNameChanging(value);
					this.SendPropertyChanging();
					this._WorkName = value;
					this.SendPropertyChanged("WorkName");
					this.OnWorkNameChanged();
				}
			}
		}


        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkItems_UserActivitesWorkItems", Storage="_WorkItems", ThisKey="WorkName", OtherKey="WorkName", IsForeignKey=true)]
		public WorkItems WorkItems
		{
            get
			{
				return this._WorkItems.Entity;
			}
            set
			{
				WorkItems previousValue = this._WorkItems.Entity;
				// Also runs on the first assignment even when the value is null, so assigning null
				// to a never-set reference still marks it assigned and clears the key.
				if (((previousValue != value) 
							|| (this._WorkItems.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that a parent handler calling
						// back into this setter finds nothing left to change.
						this._WorkItems.Entity = null;
						previousValue.UserActivitesWorkItems.Remove(this);
					}
					this._WorkItems.Entity = value;
					if ((value != null))
					{
						value.UserActivitesWorkItems.Add(this);
						// The key is written straight to the field because the WorkName setter
						// would now throw, since the reference is assigned.
						this._WorkName = value.WorkName;
					}
					else
					{
						// A null parent leaves WorkName null.
						this._WorkName = default(string);
					}
					this.SendPropertyChanged("WorkItems");
				}
			}
		}


        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserActivities_UserActivitesWorkItems", Storage="_UserActivities", ThisKey="ActivityGuid", OtherKey="ActivityGuid", IsForeignKey=true)]
		public UserActivities UserActivities
		{
            get
			{
				return this._UserActivities.Entity;
			}
            set
			{
				UserActivities previousValue = this._UserActivities.Entity;
				if (((previousValue != value) 
							|| (this._UserActivities.HasLoadedOrAssignedValue == false)))
				{
					// Removing from the old parent's set runs that parent's detach handler, which
					// sets this property to null; Entity is already null and marked assigned, so
					// that nested call does nothing.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserActivities.Entity = null;
						previousValue.UserActivitesWorkItems.Remove(this);
					}
					// Entity is set before Add, so the parent's attach handler, which assigns this
					// property back to the parent, finds the same value and returns.
					this._UserActivities.Entity = value;
					if ((value != null))
					{
						value.UserActivitesWorkItems.Add(this);
						this._ActivityGuid = value.ActivityGuid;
					}
					else
					{
						// With no parent the key falls back to Guid.Empty.
						this._ActivityGuid = default(System.Guid);
					}
					this.SendPropertyChanged("UserActivities");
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
		

		// Private Methods
		
		private void Initialize()
		{
			// Also called before deserialization; it resets both references to their unset state
			// and runs OnCreated.
			this._WorkItems = default(EntityRef<WorkItems>);
			this._UserActivities = default(EntityRef<UserActivities>);
			OnCreated();
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so this callback gives a deserialized
		/// instance the same starting state as a new one.
		/// </summary>
		[OnDeserializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}
    }
}

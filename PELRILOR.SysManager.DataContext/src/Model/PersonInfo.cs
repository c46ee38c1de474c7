/*
 * Maps one row of dbo.PersonInfo for LINQ to SQL and carries it through data-contract
 * serialization. Setters notify only on a real change, and a handler hooked in by Initialize
 * raises the Modify flag on the inherited _dbstate. The person owns two child sets keyed by Userid
 * and a one-to-one UserRights reference. It also holds a department reference, stored both as the
 * Deptid column and as the OrganizationInfo entity. Once that entity is loaded, the department
 * must be changed through OrganizationInfo, since the Deptid setter then refuses. The
 * serialization hooks suppress associations that were never loaded.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace PELRILOR.SysManager.Model
{
	[Serializable]
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.PersonInfo")]
	[System.Runtime.Serialization.DataContractAttribute]
	public class PersonInfo : DbState, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging notification, so listeners are not told which member is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _Userid;
		private string _Code;
		private string _RealName;
		/// <summary>
		/// Holds the department key. The Deptid setter writes it only while no department entity is
		/// loaded or assigned; otherwise the OrganizationInfo setter writes it directly.
		/// </summary>
		private System.Nullable<System.Guid> _Deptid;
		private string _UserLogin;
		private string _Password;
		private string _Email;
		private string _MobilePhone;
		private System.Nullable<System.DateTime> _CreateDate;
		private System.Nullable<System.DateTime> _LastActivityDate;
		private System.Nullable<System.DateTime> _LastLoginDate;
		private System.Nullable<System.DateTime> _LastPasswordChangedDate;
		private System.Nullable<int> _LastUseItem;
		private System.Nullable<short> _OpenModel;
		private string _InitPage;
		private System.Nullable<short> _MenuShowType;
		private System.Nullable<short> _State;
		private string _Manages;
		private System.Data.Linq.EntitySet<UserPost> _UserPost;
		private System.Data.Linq.EntitySet<GrpUser> _GrpUser;
		/// <summary>
		/// Both references start as default EntityRef values, meaning unloaded and unassigned.
		/// Their HasLoadedOrAssignedValue drives the Deptid guard, the UserRights serialization
		/// check and the first-assignment case in the reference setters.
		/// </summary>
		private EntityRef<UserRight> _UserRights;
		private EntityRef<OrganizationInfo> _OrganizationInfo;
		/// <summary>
		/// True only between OnSerializing and OnSerialized; the association getters read it to
		/// return null for anything never loaded.
		/// </summary>
		bool serializing = false;
		#region 构建和析构

		public PersonInfo()
		{
			this.Initialize();
		}

		#endregion
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_Userid", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		[System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public System.Guid Userid
		{
			get
			{
				return this._Userid;
			}
			set
			{
				// The inequality test guards every scalar setter here, so re-assigning the current
				// value raises no events and does not set the Modify flag.
				if ((this._Userid != value))
				{
					this.SendPropertyChanging();
					this._Userid = value;
					this.SendPropertyChanged("Userid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(30)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells the mapping that this column holds no nulls, but the setter itself
		/// does not check, the same as for Manages below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RealName", DbType="NVarChar(50)", CanBeNull=false)]
		[System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public string RealName
		{
			get
			{
				return this._RealName;
			}
			set
			{
				if ((this._RealName != value))
				{
					this.SendPropertyChanging();
					this._RealName = value;
					this.SendPropertyChanged("RealName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deptid", DbType="UniqueIdentifier")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public System.Nullable<System.Guid> Deptid
		{
			get
			{
				return this._Deptid;
			}
			set
			{
				if ((this._Deptid != value))
				{
					// Once the OrganizationInfo reference is loaded or assigned, changing the raw
					// key here would leave key and entity out of step, so LINQ to SQL's standard
					// exception is thrown; assign OrganizationInfo instead. The check sits inside
					// the inequality test, so re-setting the current key never throws.
					if (this._OrganizationInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Deptid = value;
					this.SendPropertyChanged("Deptid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserLogin", DbType="NVarChar(50)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public string UserLogin
		{
			get
			{
				return this._UserLogin;
			}
			set
			{
				if ((this._UserLogin != value))
				{
					this.SendPropertyChanging();
					this._UserLogin = value;
					this.SendPropertyChanged("UserLogin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(25)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(70)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MobilePhone", DbType="VarChar(15)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=8)]
		public string MobilePhone
		{
			get
			{
				return this._MobilePhone;
			}
			set
			{
				if ((this._MobilePhone != value))
				{
					this.SendPropertyChanging();
					this._MobilePhone = value;
					this.SendPropertyChanged("MobilePhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=9)]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastActivityDate", DbType="DateTime")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=10)]
		public System.Nullable<System.DateTime> LastActivityDate
		{
			get
			{
				return this._LastActivityDate;
			}
			set
			{
				if ((this._LastActivityDate != value))
				{
					this.SendPropertyChanging();
					this._LastActivityDate = value;
					this.SendPropertyChanged("LastActivityDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastLoginDate", DbType="DateTime")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=11)]
		public System.Nullable<System.DateTime> LastLoginDate
		{
			get
			{
				return this._LastLoginDate;
			}
			set
			{
				if ((this._LastLoginDate != value))
				{
					this.SendPropertyChanging();
					this._LastLoginDate = value;
					this.SendPropertyChanged("LastLoginDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastPasswordChangedDate", DbType="DateTime")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=12)]
		public System.Nullable<System.DateTime> LastPasswordChangedDate
		{
			get
			{
				return this._LastPasswordChangedDate;
			}
			set
			{
				if ((this._LastPasswordChangedDate != value))
				{
					this.SendPropertyChanging();
					this._LastPasswordChangedDate = value;
					this.SendPropertyChanged("LastPasswordChangedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUseItem", DbType="Int")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=13)]
		public System.Nullable<int> LastUseItem
		{
			get
			{
				return this._LastUseItem;
			}
			set
			{
				if ((this._LastUseItem != value))
				{
					this.SendPropertyChanging();
					this._LastUseItem = value;
					this.SendPropertyChanged("LastUseItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenModel", DbType="SmallInt")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=14)]
		public System.Nullable<short> OpenModel
		{
			get
			{
				return this._OpenModel;
			}
			set
			{
				if ((this._OpenModel != value))
				{
					this.SendPropertyChanging();
					this._OpenModel = value;
					this.SendPropertyChanged("OpenModel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InitPage", DbType="VarChar(50)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=15)]
		public string InitPage
		{
			get
			{
				return this._InitPage;
			}
			set
			{
				if ((this._InitPage != value))
				{
					this.SendPropertyChanging();
					this._InitPage = value;
					this.SendPropertyChanged("InitPage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuShowType", DbType="SmallInt")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=16)]
		public System.Nullable<short> MenuShowType
		{
			get
			{
				return this._MenuShowType;
			}
			set
			{
				if ((this._MenuShowType != value))
				{
					this.SendPropertyChanging();
					this._MenuShowType = value;
					this.SendPropertyChanged("MenuShowType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="SmallInt")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=17)]
		public System.Nullable<short> State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Manages", DbType="NVarChar(200)", CanBeNull=false)]
		[System.Runtime.Serialization.DataMemberAttribute(Order=18)]
		public string Manages
		{
			get
			{
				return this._Manages;
			}
			set
			{
				if ((this._Manages != value))
				{
					this.SendPropertyChanging();
					this._Manages = value;
					this.SendPropertyChanged("Manages");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PersonInfo_UserPost", Storage="_UserPost", OtherKey="Userid")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=19,EmitDefaultValue=false)]
		public EntitySet<UserPost> UserPost
		{
			get
			{
				// While serializing, an unloaded set yields null and EmitDefaultValue=false drops
				// it, so serialization does not pull the person's posts from the database; GrpUser
				// below behaves the same.
				if (serializing&&!this._UserPost.HasLoadedOrAssignedValues)
				    return null;
                return this._UserPost;
			}
			set
			{
				// Assign swaps the set's contents, and the attach and detach callbacks update the
				// back-reference of each item that enters or leaves.
				this._UserPost.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PersonInfo_GrpUser", Storage="_GrpUser", OtherKey="Userid")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=20,EmitDefaultValue=false)]
		public EntitySet<GrpUser> GrpUser
		{
			get
			{
				if (serializing&&!this._GrpUser.HasLoadedOrAssignedValues)
				    return null;
                return this._GrpUser;
			}
			set
			{
				this._GrpUser.Assign(value);
			}
		}
		
		/// <summary>
		/// A one-to-one link on Userid at both ends. IsForeignKey=false makes this row the parent
		/// side, so the UserRight row carries the reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PersonInfo_UserRight", Storage="_UserRights", ThisKey="Userid", OtherKey="Userid", IsUnique=true, IsForeignKey=false)]
		[System.Runtime.Serialization.DataMemberAttribute(Order=21,EmitDefaultValue=false)]
		public UserRight UserRights
		{
			get
			{
				// Uses the singular HasLoadedOrAssignedValue of EntityRef. A right that was never
				// loaded is serialized as absent instead of being fetched.
				if (serializing&&!this._UserRights.HasLoadedOrAssignedValue)
				    return null;
                return this._UserRights.Entity;
			}
			set
			{
				UserRight previousValue = this._UserRights.Entity;
				// The second condition lets the first assignment through even when both the old
				// and new values are null, so the reference becomes marked as assigned. Example:
				// on a fresh object, setting null runs the body, and afterwards
				// HasLoadedOrAssignedValue is true.
				if (((previousValue != value) 
							|| (this._UserRights.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity field is updated before the other object is touched, so by
						// the time the old or new right has its PersonInfo changed, UserRights
						// here already returns the new state.
						this._UserRights.Entity = null;
						previousValue.PersonInfo = null;
					}
					this._UserRights.Entity = value;
					if ((value != null))
					{
						value.PersonInfo = this;
					}
					this.SendPropertyChanged("UserRights");
				}
			}
		}
		
		/// <summary>
		/// This property has no DataMember attribute, so the department entity is not serialized;
		/// only Deptid carries the department across.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OrganizationInfo_PersonInfo", Storage="_OrganizationInfo", ThisKey="Deptid", IsForeignKey=true)]
		public OrganizationInfo OrganizationInfo
		{
			get
			{
				return this._OrganizationInfo.Entity;
			}
			set
			{
				OrganizationInfo previousValue = this._OrganizationInfo.Entity;
				if (((previousValue != value) 
							|| (this._OrganizationInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OrganizationInfo.Entity = null;
						// The person leaves the old department's PersonInfo collection and joins
						// the new one, keeping both ends of the many-to-one link consistent.
						previousValue.PersonInfo.Remove(this);
					}
					this._OrganizationInfo.Entity = value;
					if ((value != null))
					{
						value.PersonInfo.Add(this);
						// The key is written to the field directly, bypassing the Deptid setter
						// and its guard. No Deptid change event fires, only the OrganizationInfo
						// one below, which still sets Modify. Example: assigning a department with
						// Id X leaves Deptid equal to X; assigning null resets it to null.
						this._Deptid = value.Id;
					}
					else
					{
						this._Deptid = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("OrganizationInfo");
				}
			}
		}

        #region INotifyPropertyChanging, INotifyPropertyChanged Members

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
		
		#endregion
		
		/// <summary>
		/// The set calls this when a post is added: PropertyChanging is raised on this person
		/// first, then the post's PersonInfo is pointed here. The detach counterpart clears it to
		/// null, and the GrpUser pair mirrors both.
		/// </summary>
		private void attach_UserPost(UserPost entity)
		{
			this.SendPropertyChanging();
			entity.PersonInfo = this;
		}
		
		private void detach_UserPost(UserPost entity)
		{
			this.SendPropertyChanging();
			entity.PersonInfo = null;
		}
		
		private void attach_GrpUser(GrpUser entity)
		{
			this.SendPropertyChanging();
			entity.PersonInfo = this;
		}
		
		private void detach_GrpUser(GrpUser entity)
		{
			this.SendPropertyChanging();
			entity.PersonInfo = null;
		}

        #region 扩展方法

        private void Initialize()
        {
            this._UserPost = new EntitySet<UserPost>(new Action<UserPost>(this.attach_UserPost), new Action<UserPost>(this.detach_UserPost));
            this._GrpUser = new EntitySet<GrpUser>(new Action<GrpUser>(this.attach_GrpUser), new Action<GrpUser>(this.detach_GrpUser));
            // Resetting both references to default marks them as unloaded again, which matters
            // when this runs before deserialization on an object whose constructor never ran.
            this._UserRights = default(EntityRef<UserRight>);
            this._OrganizationInfo = default(EntityRef<OrganizationInfo>);
            // OnCreated comes after the associations are set up and is where the Modify-tracking
            // handler is subscribed, so each Initialize call adds exactly one such handler.
            OnCreated();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            // Data-contract deserialization skips the constructor, so this rebuilds the sets,
            // references and change tracking before members are filled in.
            this.Initialize();
        }


        [System.Runtime.Serialization.OnSerializing]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.serializing = true;
        }

        [System.Runtime.Serialization.OnSerialized]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.serializing = false;
        }

        private void OnCreated()
        {
            this.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                // OR-ing sets the Modify flag while keeping any flags already present, and later
                // edits leave the value unchanged after the first.
                this._dbstate = (PELRILOR.Common.DataState)(this._dbstate | PELRILOR.Common.DataState.Modify);
            };
        }

        #endregion

        #region 常用方法
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
                return true;
            // Only the exact same runtime type can be equal, so an instance of a derived class
            // never equals a base instance with the same key.
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            PersonInfo other = (PersonInfo)obj;
            if (other == null)
                return false;
            // Equality rests on the primary key alone; names, dates and every other column are
            // ignored.
            return ((this._Userid == other.Userid));
        }

        public override int GetHashCode()
        {
            // Worked value: 27 * 57 = 1539, so the hash is 1539 times the Userid hash, wrapping on
            // overflow in the default unchecked context; equal Userids always give equal hashes,
            // as Equals requires.
            int hash = 57;
            hash = 27 * hash * this.Userid.GetHashCode();
            return hash;
        }
        #endregion
	}
}

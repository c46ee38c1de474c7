/*
 * Maps one row of the dbo.MessagerInfo table for LINQ to SQL and carries it through data-contract
 * serialization. Each scalar setter raises PropertyChanging and then PropertyChanged, but only
 * when the value really differs. A handler hooked in by Initialize turns every PropertyChanged
 * into the Modify flag on the inherited _dbstate. Three child collections are tied to the message
 * key, and attach and detach callbacks keep each child's back-reference in step. The serialization
 * hooks toggle a flag so that collections never loaded come out as null instead of being fetched.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager.Model
{
	[Serializable]
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.MessagerInfo")]
	[System.Runtime.Serialization.DataContractAttribute]
	public class MessagerInfo : DbState, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging
		/// notification, so listeners learn that something is about to change but not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _MessagerId;
		private string _Title;
		private string _Information;
		private string _HtmlBody;
		private System.Nullable<System.DateTime> _CreateAt;
		private System.Nullable<int> _MessageType;
		/// <summary>
		/// The three sets are created in Initialize rather than in field initializers, so the same
		/// setup runs in the constructor and again before deserialization fills the object.
		/// </summary>
		private System.Data.Linq.EntitySet<AccessoryInfo> _AccessoryInfo;
		private System.Data.Linq.EntitySet<ReceiveBoxInfo> _ReceiveBoxInfo;
		private System.Data.Linq.EntitySet<SendBoxInfo> _SendBoxInfo;
		/// <summary>
		/// True only between OnSerializing and OnSerialized; the collection getters read it to
		/// decide whether to hide children that were never loaded.
		/// </summary>
		bool serializing = false;
		#region 构建和析构

		public MessagerInfo()
		{
			this.Initialize();
		}

		#endregion
		[System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessagerId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid MessagerId
		{
			get
			{
				return this._MessagerId;
			}
			set
			{
				// Comparing first means that writing the same key again raises no events, so the
				// row is not marked as modified; every scalar setter below follows this pattern.
				if ((this._MessagerId != value))
				{
					this.SendPropertyChanging();
					this._MessagerId = value;
					this.SendPropertyChanged("MessagerId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(256)")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if ((this._Title != value))
				{
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this long text column out of the optimistic concurrency
		/// comparison that LINQ to SQL builds on update; HtmlBody below is mapped the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Information", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		[System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public string Information
		{
			get
			{
				return this._Information;
			}
			set
			{
				if ((this._Information != value))
				{
					this.SendPropertyChanging();
					this._Information = value;
					this.SendPropertyChanged("Information");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HtmlBody", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		[System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public string HtmlBody
		{
			get
			{
				return this._HtmlBody;
			}
			set
			{
				if ((this._HtmlBody != value))
				{
					this.SendPropertyChanging();
					this._HtmlBody = value;
					this.SendPropertyChanged("HtmlBody");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateAt", DbType="DateTime")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public System.Nullable<System.DateTime> CreateAt
		{
			get
			{
				return this._CreateAt;
			}
			set
			{
				if ((this._CreateAt != value))
				{
					this.SendPropertyChanging();
					this._CreateAt = value;
					this.SendPropertyChanged("CreateAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageType", DbType="Int")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public System.Nullable<int> MessageType
		{
			get
			{
				return this._MessageType;
			}
			set
			{
				if ((this._MessageType != value))
				{
					this.SendPropertyChanging();
					this._MessageType = value;
					this.SendPropertyChanged("MessageType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessagerInfo_AccessoryInfo", Storage="_AccessoryInfo", OtherKey="MessagerId")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=7,EmitDefaultValue=false)]
		public EntitySet<AccessoryInfo> AccessoryInfo
		{
			get
			{
				// While serializing, a set that was neither loaded nor assigned yields null, which
				// EmitDefaultValue=false then omits, so writing the message does not trigger a
				// deferred load of its children. Outside serialization the live set is returned,
				// and enumerating it may load from the database.
				if (serializing&&!this._AccessoryInfo.HasLoadedOrAssignedValues)
				    return null;
                return this._AccessoryInfo;
			}
			set
			{
				// Assign replaces the set's contents with the given items. The attach and detach
				// callbacks fire for items that enter or leave, so their back-references follow.
				this._AccessoryInfo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessagerInfo_ReceiveBoxInfo", Storage="_ReceiveBoxInfo", OtherKey="MessagerId")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=8,EmitDefaultValue=false)]
		public EntitySet<ReceiveBoxInfo> ReceiveBoxInfo
		{
			get
			{
				if (serializing&&!this._ReceiveBoxInfo.HasLoadedOrAssignedValues)
				    return null;
                return this._ReceiveBoxInfo;
			}
			set
			{
				this._ReceiveBoxInfo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MessagerInfo_SendBoxInfo", Storage="_SendBoxInfo", OtherKey="MessagerId")]
		[System.Runtime.Serialization.DataMemberAttribute(Order=9,EmitDefaultValue=false)]
		public EntitySet<SendBoxInfo> SendBoxInfo
		{
			get
			{
				if (serializing&&!this._SendBoxInfo.HasLoadedOrAssignedValues)
				    return null;
                return this._SendBoxInfo;
			}
			set
			{
				this._SendBoxInfo.Assign(value);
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
		/// The set calls this when a child is added: PropertyChanging is raised on this message
		/// first, then the child's MessagerInfo is pointed here. The detach counterpart clears it
		/// to null on removal, and the receive-box and send-box pairs follow the same pattern.
		/// </summary>
		private void attach_AccessoryInfo(AccessoryInfo entity)
		{
			this.SendPropertyChanging();
			entity.MessagerInfo = this;
		}
		
		private void detach_AccessoryInfo(AccessoryInfo entity)
		{
			this.SendPropertyChanging();
			entity.MessagerInfo = null;
		}
		
		private void attach_ReceiveBoxInfo(ReceiveBoxInfo entity)
		{
			this.SendPropertyChanging();
			entity.MessagerInfo = this;
		}
		
		private void detach_ReceiveBoxInfo(ReceiveBoxInfo entity)
		{
			this.SendPropertyChanging();
			entity.MessagerInfo = null;
		}
		
		private void attach_SendBoxInfo(SendBoxInfo entity)
		{
			this.SendPropertyChanging();
			entity.MessagerInfo = this;
		}
		
		private void detach_SendBoxInfo(SendBoxInfo entity)
		{
			this.SendPropertyChanging();
			entity.MessagerInfo = null;
		}

        #region 扩展方法

        private void Initialize()
        {
            // Each set receives its attach and detach callbacks here; OnCreated runs last because
            // it is where the Modify-tracking handler gets subscribed.
            this._AccessoryInfo = new EntitySet<AccessoryInfo>(new Action<AccessoryInfo>(this.attach_AccessoryInfo), new Action<AccessoryInfo>(this.detach_AccessoryInfo));
            this._ReceiveBoxInfo = new EntitySet<ReceiveBoxInfo>(new Action<ReceiveBoxInfo>(this.attach_ReceiveBoxInfo), new Action<ReceiveBoxInfo>(this.detach_ReceiveBoxInfo));
            this._SendBoxInfo = new EntitySet<SendBoxInfo>(new Action<SendBoxInfo>(this.attach_SendBoxInfo), new Action<SendBoxInfo>(this.detach_SendBoxInfo));
            OnCreated();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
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
                // OR-ing keeps any flags already set, and repeated edits leave the value unchanged
                // after the first.
                this._dbstate = (PELRILOR.Common.DataState)(this._dbstate | PELRILOR.Common.DataState.Modify);
            };
        }

        #endregion

        #region 常用方法
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
                return true;
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            MessagerInfo other = (MessagerInfo)obj;
            if (other == null)
                return false;
            // Identity is the primary key alone, and all other columns are ignored, so two
            // separately loaded copies of the same row compare equal.
            return ((this._MessagerId == other.MessagerId));
        }

        public override int GetHashCode()
        {
            // Worked value: 27 * 57 = 1539, so the result is 1539 times the key's hash, wrapping
            // on overflow in the default unchecked context; equal keys give equal hashes, matching
            // Equals.
            int hash = 57;
            hash = 27 * hash * this.MessagerId.GetHashCode();
            return hash;
        }
        #endregion
	}
}

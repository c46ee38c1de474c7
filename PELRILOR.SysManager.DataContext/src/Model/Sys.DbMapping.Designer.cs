namespace PELRILOR.SysManager.Model
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DataRestrictInfo")]
	[global::System.Runtime.Serialization.DataContractAttribute()][Serializable()]
	public class DataRestrictInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _FormId;
		
		private System.Guid _Postid;
		
		private string _OwnerType;
		
		private System.Nullable<System.Guid> _ControlPostid;
		
		private string _ControlType;
		
		private string _Code;

        private bool _Flags;

		private bool _WithChild;
		
		private string _RestrictType;


		[NonSerialized]
		private EntitySet<ExternalRestrictInfo> _ExternalRestrictInfos;

		private bool serializing = false;

		#region 扩展属性
		
		public DataRestrictInfo()
		{
			Initialize();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormId", DbType="UniqueIdentifier NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public System.Guid FormId
		{
			get
			{
				return this._FormId;
			}
			set
			{
				if ((this._FormId != value))
				{
					this.SendPropertyChanging();
					this._FormId = value;
					this.SendPropertyChanged("FormId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Postid", DbType="UniqueIdentifier NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public System.Guid Ownerid
		{
			get
			{
				return this._Postid;
			}
			set
			{
				if ((this._Postid != value))
				{
					this.SendPropertyChanging();
					this._Postid = value;
					this.SendPropertyChanged("Ownerid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerType", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public string OwnerType
		{
			get
			{
				return this._OwnerType;
			}
			set
			{
				if ((this._OwnerType != value))
				{
					this.SendPropertyChanging();
					this._OwnerType = value;
					this.SendPropertyChanged("OwnerType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ControlPostid", DbType="UniqueIdentifier")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public System.Nullable<System.Guid> Controlid
		{
			get
			{
				return this._ControlPostid;
			}
			set
			{
				if ((this._ControlPostid != value))
				{
					this.SendPropertyChanging();
					this._ControlPostid = value;
					this.SendPropertyChanged("Controlid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ControlType", DbType="NVarChar(20)")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public string ControlType
		{
			get
			{
				return this._ControlType;
			}
			set
			{
				if ((this._ControlType != value))
				{
					this.SendPropertyChanging();
					this._ControlType = value;
					this.SendPropertyChanged("ControlType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Flags", DbType = "Bit")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 8)]
        public bool Flags
        {
            get
            {
                return this._Flags;
            }
            set
            {
                if ((this._Flags != value))
                {
                    this.SendPropertyChanging();
                    this._Flags = value;
                    this.SendPropertyChanged("Flags");
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WithChild", DbType="Bit")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
		public bool WithChild
		{
			get
			{
				return this._WithChild;
			}
			set
			{
				if ((this._WithChild != value))
				{
					this.SendPropertyChanging();
					this._WithChild = value;
					this.SendPropertyChanged("WithChild");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RestrictType", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
		public string RestrictType
		{
			get
			{
				return this._RestrictType;
			}
			set
			{
				if ((this._RestrictType != value))
				{
					this.SendPropertyChanging();
					this._RestrictType = value;
					this.SendPropertyChanged("RestrictType");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DataRestrictInfo_ExternalRestrictInfo", Storage = "_ExternalRestrictInfos", OtherKey = "RestrictId")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 11, EmitDefaultValue = false)]
        public EntitySet<ExternalRestrictInfo> ExternalRestrictInfos
        {
            get
            {
                if ((this.serializing && (this._ExternalRestrictInfos.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this._ExternalRestrictInfos;
            }
            set
            {
                this._ExternalRestrictInfos.Assign(value);
            }
        }

        #endregion

		#region 扩展属性

		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		
		[global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		[global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}

        private List<ExternalRestrictInfo> _Externals = null;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public List<ExternalRestrictInfo> Externals
        {
            get
            {
                if (this._Externals == null)
                {
                    this._Externals = new List<ExternalRestrictInfo>();
                }
                return _Externals;
            }
            set
            {
                this._Externals = value;
            }
        }
		
		#endregion

		#region customer event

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
		
		private void attach_ExternalRestrictInfos(ExternalRestrictInfo entity)
		{
			this.SendPropertyChanging();
			entity.DataRestrictInfo = this;
		}
		
		private void detach_ExternalRestrictInfos(ExternalRestrictInfo entity)
		{
			this.SendPropertyChanging();
			entity.DataRestrictInfo = null;
		}
		#endregion

        #region 扩展方法

        public override bool Equals(object obj)
        {
            if ((this == obj))
                return true;

            if ((obj == null)
                        || (obj.GetType() != this.GetType()))
                return false;

            DataRestrictInfo other = ((DataRestrictInfo)(obj));
            return ((null != other)
                        && (this._Id == other.Id));
        }

        public override int GetHashCode()
        {
            int hash = 57;
            hash = (27 * hash * this._Id.GetHashCode());
            return hash;
        }

        #endregion

		#region 扩展方法

		private void Initialize() {
			this._ExternalRestrictInfos = new EntitySet<ExternalRestrictInfo>(new Action<ExternalRestrictInfo>(this.attach_ExternalRestrictInfos), new Action<ExternalRestrictInfo>(this.detach_ExternalRestrictInfos));
		}

		#endregion
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "")]
    [global::System.Runtime.Serialization.DataContractAttribute()][Serializable()]
    public class ExternalRestrictInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _Id;

        private System.Guid _RestrictId;

        private string _KeyName;

        private string _Expression;

        private string _ValidateType;

        private string _ValidateContext;

        [NonSerialized]
        private EntityRef<DataRestrictInfo> _DataRestrictInfo;

        #region 扩展属性

        public ExternalRestrictInfo()
        {
            Initialize();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RestrictId", DbType = "UniqueIdentifier NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public System.Guid RestrictId
        {
            get
            {
                return this._RestrictId;
            }
            set
            {
                if ((this._RestrictId != value))
                {
                    if (this._DataRestrictInfo.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._RestrictId = value;
                    this.SendPropertyChanged("RestrictId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KeyName", DbType = "NVarChar(50)", CanBeNull = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string FieldName
        {
            get
            {
                return this._KeyName;
            }
            set
            {
                if ((this._KeyName != value))
                {
                    this.SendPropertyChanging();
                    this._KeyName = value;
                    this.SendPropertyChanged("FieldName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Expression", DbType = "NVarChar(50)", CanBeNull = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public string Expression
        {
            get
            {
                return this._Expression;
            }
            set
            {
                if ((this._Expression != value))
                {
                    this.SendPropertyChanging();
                    this._Expression = value;
                    this.SendPropertyChanged("Expression");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValidateType", DbType = "NVarChar(50)", CanBeNull = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string ValidateType
        {
            get
            {
                return this._ValidateType;
            }
            set
            {
                if ((this._ValidateType != value))
                {
                    this.SendPropertyChanging();
                    this._ValidateType = value;
                    this.SendPropertyChanged("ValidateType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValidateContext", DbType = "NVarChar(1000)", CanBeNull = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 6)]
        public string ValidateContext
        {
            get
            {
                return this._ValidateContext;
            }
            set
            {
                if ((this._ValidateContext != value))
                {
                    this.SendPropertyChanging();
                    this._ValidateContext = value;
                    this.SendPropertyChanged("ValidateContext");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "DataRestrictInfo_ExternalRestrictInfo", Storage = "_DataRestrictInfo", ThisKey = "RestrictId", IsForeignKey = true)]
        public DataRestrictInfo DataRestrictInfo
        {
            get
            {
                return this._DataRestrictInfo.Entity;
            }
            set
            {
                DataRestrictInfo previousValue = this._DataRestrictInfo.Entity;
                if (((previousValue != value)
                                || (this._DataRestrictInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._DataRestrictInfo.Entity = null;
                        previousValue.ExternalRestrictInfos.Remove(this);
                    }
                    this._DataRestrictInfo.Entity = value;
                    if ((value != null))
                    {
                        value.ExternalRestrictInfos.Add(this);
                        this._RestrictId = value.Id;
                    }
                    else
                    {
                        this._RestrictId = default(System.Guid);
                    }
                    this.SendPropertyChanged("DataRestrictInfo");
                }
            }
        }

        #endregion

        #region 扩展属性

        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        #endregion

        #region customer event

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

        #region 扩展方法

        public override bool Equals(object obj)
        {
            if ((this == obj))
                return true;

            if ((obj == null)
                        || (obj.GetType() != this.GetType()))
                return false;

            ExternalRestrictInfo other = ((ExternalRestrictInfo)(obj));
            return ((null != other)
                        && (this._Id == other.Id));
        }

        public override int GetHashCode()
        {
            int hash = 57;
            hash = (27 * hash * this._Id.GetHashCode());
            return hash;
        }

        private void Initialize()
        {
            this._DataRestrictInfo = default(EntityRef<DataRestrictInfo>);
        }

        #endregion
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "")]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class DataRightState : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _Id;

        private string _Code;

        private string _State;

        #region 扩展属性

        public DataRightState()
        {
            Initialize();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid FormId
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("FormId");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="NVarChar(200) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public string State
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
		#endregion

		#region customer event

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

		#region 扩展方法

		public override bool Equals(object obj)
		{
			if ((this == obj))
				return true;
			
			if ((obj == null)
						|| (obj.GetType() != this.GetType()))
				return false;
			
			DataRightState other = ((DataRightState)(obj));
			return ((null != other)
						&& ((this.FormId == other.FormId)
							&& (this.Code == other.Code)));
		}
		
		public override int GetHashCode()
		{
			int hash = 57;
			hash = (27 * hash * (this.FormId.GetHashCode() + this.Code.GetHashCode()));
			return hash;
		}
		#endregion

		#region 扩展方法

		private void Initialize() {
			OnCreated();
		}
		#endregion

		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}


        private void OnCreated()
        {
            this._Code = "";
        }
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "")]
    [global::System.Runtime.Serialization.DataContractAttribute()][Serializable()]
    public class MenuAdapter : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _Id;

        private System.Guid _OwnerId;

        private string _OwnerType;

        private System.Guid _MenuRoot;

        private string _MenuType;

        private bool _WithChild;

        private bool _IsActive;

        private EntityRef<MenuInfo> _MenuInfo;

        #region 扩展属性

        public MenuAdapter()
        {
            Initialize();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerId", DbType="UniqueIdentifier NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public System.Guid OwnerId
		{
			get
			{
				return this._OwnerId;
			}
			set
			{
				if ((this._OwnerId != value))
				{
					this.SendPropertyChanging();
					this._OwnerId = value;
					this.SendPropertyChanged("OwnerId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerType", DbType="NVarChar(20)  NOT NULL", CanBeNull=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public string OwnerType
		{
			get
			{
				return this._OwnerType;
			}
			set
			{
				if ((this._OwnerType != value))
				{
					this.SendPropertyChanging();
					this._OwnerType = value;
					this.SendPropertyChanged("OwnerType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuRoot", DbType="UniqueIdentifier NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public System.Guid MenuRoot
		{
			get
			{
				return this._MenuRoot;
			}
			set
			{
				if ((this._MenuRoot != value))
				{
					if (this._MenuInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._MenuRoot = value;
					this.SendPropertyChanged("MenuRoot");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public string MenuType
		{
			get
			{
				return this._MenuType;
			}
			set
			{
				if ((this._MenuType != value))
				{
					this.SendPropertyChanging();
					this._MenuType = value;
					this.SendPropertyChanged("MenuType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WithChild", DbType="Bit")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public bool WithChild
		{
			get
			{
				return this._WithChild;
			}
			set
			{
				if ((this._WithChild != value))
				{
					this.SendPropertyChanging();
					this._WithChild = value;
					this.SendPropertyChanged("WithChild");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "MenuInfo_MenuAdapter", Storage = "_MenuInfo", ThisKey = "MenuRoot", IsForeignKey = true)]
        public MenuInfo MenuInfo
        {
            get
            {
                return this._MenuInfo.Entity;
            }
            set
            {
                MenuInfo previousValue = this._MenuInfo.Entity;
                if (((previousValue != value)
                                || (this._MenuInfo.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._MenuInfo.Entity = null;
                        previousValue.MenuAdapters = null;
                    }
                    this._MenuInfo.Entity = value;
                    if ((value != null))
                    {
                        value.MenuAdapters = this;
                        this._MenuRoot = value.Id;
                    }
                    else
                    {
                        this._MenuRoot = default(System.Guid);
                    }
                    this.SendPropertyChanged("MenuInfo");
                }
            }
        }
        #endregion

        #region 扩展属性
		
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
		#endregion

		#region customer event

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

		#region 扩展方法
		
		public override bool Equals(object obj) {
			if ((this == obj))
				return true;
			
			if ((obj == null) || (obj.GetType() != this.GetType()))
				return false;
			
			MenuAdapter other = ((MenuAdapter)(obj));
			return ((null != other) && (this._Id == other._Id));
		}
		
		public override int GetHashCode() {
			int hash = 57;
			hash = (27 * hash * this._Id.GetHashCode());
			return hash;
		}

        private void Initialize()
        {
            this._MenuInfo = default(EntityRef<MenuInfo>);
        }
		#endregion
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.MenuTree")]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class MenuTree : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _OwnerID;

        private System.Nullable<int> _OwnerType;

        private System.Nullable<System.Guid> _GroupID;

        #region 扩展属性

        public MenuTree()
        {
            Initialize();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OwnerID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public System.Guid OwnerID
        {
            get
            {
                return this._OwnerID;
            }
            set
            {
                if ((this._OwnerID != value))
                {
                    this.SendPropertyChanging();
                    this._OwnerID = value;
                    this.SendPropertyChanged("OwnerID");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OwnerType", DbType="Int")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public System.Nullable<int> OwnerType
		{
			get
			{
				return this._OwnerType;
			}
			set
			{
				if ((this._OwnerType != value))
				{
					this.SendPropertyChanging();
					this._OwnerType = value;
					this.SendPropertyChanged("OwnerType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupID", DbType="UniqueIdentifier")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public System.Nullable<System.Guid> GroupID
		{
			get
			{
				return this._GroupID;
			}
			set
			{
				if ((this._GroupID != value))
				{
					this.SendPropertyChanging();
					this._GroupID = value;
					this.SendPropertyChanged("GroupID");
				}
			}
		}
		#endregion

		#region customer event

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

		#region 扩展方法
		private void Initialize() {
		}
		#endregion
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}
}
#pragma warning restore 1591

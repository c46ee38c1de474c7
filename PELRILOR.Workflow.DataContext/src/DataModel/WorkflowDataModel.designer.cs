#pragma warning disable 1591

namespace PELRILOR.Workflows.DataModel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;
	using PELRILOR.Common.Exceptions;
	using System.Data.Linq.Provider;
	using PELRILOR.BusinessPackage;
	using PELRILOR.Common;
	
[global::System.Serializable]
[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WorkflowConfigers")]
[global::System.Runtime.Serialization.DataContractAttribute()]
public class WorkflowConfigers : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
	private string _ActivityName;
	
	private System.Guid _FormId;
	
	private System.Data.Linq.Binary _Configure;
	
	private EntityRef<WorkflowForms> _WorkflowForms;

	public WorkflowConfigers()
    {
		this.Initialize();
    }

	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivityName", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
    [global::System.Runtime.Serialization.DataMember(Order=1)]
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
    [global::System.Runtime.Serialization.DataMember(Order=2)]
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
				if (this._WorkflowForms.HasLoadedOrAssignedValue)
				{
					throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
				}
				this.SendPropertyChanging();
				this._FormId = value;
				this.SendPropertyChanged("FormId");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Configure", DbType="Image", UpdateCheck=UpdateCheck.Never)]
    [global::System.Runtime.Serialization.DataMember(Order=3)]
	public System.Data.Linq.Binary Configure
	{
		get
		{
			return this._Configure;
		}
		set
		{
			if ((this._Configure != value))
			{
				this.SendPropertyChanging();
				this._Configure = value;
				this.SendPropertyChanged("Configure");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkflowForms_WorkflowConfigers", Storage="_WorkflowForms", ThisKey="FormId", OtherKey="FormId", IsForeignKey=true)]
	public WorkflowForms WorkflowForms
	{
		get
		{
			return this._WorkflowForms.Entity;
		}
		set
		{
			WorkflowForms previousValue = this._WorkflowForms.Entity;
			if (((previousValue != value) 
						|| (this._WorkflowForms.HasLoadedOrAssignedValue == false)))
			{
				this.SendPropertyChanging();
				if ((previousValue != null))
				{
					this._WorkflowForms.Entity = null;
					previousValue.WorkflowConfigers.Remove(this);
				}
				this._WorkflowForms.Entity = value;
				if ((value != null))
				{
					value.WorkflowConfigers.Add(this);
					this._FormId = value.FormId;
				}
				else
				{
					this._FormId = default(System.Guid);
				}
				this.SendPropertyChanged("WorkflowForms");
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
        this._WorkflowForms = default(EntityRef<WorkflowForms>);
    }

    [OnDeserializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context)
    {
        Initialize();
    }
}

[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WorkItems")]
[global::System.Runtime.Serialization.DataContractAttribute()]
public class WorkItems : INotifyPropertyChanging, INotifyPropertyChanged
{
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

    private string workRealName;
    private string _WorkName;
    private string _Worktype;
    private string _Description;
    private string _Reason;
    private System.Nullable<System.DateTime> _RequestAt;
    private System.Nullable<bool> _Approved;
    private string _Conclusion;
    private EntitySet<PrimaryWorks> _PrimaryWorks;
    private EntitySet<UserActivitesWorkItems> _UserActivitesWorkItems;
    private bool serializing = false;

    public virtual string WorkRealName
    {
        get
        {
            if (string.IsNullOrEmpty(this.workRealName) && this._Worktype != null)
            {
                this.workRealName = BusinessHelper.GetFormName(new Guid(this._Worktype));
            }
            return this.workRealName;
        }
    }

    private void OnWorkNameChanging(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new PELRILOR.Common.Exceptions.WarningException("工作项名称为空");
        }
    }

    public override bool Equals(object obj)
    {
        if (this == obj)
            return true;

        if (obj == null || obj.GetType() != this.GetType())
            return false;

        WorkItems target = (WorkItems)obj;
        if (target == null)
            return false;

        return this.WorkName == target.WorkName
            && this.Worktype == target.Worktype;
    }

    public override int GetHashCode()
    {
        int hash = 57;
        hash = 27 * hash * ((this.WorkName == null ? 0 : this.WorkName.GetHashCode()) + (this.Worktype == null ? 0 : this.Worktype.GetHashCode()));
        return hash;
    }

    public WorkItems()
    {
		this.Initialize();
    }
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkName", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
    [global::System.Runtime.Serialization.DataMember(Order=1)]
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
				this.OnWorkNameChanging(value);
				this.SendPropertyChanging();
				this._WorkName = value;
				this.SendPropertyChanged("WorkName");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Worktype", DbType="NVarChar(50)")]
    [global::System.Runtime.Serialization.DataMember(Order=2)]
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
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NText", UpdateCheck=UpdateCheck.Never)]
    [global::System.Runtime.Serialization.DataMember(Order=3)]
	public string Description
	{
		get
		{
			return this._Description;
		}
		set
		{
			if ((this._Description != value))
			{
				this.SendPropertyChanging();
				this._Description = value;
				this.SendPropertyChanged("Description");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="NText", UpdateCheck=UpdateCheck.Never)]
    [global::System.Runtime.Serialization.DataMember(Order=4)]
	public string Reason
	{
		get
		{
			return this._Reason;
		}
		set
		{
			if ((this._Reason != value))
			{
				this.SendPropertyChanging();
				this._Reason = value;
				this.SendPropertyChanged("Reason");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestAt", DbType="DateTime")]
    [global::System.Runtime.Serialization.DataMember(Order=5)]
	public System.Nullable<System.DateTime> RequestAt
	{
		get
		{
			return this._RequestAt;
		}
		set
		{
			if ((this._RequestAt != value))
			{
				this.SendPropertyChanging();
				this._RequestAt = value;
				this.SendPropertyChanged("RequestAt");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approved", DbType="Bit")]
    [global::System.Runtime.Serialization.DataMember(Order=6)]
	public System.Nullable<bool> Approved
	{
		get
		{
			return this._Approved;
		}
		set
		{
			if ((this._Approved != value))
			{
				this.SendPropertyChanging();
				this._Approved = value;
				this.SendPropertyChanged("Approved");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Conclusion", DbType="NText", UpdateCheck=UpdateCheck.Never)]
    [global::System.Runtime.Serialization.DataMember(Order=7)]
	public string Conclusion
	{
		get
		{
			return this._Conclusion;
		}
		set
		{
			if ((this._Conclusion != value))
			{
				this.SendPropertyChanging();
				this._Conclusion = value;
				this.SendPropertyChanged("Conclusion");
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkItems_PrimaryWorks", Storage="_PrimaryWorks", ThisKey="WorkName", OtherKey="WorkName")]
	[global::System.Runtime.Serialization.DataMember(Order=8, EmitDefaultValue=false)]
	public EntitySet<PrimaryWorks> PrimaryWorks
	{
		get
		{
			if ((this.serializing && (this._PrimaryWorks.HasLoadedOrAssignedValues == false)))
				return null;
			return this._PrimaryWorks;
		}
		set
		{
			this._PrimaryWorks.Assign(value);
		}
	}
	
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkItems_UserActivitesWorkItems", Storage="_UserActivitesWorkItems", ThisKey="WorkName", OtherKey="WorkName")]
	[global::System.Runtime.Serialization.DataMember(Order=9, EmitDefaultValue=false)]
	public EntitySet<UserActivitesWorkItems> UserActivitesWorkItems
	{
		get
		{
			if ((this.serializing && (this._UserActivitesWorkItems.HasLoadedOrAssignedValues == false)))
				return null;
			return this._UserActivitesWorkItems;
		}
		set
		{
			this._UserActivitesWorkItems.Assign(value);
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
	
    private void attach_PrimaryWorks(PrimaryWorks entity)
    {
        this.SendPropertyChanging();
        entity.WorkItems = this;
    }
	
    private void detach_PrimaryWorks(PrimaryWorks entity)
    {
        this.SendPropertyChanging();
        entity.WorkItems = null;
    }
	
    private void attach_UserActivitesWorkItems(UserActivitesWorkItems entity)
    {
        this.SendPropertyChanging();
        entity.WorkItems = this;
    }
	
    private void detach_UserActivitesWorkItems(UserActivitesWorkItems entity)
    {
        this.SendPropertyChanging();
        entity.WorkItems = null;
    }

    private void Initialize()
    {
        this._PrimaryWorks = new EntitySet<PrimaryWorks>(new Action<PrimaryWorks>(this.attach_PrimaryWorks), new Action<PrimaryWorks>(this.detach_PrimaryWorks));
        this._UserActivitesWorkItems = new EntitySet<UserActivitesWorkItems>(new Action<UserActivitesWorkItems>(this.attach_UserActivitesWorkItems), new Action<UserActivitesWorkItems>(this.detach_UserActivitesWorkItems));
    }

    [OnDeserializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnDeserializing(StreamingContext context)
    {
        Initialize();
    }

    [OnSerializing]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnSerializing(StreamingContext context)
    {
        serializing = true;
    }

    [OnSerialized]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void OnSerialized(StreamingContext context)
    {
        serializing = false;
    }
}
}
#pragma warning restore 1591

/*
 * Maps rows of the dbo.WorkflowForms table to objects for LINQ to SQL and for DataContract
 * serialization. Each column property raises PropertyChanging before a write and PropertyChanged
 * after it, and only when the value actually differs, so change tracking can capture original
 * values. The WorkflowConfigers collection is an EntitySet joined on FormId, and its attach and
 * detach callbacks keep each child's back-reference pointing at this form. The serialization hooks
 * switch a flag so that an unloaded collection is not pulled in during serialization, and
 * deserialization rebuilds the EntitySet because constructors do not run then.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace PELRILOR.Workflows.DataModel
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WorkflowForms")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	[global::System.Serializable]
	public class WorkflowForms : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, which avoids an allocation per write, but listeners cannot tell which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _FormId;
		
		private string _Workflow;
		
		private string _Designes;

		private EntitySet<WorkflowConfigers> _WorkflowConfigers;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		
		public WorkflowForms()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FormId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public System.Guid FormId
		{
			get
			{
				return this._FormId;
			}
			set
			{
				// An equal value skips both events, so assigning the same Guid does not mark the
				// entity as changed.
				if ((this._FormId != value))
				{
					this.SendPropertyChanging();
					this._FormId = value;
					this.SendPropertyChanged("FormId");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this NText column out of the optimistic concurrency comparison
		/// when an update is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Workflow", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public string Workflow
		{
			get
			{
				return this._Workflow;
			}
			set
			{
				if ((this._Workflow != value))
				{
					this.SendPropertyChanging();
					this._Workflow = value;
					this.SendPropertyChanged("Workflow");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Designes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		public string Designes
		{
			get
			{
				return this._Designes;
			}
			set
			{
				if ((this._Designes != value))
				{
					this.SendPropertyChanging();
					this._Designes = value;
					this.SendPropertyChanged("Designes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkflowForms_WorkflowConfigers", Storage="_WorkflowConfigers", ThisKey="FormId", OtherKey="FormId")]
		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public EntitySet<WorkflowConfigers> WorkflowConfigers
		{
			get
			{
				// While serializing, a collection that was never loaded or assigned returns null,
				// and because EmitDefaultValue is false the member is then omitted rather than
				// triggering a database load.
				if ((serializing && (this._WorkflowConfigers.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._WorkflowConfigers;
			}
			set
			{
				// Assign swaps the set's contents, and the attach and detach callbacks run for the
				// entities involved.
				this._WorkflowConfigers.Assign(value);
			}
		}
		
		private bool serializing;
		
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
		
		private void attach_WorkflowConfigers(WorkflowConfigers entity)
		{
			// The change notification fires before the child's reference is rewritten, so tracking
			// sees this form as modified first.
			this.SendPropertyChanging();
			entity.WorkflowForms = this;
		}
		
		private void detach_WorkflowConfigers(WorkflowConfigers entity)
		{
			this.SendPropertyChanging();
			entity.WorkflowForms = null;
		}

		private void Initialize()
        {
			// Both the constructor and OnDeserializing call this, because the WorkflowConfigers
			// getter and setter would throw on a null EntitySet.
			_WorkflowConfigers = new EntitySet<WorkflowConfigers>(new Action<WorkflowConfigers>(this.attach_WorkflowConfigers), new Action<WorkflowConfigers>(this.detach_WorkflowConfigers));
		}

		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

		[global::System.Runtime.Serialization.OnSerializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			// The flag stays true only until OnSerialized clears it, and it only affects the
			// WorkflowConfigers getter.
			this.serializing = true;
		}

		[global::System.Runtime.Serialization.OnSerialized()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
#pragma warning restore 1591

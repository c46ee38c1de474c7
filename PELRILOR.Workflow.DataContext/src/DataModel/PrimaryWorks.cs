/*
 * Maps one row of dbo.PrimaryWorks for LINQ to SQL and for data-contract serialization, keyed by
 * the pair WorkflowGuid and WorkName. Each half of that key is also a foreign key: WorkflowGuid
 * points at a WorkflowTracking row and WorkName at a WorkItems row. The two association setters
 * copy the parent's key into the matching field and keep the parent's PrimaryWorks collection in
 * step. Every setter raises PropertyChanging before writing and PropertyChanged after, so a change
 * tracker can take the old state first. Initialize resets both entity references and runs from the
 * constructor and again before deserialization.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Workflows.DataModel
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrimaryWorks")]
	[DataContract]
	public class PrimaryWorks : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// nothing is allocated per change; listeners learn only that something on this object is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _WorkflowGuid;

		private string _WorkName;

		private string _Applyer;

		private EntityRef<WorkItems> _WorkItems;

		private EntityRef<WorkflowTracking> _WorkflowTracking;

		public PrimaryWorks()
		{
			this.Initialize();
		}
		
		[DataMember(Order = 1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkflowGuid", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					// Once a WorkflowTracking parent is loaded or assigned, the key may only
					// change through that association, so a direct write of a different value
					// throws; writing the same value skips the check.
					if (this._WorkflowTracking.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._WorkflowGuid = value;
					this.SendPropertyChanged("WorkflowGuid");
				}
			}
		}
		
		[DataMember(Order = 2)]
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
					// Same rule as WorkflowGuid, tied to the WorkItems reference.
					if (this._WorkItems.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._WorkName = value;
					this.SendPropertyChanged("WorkName");
				}
			}
		}
		
		[DataMember(Order = 3)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkItems_PrimaryWorks", Storage="_WorkItems", ThisKey="WorkName", OtherKey="WorkName", IsForeignKey=true)]
		public WorkItems WorkItems
		{
			get
			{
				return this._WorkItems.Entity;
			}
			set
			{
				WorkItems previousValue = this._WorkItems.Entity;
				// The second test makes the first assignment always run, even of null, so an
				// unloaded reference becomes an assigned one.
				if (((previousValue != value) 
							|| (this._WorkItems.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this side before removing from the old parent means any call
						// back into this setter with null finds null already stored on an assigned
						// reference and changes nothing.
						this._WorkItems.Entity = null;
						previousValue.PrimaryWorks.Remove(this);
					}
					this._WorkItems.Entity = value;
					if ((value != null))
					{
						value.PrimaryWorks.Add(this);
						// Writes the field rather than the WorkName property, because the property
						// would throw now that the reference holds a value; a parent whose
						// WorkName is "A" sets this key half to "A".
						this._WorkName = value.WorkName;
					}
					else
					{
						this._WorkName = default(string);
					}
					this.SendPropertyChanged("WorkItems");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="WorkflowTracking_PrimaryWorks", Storage="_WorkflowTracking", ThisKey="WorkflowGuid", OtherKey="WorkflowGuid", IsForeignKey=true)]
		public WorkflowTracking WorkflowTracking
		{
			get
			{
				return this._WorkflowTracking.Entity;
			}
			set
			{
				WorkflowTracking previousValue = this._WorkflowTracking.Entity;
				if (((previousValue != value) 
							|| (this._WorkflowTracking.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._WorkflowTracking.Entity = null;
						previousValue.PrimaryWorks.Remove(this);
					}
					this._WorkflowTracking.Entity = value;
					if ((value != null))
					{
						value.PrimaryWorks.Add(this);
						// Same syncing as WorkItems; with a null parent the key half falls back to
						// Guid.Empty below.
						this._WorkflowGuid = value.WorkflowGuid;
					}
					else
					{
						this._WorkflowGuid = default(global::System.Guid);
					}
					this.SendPropertyChanged("WorkflowTracking");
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
			// Kept in one method so deserialized instances, which skip the constructor, start with
			// empty references just as new ones do.
			this._WorkItems = default(EntityRef<WorkItems>);
			this._WorkflowTracking = default(EntityRef<WorkflowTracking>);
		}

		[OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}
}

/*
 * Maps one row of dbo.WorkflowTracking for LINQ to SQL and for data-contract serialization, keyed
 * by the workflow Guid with optional start and finish times. Each setter raises PropertyChanging
 * before it writes and PropertyChanged after, and only when the value differs; LINQ to SQL's
 * change tracking relies on this to learn that the entity is dirty. The PrimaryWorks child set is
 * wired in the constructor with attach and detach callbacks that point each child at this entity
 * or clear that link, so both ends of the association stay in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace PELRILOR.Workflows.DataModel
{
	/// <summary>
	/// 数据库表WorkflowTracking对应数据实体类：工作流实例的开始与结束时间
	/// </summary>
    [DataContract(Name="WorkflowTracking")]
	[Table(Name="dbo.WorkflowTracking")]
    public partial class WorkflowTracking : INotifyPropertyChanging, INotifyPropertyChanged
    {
		/// <summary>
		/// One shared instance with an empty property name, because PropertyChanging is raised
		/// without naming the property and so needs no new object per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _WorkflowGuid;

		private System.Nullable<System.DateTime> _Started;

		private System.Nullable<System.DateTime> _Finished;

		private EntitySet<PrimaryWorks> _PrimaryWorks;

		public WorkflowTracking()
		{
			this._PrimaryWorks = new EntitySet<PrimaryWorks>(new Action<PrimaryWorks>(this.attach_PrimaryWorks), new Action<PrimaryWorks>(this.detach_PrimaryWorks));
		}

		[Column(Storage="_WorkflowGuid", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		[DataMember(Order=1)]
		public System.Guid WorkflowGuid
		{
			get { return this._WorkflowGuid; }
			set
			{
				// Skipping equal values keeps an unchanged assignment from marking the row as
				// modified.
				if ((this._WorkflowGuid != value))
				{
					this.SendPropertyChanging();
					this._WorkflowGuid = value;
					this.SendPropertyChanged("WorkflowGuid");
				}
			}
		}

		[Column(Storage="_Started", DbType="DateTime")]
		[DataMember(Order=2)]
		public System.Nullable<System.DateTime> Started
		{
			get { return this._Started; }
			set
			{
				// Lifted comparison: two nulls are equal, while null against a time counts as a
				// change.
				if ((this._Started != value))
				{
					this.SendPropertyChanging();
					this._Started = value;
					this.SendPropertyChanged("Started");
				}
			}
		}

		[Column(Storage="_Finished", DbType="DateTime")]
		[DataMember(Order=3)]
		public System.Nullable<System.DateTime> Finished
		{
			get { return this._Finished; }
			set
			{
				if ((this._Finished != value))
				{
					this.SendPropertyChanging();
					this._Finished = value;
					this.SendPropertyChanged("Finished");
				}
			}
		}

		[Association(Name="WorkflowTracking_PrimaryWorks", Storage="_PrimaryWorks", ThisKey="WorkflowGuid", OtherKey="WorkflowGuid")]
		public EntitySet<PrimaryWorks> PrimaryWorks
		{
			get { return this._PrimaryWorks; }
			// Assign replaces the set's contents in place, running the attach and detach
			// callbacks, instead of swapping the EntitySet object.
			set { this._PrimaryWorks.Assign(value); }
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
			entity.WorkflowTracking = this;
		}

		private void detach_PrimaryWorks(PrimaryWorks entity)
		{
			this.SendPropertyChanging();
			entity.WorkflowTracking = null;
		}
    }
}

/*
 * Maps one row of dbo.WorkItemsTracking as a LINQ to SQL entity and data contract, keyed by
 * WorkName together with TrackId. TrackId is also the foreign key to a
 * UserActivityWorkItemTracking row, and each side holds a single reference to the other, so the
 * link is one-to-one. Mapped setters raise PropertyChanging, write the field and raise
 * PropertyChanged, and only when the value differs. WorkRealName resolves a form name from the
 * Worktype text on demand. Equality and hashing depend on TrackId alone.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Runtime.Serialization;

using PELRILOR.BusinessPackage;
namespace PELRILOR.Workflows.DataModel
{
    [Table(Name = "dbo.WorkItemsTracking")]
    [DataContract]
    public class WorkItemsTracking : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Cache for WorkRealName. It is neither mapped nor serialized.
        /// </summary>
        private string workRealName;
        private string _WorkName;
        private Guid _TrackId;
        private string _Worktype;
        private string _Description;
        private string _Reason;
        private Nullable<DateTime> _RequestAt;
        private Nullable<bool> _Approved;
        private string _Conclusion;
        /// <summary>
        /// Lazy holder for the linked UserActivityWorkItemTracking row. TrackId checks it to refuse
        /// direct key changes once the link is set.
        /// </summary>
        private EntityRef<UserActivityWorkItemTracking> _UserActivityWorkItemTracking;

        #region Properties.
        #region virtual filed
        public virtual string WorkRealName
        {
            get
            {
                // Worktype is nullable, and a null or non-Guid value yields no name. An
                // empty lookup result is not kept and is retried on every read.
                Guid worktypeId;
                if (string.IsNullOrEmpty(workRealName) && Guid.TryParse(this._Worktype, out worktypeId))
                {
                    // Once the lookup returns a non-empty name, later reads return the cached
                    // value without calling BusinessHelper.
                    workRealName = BusinessHelper.GetFormName(worktypeId);
                }
                return workRealName;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Equal when same reference, or same exact runtime type and same TrackId. WorkName is not
        /// compared, even though it is part of the primary key.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != GetType())
                return false;
            var other = obj as WorkItemsTracking;
            return other != null && this.TrackId == other.TrackId;
        }

        /// <summary>
        /// The result is 1539 times the TrackId hash; for example, a Guid hash of 2 gives 3078. It
        /// matches Equals by using only TrackId.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 57;
            hash = 27 * hash * this.TrackId.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Sets up the association holder, as OnDeserializing does for deserialized objects.
        /// </summary>
        public WorkItemsTracking()
        {
            this.Initialize();
        }
        #region Mapping.
        #region 主键标识.
        /// <summary>
        /// First part of the composite primary key, together with TrackId. The column is required
        /// and limited to 100 characters.
        /// </summary>
        [Column(Storage = "_WorkName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        [DataMember(Order = 1)]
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
                    SendPropertyChanging();
                    this._WorkName = value;
                    SendPropertyChanged("WorkName");
                }
            }
        }

        #endregion

        /// <summary>
        /// Second part of the primary key and the foreign key to UserActivityWorkItemTracking. Once
        /// that reference is loaded or assigned, direct assignment throws, and the key changes only
        /// through the association setter.
        /// </summary>
        [Column(Storage = "_TrackId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 2)]
        public System.Guid TrackId
        {
            get
            {
                return this._TrackId;
            }
            set
            {
                if ((this._TrackId != value))
                {
                    if (this._UserActivityWorkItemTracking.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    SendPropertyChanging();
                    this._TrackId = value;
                    SendPropertyChanged("TrackId");
                }
            }
        }

        /// <summary>
        /// Nullable text that WorkRealName tries to parse as a Guid.
        /// </summary>
        [Column(Storage = "_Worktype", DbType = "NVarChar(50)")]
        [DataMember(Order = 3)]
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
                    SendPropertyChanging();
                    this._Worktype = value;
                    SendPropertyChanged("Worktype");
                }
            }
        }

        /// <summary>
        /// NText columns in this class (Description, Reason, Conclusion) use UpdateCheck.Never, so
        /// they are not part of the concurrency comparison on update.
        /// </summary>
        [Column(Storage = "_Description", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 4)]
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
                    SendPropertyChanging();
                    this._Description = value;
                    SendPropertyChanged("Description");
                }
            }
        }

        [Column(Storage = "_Reason", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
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
                    SendPropertyChanging();
                    this._Reason = value;
                    SendPropertyChanged("Reason");
                }
            }
        }

        [Column(Storage = "_RequestAt", DbType = "DateTime")]
        [DataMember(Order = 6)]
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
                    SendPropertyChanging();
                    this._RequestAt = value;
                    SendPropertyChanged("RequestAt");
                }
            }
        }

        /// <summary>
        /// Nullable bit column with three states: null, true and false.
        /// </summary>
        [Column(Storage = "_Approved", DbType = "Bit")]
        [DataMember(Order = 7)]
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
                    SendPropertyChanging();
                    this._Approved = value;
                    SendPropertyChanged("Approved");
                }
            }
        }

        [Column(Storage = "_Conclusion", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 8)]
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
                    SendPropertyChanging();
                    this._Conclusion = value;
                    SendPropertyChanged("Conclusion");
                }
            }
        }

        /// <summary>
        /// Link to the owning UserActivityWorkItemTracking row. The setter keeps the EntityRef, the
        /// other side's single WorkItemsTrackings reference and _TrackId consistent.
        /// </summary>
        [Association(Name = "UserActivityWorkItemTracking_WorkItemsTracking", Storage = "_UserActivityWorkItemTracking", ThisKey = "TrackId", OtherKey = "TrackId", IsForeignKey = true)]
        public UserActivityWorkItemTracking UserActivityWorkItemTracking
        {
            get
            {
                return this._UserActivityWorkItemTracking.Entity;
            }
            set
            {
                UserActivityWorkItemTracking previousValue = this._UserActivityWorkItemTracking.Entity;
                // The setter also proceeds when nothing has been loaded or assigned yet, so that a
                // first assignment equal to the current entity still registers.
                if (((previousValue != value)
                            || (this._UserActivityWorkItemTracking.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The link is cleared here first, so a re-entrant set triggered by the
                        // other side's setter sees no change.
                        this._UserActivityWorkItemTracking.Entity = null;
                        previousValue.WorkItemsTrackings = null;
                    }
                    this._UserActivityWorkItemTracking.Entity = value;
                    if ((value != null))
                    {
                        value.WorkItemsTrackings = this;
                        // Writes the key field directly, because the TrackId setter would throw
                        // now that the reference is assigned. Detaching stores an empty Guid.
                        this._TrackId = value.TrackId;
                    }
                    else
                    {
                        this._TrackId = default(System.Guid);
                    }
                    SendPropertyChanged("UserActivityWorkItemTracking");
                }
            }
        }

        #endregion
        #region INotifyPropertyChanging Members
        public event PropertyChangingEventHandler PropertyChanging;
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region OnPropertyChanging.
        /// <summary>
        /// Passes the shared empty-name arguments, so the property that is about to change is not
        /// identified.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region OnPropertyChanged.
        /// <summary>
        /// Sends the changed property's name in new arguments on each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Resets the association holder; both the constructor and OnDeserializing call it.
        /// </summary>
        private void Initialize()
        {
            this._UserActivityWorkItemTracking = default(EntityRef<UserActivityWorkItemTracking>);
        }

        /// <summary>
        /// Runs before deserialization fills the members, because DataContractSerializer does not
        /// invoke the constructor.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// One shared, empty-name argument instance used for every PropertyChanging event.
        /// </summary>
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


    }
}

/*
 * Describes an external table entry keyed by a Guid: data source id, table id, name, alias, a use
 * flag, remark and state. Setters enforce string limits, 50 characters for the table fields and
 * 200 for Remark. Every real change is recorded in a flag that MarkAsDeleted also sets. Equals and
 * GetHashCode use the Id alone.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	[DataContract]
	public class ExternalTableInfo
	{
		/// <summary>
		/// Every constructor writes fields directly, so the setters' length checks and change flag
		/// are not applied here and IsChanged starts false.
		/// </summary>
		public ExternalTableInfo()
		{
			_id = new System.Guid();
			_dsid = new System.Guid();
			_tid = System.String.Empty;
			_tablename = System.String.Empty;
			_tablealias = System.String.Empty;
			_isuse = ((short)0);
			_remark = System.String.Empty;
			_state = ((short)0);
		}
		
		public ExternalTableInfo(System.Guid id, System.Guid dsid, System.String tid, System.String tablename, System.String tablealias, System.Int16 isuse, System.String remark, System.Int16 state)
		{
			this._id = id;
			this._dsid = dsid;
			this._tid = tid;
			this._tablename = tablename;
			this._tablealias = tablealias;
			this._isuse = isuse;
			this._remark = remark;
			this._state = state;
		}


        /// <summary>
        /// Sets only the key and gives every other field the same defaults as the parameterless
        /// constructor. Filling the rest through setters then marks the instance changed.
        /// </summary>
        public ExternalTableInfo(System.Guid id)
        {
            this._id = id;
            this._dsid = new System.Guid();
            this._tid = System.String.Empty;
            this._tablename = System.String.Empty;
            this._tablealias = System.String.Empty;
            this._isuse = ((short)0);
            this._remark = System.String.Empty;
            this._state = ((short)0);
        }
		#region Private Fields 
		
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.Guid _dsid;
		private System.String _tid;
		private System.String _tablename;
		private System.String _tablealias;
		private System.Int16 _isuse;
		private System.String _remark;
		private System.Int16 _state;
		
		#endregion
		
		#region Public Properties
		
		[DataMember]
		public virtual System.Guid Id
		{
			get { return _id; }
			set
			{
				 // Changing Id also changes Equals and GetHashCode, so an instance already stored
				 // in a hash-based collection should not have its Id reassigned.
				 _isChanged |= _id != value;
				 _id = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid Dsid
		{
			get { return _dsid; }
			set
			{
				 _isChanged |= _dsid != value;
				 _dsid = value;
			}
		}
		
		[DataMember]
		public virtual System.String Tid
		{
			get { return _tid; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Tid", value, value.ToString());
				 _isChanged |= _tid != value;
				 _tid = value;
			}
		}
		
		[DataMember]
		public virtual System.String TableName
		{
			get { return _tablename; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： TableName", value, value.ToString());
				 _isChanged |= _tablename != value;
				 _tablename = value;
			}
		}
		
		[DataMember]
		public virtual System.String TableAlias
		{
			get { return _tablealias; }
			set
			{
				// A 50-character alias is stored. A 51-character one throws before anything
				// changes.
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： TableAlias", value, value.ToString());
				 _isChanged |= _tablealias != value;
				 _tablealias = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 IsUse
		{
			get { return _isuse; }
			set
			{
				 // Setting the same short value, for example 0 over 0, leaves the flag untouched.
				 // Any different value turns it on for good.
				 _isChanged |= (_isuse != value);
				 _isuse = value;
			}
		}
		
		[DataMember]
		public virtual System.String Remark
		{
			get { return _remark; }
			set
			{
				if (value != null && value.Length > (200))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Remark", value, value.ToString());
				 _isChanged |= _remark != value;
				 _remark = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 State
		{
			get { return _state; }
			set
			{
				 _isChanged |= (_state != value);
				 _state = value;
			}
		}
		
		public virtual bool IsChanged { get { return _isChanged; } }
		public virtual bool IsDeleted { get { return _isDeleted; } }
		/// <summary>
		/// Deletion is only recorded as flags: nothing here removes data, and no member clears
		/// either flag again.
		/// </summary>
		public virtual void MarkAsDeleted() { _isDeleted = true; _isChanged = true; }
		
		#endregion
		
		#region Equals And HashCode
		
		
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			if (obj == null || obj.GetType() != this.GetType()) 
				return false; 
			ExternalTableInfo castObj = (ExternalTableInfo)obj; 
			// Two instances are equal when they have the same runtime type and the same Id,
			// whatever their other fields hold.
			return (castObj != null) && (this.Id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// Multiplies the Id hash by 1539 (27 * 57). Equal Ids therefore give equal hashes, and
			// overflow wraps in the default unchecked context.
			return 27 * 57 * this.Id.GetHashCode();
		}

		#endregion
	}
}
#pragma warning restore 1591

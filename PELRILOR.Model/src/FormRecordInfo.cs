/*
 * Holds one form record: its id and form, the creating department and user with their names, an
 * index string, and cell XML. It also holds the last updater, the open and lock states with the
 * opening user, an update date, a state code and a signature. The first constructor takes a
 * nullable department. The second takes a plain department Guid plus a signature. The short form
 * leaves the creator, the opener and the XML empty. Setters check string lengths and set a sticky
 * change flag, and Equals and GetHashCode use Id alone.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	[DataContract]
	public class FormRecordInfo
	{
		/// <summary>
		/// Both dates take DateTime.Now, the local time at construction. CreateDept is given a
		/// value rather than left null, so its HasValue is true.
		/// </summary>
		public FormRecordInfo()
		{
			_id = new System.Guid();
			_formid = new System.Guid();
			_createdept = new Nullable<System.Guid>(new System.Guid());
			_createuser = new System.Guid();
			_createdate = DateTime.Now;
			_credeptname = System.String.Empty;
			_creusername = System.String.Empty;
			_frindex = System.String.Empty;
			_cellxml = System.String.Empty;
			_updateuser = new System.Guid();
			_updateusername = System.String.Empty;
			_openstate = ((short)0);
			_openuser = new System.Guid();
			_openusername = System.String.Empty;
			_lockstate = ((short)0);
			_updatedate = DateTime.Now;
			_state = ((short)0);
			_signature = System.String.Empty;
		}
		
		/// <summary>
		/// Accepts a nullable department, so a null createdept goes straight into the field.
		/// Signature is set to empty because this overload takes none.
		/// </summary>
		public FormRecordInfo(System.Guid id, System.Guid formid, Nullable<System.Guid> createdept, System.Guid createuser, DateTime createdate, System.String credeptname, System.String creusername, System.String frindex, System.String cellxml, System.Guid updateuser, System.String updateusername, System.Int16 openstate, System.Guid openuser, System.String openusername, System.Int16 lockstate, DateTime updatedate, System.Int16 state)
		{
			this._id = id;
			this._formid = formid;
			this._createdept = createdept;
			this._createuser = createuser;
			this._createdate = createdate;
			this._credeptname = credeptname;
			this._creusername = creusername;
			this._frindex = frindex;
			this._cellxml = cellxml;
			this._updateuser = updateuser;
			this._updateusername = updateusername;
			this._openstate = openstate;
			this._openuser = openuser;
			this._openusername = openusername;
			this._lockstate = lockstate;
			this._updatedate = updatedate;
			this._state = state;
			this._signature = "";
		}
		
		/// <summary>
		/// Takes the department as a plain Guid and wraps it, so records built this way always have
		/// HasValue true. This overload is the only one that accepts a signature.
		/// </summary>
		public FormRecordInfo(System.Guid id, System.Guid formid, System.Guid createdept, System.Guid createuser, DateTime createdate, System.String credeptname, System.String creusername, System.String frindex, System.String cellxml, System.Guid updateuser, System.String updateusername, System.Int16 openstate, System.Guid openuser, System.String openusername, System.Int16 lockstate, DateTime updatedate, System.Int16 state, string signature)
		{
			this._id = id;
			this._formid = formid;
			this._createdept = new Nullable<System.Guid>(createdept);
			this._createuser = createuser;
			this._createdate = createdate;
			this._credeptname = credeptname;
			this._creusername = creusername;
			this._frindex = frindex;
			this._cellxml = cellxml;
			this._updateuser = updateuser;
			this._updateusername = updateusername;
			this._openstate = openstate;
			this._openuser = openuser;
			this._openusername = openusername;
			this._lockstate = lockstate;
			this._updatedate = updatedate;
			this._state = state;
			this._signature = signature;
		}


        /// <summary>
        /// Short form with 11 parameters. The creating user, the opening user and the cell XML are
        /// left empty and State is 0, while the department wraps an empty Guid as in the default
        /// constructor.
        /// </summary>
        public FormRecordInfo(System.Guid id, System.Guid formid, 
            DateTime createdate, System.String credeptname, System.String creusername, 
            System.String frindex, System.Guid updateuser, System.String updateusername, 
            System.Int16 openstate, System.Int16 lockstate, DateTime updatedate)
        {
            this._id = id;
            this._formid = formid;
            this._createdept = new Nullable<System.Guid>(new System.Guid());
            this._createuser = new System.Guid();
            this._createdate = createdate;
            this._credeptname = credeptname;
            this._creusername = creusername;
            this._frindex = frindex;
            this._cellxml = System.String.Empty;
            this._updateuser = updateuser;
            this._updateusername = updateusername;
            this._openstate = openstate;
            this._openuser = new System.Guid();
            this._openusername = System.String.Empty;
            this._lockstate = lockstate;
            this._updatedate = updatedate;
            this._state = ((short)0);
            this._signature = System.String.Empty;
        }
		
		#region Private Fields 
		
		/// <summary>
		/// Starts false. It becomes true on the first setter call that really changes a value, or
		/// on MarkAsDeleted.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.Guid _formid;
		/// <summary>
		/// Nullable, unlike the other Guid keys, so a record can hold no department at all.
		/// </summary>
		private Nullable<System.Guid> _createdept;
		private System.Guid _createuser;
		private DateTime _createdate;
		private System.String _credeptname;
		private System.String _creusername;
		private System.String _frindex;
		private System.String _cellxml;
		private System.Guid _updateuser;
		private System.String _updateusername;
		private System.Int16 _openstate;
		private System.Guid _openuser;
		private System.String _openusername;
		private System.Int16 _lockstate;
		private DateTime _updatedate;
		private System.Int16 _state;
		private System.String _signature;
		
		#endregion
		
		#region Public Properties
		
		
		[DataMember]
		public virtual System.Guid Id
		{
			get { return _id; }
			set
			{
				 _isChanged |= _id != value;
				 _id = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid FormId
		{
			get { return _formid; }
			set
			{
				 _isChanged |= _formid != value;
				 _formid = value;
			}
		}
		
		[DataMember]
		public virtual Nullable<System.Guid> CreateDept
		{
			get { return _createdept; }
			set
			{
				 // Marks a change when exactly one side is null, or when both hold values that
				 // differ. Trace: null to null gives false on both parts. A value to null gives
				 // true from the HasValue test, so .Value is read only when both sides have
				 // values.
				 _isChanged |= _createdept.HasValue != value.HasValue || (_createdept.HasValue&& _createdept.Value != value.Value);
				 _createdept = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid CreateUser
		{
			get { return _createuser; }
			set
			{
				 _isChanged |= _createuser != value;
				 _createuser = value;
			}
		}
		
		[DataMember]
		public virtual DateTime CreateDate
		{
			get { return _createdate; }
			set
			{
				 _isChanged |= _createdate != value;
				 _createdate = value;
			}
		}
		
		[DataMember]
		public virtual System.String CreDeptName
		{
			get { return _credeptname; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： CreDeptName", value, value.ToString());
				 _isChanged |= _credeptname != value;
				 _credeptname = value;
			}
		}
		
		[DataMember]
		public virtual System.String CreUserName
		{
			get { return _creusername; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： CreUserName", value, value.ToString());
				 _isChanged |= _creusername != value;
				 _creusername = value;
			}
		}
		
		[DataMember]
		public virtual System.String FrIndex
		{
			get { return _frindex; }
			set
			{
				// FrIndex allows up to 2000 characters, far above the 50 of the name fields.
				if (value != null && value.Length > (2000))
					throw new ArgumentOutOfRangeException("无效的值或不正确： FrIndex", value, value.ToString());
				 _isChanged |= _frindex != value;
				 _frindex = value;
			}
		}
		
		[DataMember]
		public virtual System.String CellXml
		{
			get { return _cellxml; }
			set
			{
				// The limit here is 1073741823 characters, so only extremely large XML is
				// rejected.
				if (value != null && value.Length > (1073741823))
					throw new ArgumentOutOfRangeException("无效的值或不正确： CellXml", value, value.ToString());
				 _isChanged |= _cellxml != value;
				 _cellxml = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid UpdateUser
		{
			get { return _updateuser; }
			set
			{
				 _isChanged |= _updateuser != value;
				 _updateuser = value;
			}
		}
		
		[DataMember]
		public virtual System.String UpdateUserName
		{
			get { return _updateusername; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： UpdateUserName", value, value.ToString());
				 _isChanged |= _updateusername != value;
				 _updateusername = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 OpenState
		{
			get { return _openstate; }
			set
			{
				 // OpenState and LockState are plain shorts, and nothing here ties them to
				 // OpenUser or to each other.
				 _isChanged |= (_openstate != value);
				 _openstate = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid OpenUser
		{
			get { return _openuser; }
			set
			{
				 _isChanged |= _openuser != value;
				 _openuser = value;
			}
		}
		
		[DataMember]
		public virtual System.String OpenUserName
		{
			get { return _openusername; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： OpenUserName", value, value.ToString());
				 _isChanged |= _openusername != value;
				 _openusername = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 LockState
		{
			get { return _lockstate; }
			set
			{
				 _isChanged |= (_lockstate != value);
				 _lockstate = value;
			}
		}
		
		[DataMember]
		public virtual DateTime UpdateDate
		{
			get { return _updatedate; }
			set
			{
				 // No other setter touches UpdateDate, so it changes only when it is assigned.
				 _isChanged |= _updatedate != value;
				 _updatedate = value;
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

        [DataMember]
        public virtual System.String Signature
        {
            get { return _signature; }
            set
            {
                // Uses the same large limit as CellXml, and null passes the check.
                if (value != null && value.Length > (1073741823))
                    throw new ArgumentOutOfRangeException("无效的值或不正确： Signature", value, value.ToString());
                _isChanged |= _signature != value;
                _signature = value;
            }
        }

		
		public virtual bool IsChanged { get { return _isChanged; } }
		public virtual bool IsDeleted { get { return _isDeleted; } }
		/// <summary>
		/// Sets both flags, and no member here clears them.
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
			FormRecordInfo castObj = (FormRecordInfo)obj; 
			// Equality rests on Id only, so an edited copy of a record still equals the record it
			// was copied from.
			return (castObj != null) && (this.Id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// The hash depends only on Id, which matches Equals. Reassigning Id on an instance
			// held in a hash set or as a dictionary key would leave it unreachable there.
			return 27 * 57 * this.Id.GetHashCode();
		}

		#endregion
	}
}
#pragma warning restore 1591

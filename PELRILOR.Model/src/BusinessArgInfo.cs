/*
 * Holds one business argument: a key object, a value string and a remark, with length limits on
 * the strings and a change flag. Constructors write fields directly. Each property setter checks
 * the length, then turns the change flag on when the new value differs. MarkAsDeleted sets both
 * flags. Equals and GetHashCode use only the Bpid and ArgName read through Id.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	[DataContract]
	public class BusinessArgInfo
	{
		/// <summary>
		/// Starts with a fresh key object and empty strings. The two IdComposite fields keep their
		/// defaults, an empty Guid and null, because no constructor sets them.
		/// </summary>
		public BusinessArgInfo()
		{
			_id = new IdBusinessArg();
			_argvalue = System.String.Empty;
			_remark = System.String.Empty;
		}
		
		public BusinessArgInfo(IdBusinessArg id, System.String argvalue, System.String remark)
		{
			this._id = id;
			this._argvalue = argvalue;
			this._remark = remark;
		}


        public BusinessArgInfo(IdBusinessArg id)
        {
            this._id = id;
            this._argvalue = System.String.Empty;
            this._remark = System.String.Empty;
        }
		#region Private Fields 
		
		/// <summary>
		/// Sticky flag: setters only ever OR it to true and nothing here resets it. Setting Remark
		/// from "" to "a" and back to "" still leaves IsChanged true.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;
        private IdBusinessArg _id;
		private System.Guid _idComposite_bpid;
		private System.String _idComposite_argname;
		private System.String _argvalue;
		private System.String _remark;
		
		#endregion
		
		#region Public Properties
		
        [DataMember]
        public virtual IdBusinessArg Id
        {
            get { return _id; }
            set
            {
                 // Compares references, not contents, so assigning a distinct but equal key object
                 // still marks the instance changed.
                 _isChanged |= !((object)_id == (object)value);
                 _id = value;
            }
        }
		
		[DataMember]
		public virtual System.Guid IdComposite_Bpid
		{
			get { return _idComposite_bpid; }
			set
			{
				 _isChanged |= _idComposite_bpid != value;
				 _idComposite_bpid = value;
			}
		}
		
		[DataMember]
		public virtual System.String IdComposite_ArgName
		{
			get { return _idComposite_argname; }
			set
			{
				if (value != null && value.Length > (20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： IdComposite_ArgName", value, value.ToString());
				 _isChanged |= _idComposite_argname != value;
				 _idComposite_argname = value;
			}
		}
		
		[DataMember]
		public virtual System.String ArgValue
		{
			get { return _argvalue; }
			set
			{
				// Null is accepted and only lengths above 20 throw, so 20 characters pass and 21
				// fail. The throw comes before the assignment, so the old value and the flag stay
				// as they were.
				if (value != null && value.Length > (20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： ArgValue", value, value.ToString());
				 _isChanged |= _argvalue != value;
				 _argvalue = value;
			}
		}
		
		[DataMember]
		public virtual System.String Remark
		{
			get { return _remark; }
			set
			{
				if (value != null && value.Length > (100))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Remark", value, value.ToString());
				 _isChanged |= _remark != value;
				 _remark = value;
			}
		}
		
		public virtual bool IsChanged { get { return _isChanged; } }
		public virtual bool IsDeleted { get { return _isDeleted; } }
		public virtual void MarkAsDeleted() { _isDeleted = true; _isChanged = true; }
		
		#endregion
		
		#region Equals And HashCode
		
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			if (obj == null || obj.GetType() != this.GetType()) 
				return false; 
			BusinessArgInfo castObj = (BusinessArgInfo)obj; 
			return (castObj != null) && (this.Id != null) && (castObj.Id != null)
				&& (this.Id.Bpid == castObj.Id.Bpid)
				&& (this.Id.ArgName == castObj.Id.ArgName);
		}
		
		public override int GetHashCode()
		{
			if (this.Id == null)
				return this.GetType().FullName.GetHashCode();

			// Starts from 57 and multiplies in the hash of each key part. In the default unchecked
			// context the products wrap instead of throwing.
			int hash = 57; 
			hash = 27 * hash * this.Id.Bpid.GetHashCode();
			hash = 27 * hash * this.Id.ArgName.GetHashCode();
			return hash;
		}
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Holds one received SMS: a string id, user and company Guids, a phone number, the receive time
 * kept as text, a creation time, the message body and a success flag. Setters reject strings that
 * are too long: 20 characters for the id and receive time, 15 for the phone number, 300 for the
 * message. Setters also set a sticky change flag. Equality and hashing use the string Id.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	[DataContract]
	public class SmsReceivedInfo
	{
		/// <summary>
		/// CreateTime takes the local DateTime.Now at construction, while ReceiveTime stays an
		/// empty string.
		/// </summary>
		public SmsReceivedInfo()
		{
			_id = System.String.Empty;
			_userid = new System.Guid();
			_mobilephone = System.String.Empty;
			_receivetime = System.String.Empty;
			_createtime = DateTime.Now;
			_smsmessage = System.String.Empty;
			_issuccess = ((short)0);
			_companyid = new System.Guid();
		}
		
		public SmsReceivedInfo(System.String id, System.Guid userid, System.String mobilephone, System.String receivetime, DateTime createtime, System.String smsmessage, System.Int16 issuccess, System.Guid companyid)
		{
			this._id = id;
			this._userid = userid;
			this._mobilephone = mobilephone;
			this._receivetime = receivetime;
			this._createtime = createtime;
			this._smsmessage = smsmessage;
			this._issuccess = issuccess;
			this._companyid = companyid;
		}


        /// <summary>
        /// Sets the id without the 20-character check that the Id setter applies. The other fields
        /// get the defaults of the parameterless constructor.
        /// </summary>
        public SmsReceivedInfo(System.String id)
        {
            this._id = id;
            this._userid = new System.Guid();
            this._mobilephone = System.String.Empty;
            this._receivetime = System.String.Empty;
            this._createtime = DateTime.Now;
            this._smsmessage = System.String.Empty;
            this._issuccess = ((short)0);
            this._companyid = new System.Guid();
        }
		#region Private Fields 
		
		private bool _isChanged;
		private bool _isDeleted;
		/// <summary>
		/// Unlike most entities here, the key is a string, and Equals compares it by value.
		/// </summary>
		private System.String _id;
		private System.Guid _userid;
		private System.String _mobilephone;
		private System.String _receivetime;
		private DateTime _createtime;
		private System.String _smsmessage;
		private System.Int16 _issuccess;
		private System.Guid _companyid;
		
		#endregion
		
		#region Public Properties
		
		
		
		[DataMember]
		public virtual System.String Id
		{
			get { return _id; }
			set
			{
				if (value != null && value.Length > (20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Id", value, value.ToString());
				 _isChanged |= _id != value;
				 _id = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid Userid
		{
			get { return _userid; }
			set
			{
				 _isChanged |= _userid != value;
				 _userid = value;
			}
		}
		
		[DataMember]
		public virtual System.String MobilePhone
		{
			get { return _mobilephone; }
			set
			{
				// MobilePhone allows at most 15 characters. A 16-character value throws and leaves
				// the old number and the flag as they were.
				if (value != null && value.Length > (15))
					throw new ArgumentOutOfRangeException("无效的值或不正确： MobilePhone", value, value.ToString());
				 _isChanged |= _mobilephone != value;
				 _mobilephone = value;
			}
		}
		
		[DataMember]
		public virtual System.String ReceiveTime
		{
			get { return _receivetime; }
			set
			{
				// ReceiveTime is free text of up to 20 characters, and no date format is checked.
				if (value != null && value.Length > (20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： ReceiveTime", value, value.ToString());
				 _isChanged |= _receivetime != value;
				 _receivetime = value;
			}
		}
		
		[DataMember]
		public virtual DateTime CreateTime
		{
			get { return _createtime; }
			set
			{
				 _isChanged |= _createtime != value;
				 _createtime = value;
			}
		}
		
		[DataMember]
		public virtual System.String SmsMessage
		{
			get { return _smsmessage; }
			set
			{
				// SmsMessage allows 300 characters, and 301 throws.
				if (value != null && value.Length > (300))
					throw new ArgumentOutOfRangeException("无效的值或不正确： SmsMessage", value, value.ToString());
				 _isChanged |= _smsmessage != value;
				 _smsmessage = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 IsSuccess
		{
			get { return _issuccess; }
			set
			{
				 // IsSuccess is a short, so any value is stored. Only a change from the current
				 // value sets the flag.
				 _isChanged |= (_issuccess != value);
				 _issuccess = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid Companyid
		{
			get { return _companyid; }
			set
			{
				 _isChanged |= _companyid != value;
				 _companyid = value;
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
			SmsReceivedInfo castObj = (SmsReceivedInfo)obj; 
			// String == compares content, so two instances built separately with the same Id text
			// are equal.
			return (castObj != null) && (this.Id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// Multiplies the string's own hash by 1539 (27 * 57), so equal Id text gives equal
			// hashes, which matches Equals.
			return 27 * 57 * this.Id.GetHashCode();
		}

		#endregion
	}
}
#pragma warning restore 1591

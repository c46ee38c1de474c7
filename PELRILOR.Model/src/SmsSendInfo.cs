/*
 * A serializable record keyed by a string Id of up to 20 characters. It holds user and company
 * Guids, a MobilePhone string of up to 15 characters, SendTime kept as text, a CreateTime
 * DateTime, SmsMessage text of up to 300 characters and a short IsSuccess code. Setters check
 * string lengths before storing and OR each real change into a sticky change flag, and
 * MarkAsDeleted sets both flags. Equality and hashing use only Id, compared as a string.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// SmsSendInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class SmsSendInfo
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private string		_id;
		private Guid		_userid;
		private string		_mobilephone;
		private string		_sendtime;
		private DateTime	_createtime;
		private string		_smsmessage;
		private short		_issuccess;
		private Guid		_companyid;
		#endregion


		#region 构造函数
		/// <summary>
		/// CreateTime defaults to the current local time at construction. SendTime is a string and
		/// defaults to empty.
		/// </summary>
		public SmsSendInfo()
		{
			_id=string.Empty;
			_userid=Guid.Empty;
			_mobilephone=string.Empty;
			_sendtime=string.Empty;
			_createtime=DateTime.Now;
			_smsmessage=string.Empty;
			_issuccess=0;
			_companyid=Guid.Empty;
		}
		public SmsSendInfo(string id,Guid userid,string mobilephone,string sendtime,DateTime createtime,string smsmessage,short issuccess,Guid companyid)
		{
			this._id=id;
			this._userid=userid;
			this._mobilephone=mobilephone;
			this._sendtime=sendtime;
			this._createtime=createtime;
			this._smsmessage=smsmessage;
			this._issuccess=issuccess;
			this._companyid=companyid;
		}
		/// <summary>
		/// Only Id is taken; the rest get the same defaults as the parameterless constructor,
		/// including CreateTime set to now.
		/// </summary>
		public SmsSendInfo(string id)
		{
			this._id=id;
			_userid=Guid.Empty;
			_mobilephone=string.Empty;
			_sendtime=string.Empty;
			_createtime=DateTime.Now;
			_smsmessage=string.Empty;
			_issuccess=0;
			_companyid=Guid.Empty;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual string Id
		{
			get {return _id;}
			set
			{
				// Id is a string here rather than a Guid, so its length is checked. 20 characters
				// are stored, and 21 throw before anything changes.
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Id", value, value.ToString());
				_isChanged |= (_id != value); _id = value;
			}
		}
		[DataMember()]
		public virtual Guid Userid
		{
			get {return _userid;}
			set {_isChanged |= (_userid != value); _userid = value;}
		}
		[DataMember()]
		public virtual string MobilePhone
		{
			get {return _mobilephone;}
			set
			{
				// Up to 15 characters; only the length is checked, not the content or format.
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("无效的值或不正确： MobilePhone", value, value.ToString());
				_isChanged |= (_mobilephone != value); _mobilephone = value;
			}
		}
		[DataMember()]
		public virtual string SendTime
		{
			get {return _sendtime;}
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： SendTime", value, value.ToString());
				_isChanged |= (_sendtime != value); _sendtime = value;
			}
		}
		[DataMember()]
		public virtual DateTime CreateTime
		{
			get {return _createtime;}
			set {_isChanged |= (_createtime != value); _createtime = value;}
		}
		[DataMember()]
		public virtual string SmsMessage
		{
			get {return _smsmessage;}
			set
			{
				// Message text is capped at 300 characters; a 301-character value throws and the
				// previous text stays.
				if(value != null && value.Length > 300)
					throw new ArgumentOutOfRangeException("无效的值或不正确： SmsMessage", value, value.ToString());
				_isChanged |= (_smsmessage != value); _smsmessage = value;
			}
		}
		[DataMember()]
		public virtual short IsSuccess
		{
			get {return _issuccess;}
			set {_isChanged |= (_issuccess != value); _issuccess = value;}
		}
		[DataMember()]
		public virtual Guid Companyid
		{
			get {return _companyid;}
			set {_isChanged |= (_companyid != value); _companyid = value;}
		}
		#endregion

		#region 其它属性和方法
		public virtual bool IsChanged
		{
			get { return this._isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return this._isDeleted; }
		}

		public virtual void MarkAsDeleted()
		{
			_isDeleted = true;
			_isChanged = true;
		}

		#endregion
		
		#region equals
		public override bool Equals(object obj)
		{
			if (this == obj)	return true;
			if ((obj == null) || (obj.GetType() != this.GetType()))	return false;
			SmsSendInfo temp = (SmsSendInfo)obj;
			if(temp == null)	return false;
			// String == compares text ordinally, so Ids differing only in case are different
			// records.
			if (!(this._id == temp.Id))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			// Requires a non-null Id, since GetHashCode is called on _id directly. The result is
			// 1539 times the string's hash.
			return 27 * 57 * _id.GetHashCode();
		}
		#endregion

		

	}
}

/*
 * Serializable entity for a message-library entry keyed by a string Id of up to 10 characters,
 * with a library name, a creation time and message text. Setters apply length limits and the
 * shared dirty-flag pattern, and MarkAsDeleted flags the entry for deletion. Equality compares the
 * Id strings by content, and hashing follows the Id string.
 */
namespace PELRILOR.Model
{
	using System;
	///<summary>
	///Instance Class for _20110527_base._20110616_smslib                     
	///</summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class SmsLibInfo
	{
		/// _20110616_smslib
		private bool _isChanged;
		private bool _isDeleted;

		String _id;
        String _lib;
        DateTime _createtime;
        String _libmessage;

		public SmsLibInfo()
		{

			_id = string.Empty;
            _lib = string.Empty;
            // Creation time defaults to the local clock at construction, and the Id-only
            // constructor does the same.
            _createtime = DateTime.Now;
            _libmessage = string.Empty;
		}

		/// <summary>
		/// No length checks here, so an Id longer than 10 characters is stored as given and
		/// IsChanged stays false.
		/// </summary>
		public SmsLibInfo(String id, String lib, DateTime createtime, String libmessage)
		{

			_id = id;
            _lib = lib;
            _createtime = createtime;
            _libmessage = libmessage;
		}


        public SmsLibInfo(String id)
		{

			_id = id;
            _lib = string.Empty;
            _createtime = DateTime.Now;
            _libmessage = string.Empty;
		}

		///<summary>
		/// 获取或设置 字段id ,长度 10
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String Id
		{
			get	{ return this._id; }
			set	
			{ 
				// Ten characters pass, while eleven throw with the rejected string as both the
				// value and the message.
				if (value != null && value.Length>10)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： Id", value, value.ToString());
				_isChanged |= _id != value; _id = value;
			}
		}

		///<summary>
		/// 获取或设置 字段lib ,长度 20
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String Lib
		{
			get	{ return this._lib; }
			set	
			{ 
				if (value != null && value.Length>20)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： Lib", value, value.ToString());
				_isChanged |= _lib != value; _lib = value;
			}
		}

		///<summary>
		/// 获取或设置 字段createtime
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual DateTime CreateTime
		{
			get	{ return this._createtime; }
			set	
			{ 
				_isChanged |= _createtime != value; _createtime = value;
			}
		}

		///<summary>
		/// 获取或设置 字段libmessage ,长度 100
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String LibMessage
		{
			get	{ return this._libmessage; }
			set	
			{ 
				if (value != null && value.Length>100)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： LibMessage", value, value.ToString());
				_isChanged |= _libmessage != value; _libmessage = value;
			}
		}


		/// <summary>
		/// 获取 实体改变状态
		///</summary>
		public virtual bool IsChanged
		{
			get { return _isChanged; }
		}


		/// <summary>
		/// 获取 实体删除标记状态 代表是否在下次保存时删除该实体
		///</summary>
		public virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}

		/// <summary>
		/// 标记删除实体
		///</summary>
		public virtual void MarkAsDeleted()
		{
			_isDeleted = true;
			_isChanged = true;
		}

		public override bool Equals(Object obj)
		{
			if (this == obj) return true;

			if ((null == obj) || (this.GetType() != obj.GetType()))	return false;

			SmsLibInfo t = (SmsLibInfo)obj;
			if(null == t) return false;

			// String == compares content ordinally, so ids that differ only in case are different
			// entries.
			return this._id == t.Id;
		}

		public override int GetHashCode()
		{       
			// The hash of the Id string times 1539; as with Equals, case matters.
			return 27 * 57 * (_id.GetHashCode());
		}
	}
}

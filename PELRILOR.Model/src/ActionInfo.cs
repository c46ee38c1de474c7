/*
 * Holds one action record as a serializable data contract entity: an id, the Guids it links to, a
 * name and a tip with length limits, and three short-integer codes. Each setter sets a dirty flag
 * when it receives a different value. MarkAsDeleted sets both the deleted flag and the dirty flag,
 * so a caller can read IsChanged and IsDeleted to decide what to save. Constructors write the
 * fields directly, so a new instance starts with IsChanged false. Equality and hashing use only
 * Id.
 */
using System;

namespace PELRILOR.Model
{
	///<summary>
	/// 实体类ActionInfo ，继承_sysaction的所有字段
	///</summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class ActionInfo
	{
		/// <summary>
		/// Sticky dirty flag, set by any setter that gets a different value and by MarkAsDeleted;
		/// no member of this class clears it.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;

        private System.Guid _id;
        private System.Guid _tableid;
        private String _actionname;
        private Int16 _actiontype;
        private Int16 _isvalid;
        private String _validtip;
        private System.Guid _bpid;
        private System.Guid _formid;
        private Int16 _state;

		///<summary>
		/// 获取或设置 字段id
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Id
		{
			get	{ return this._id; }
			set	
			{ 
				// Comparing before assigning keeps the flag false when the same value is written
				// back, and OR keeps an earlier change recorded.
				_isChanged |= _id != value; _id = value;
			}
		}

		///<summary>
		/// 获取或设置 字段tableid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Tableid
		{
			get	{ return this._tableid; }
			set	
			{ 
				_isChanged |= _tableid != value; _tableid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段actionname ,长度 100
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String ActionName
		{
			get	{ return this._actionname; }
			set	
			{ 
				// Null and strings of up to 100 characters pass, while 101 characters throw before
				// the field or the flag changes; the exception carries the rejected string as its
				// actual value and as its message.
				if (value != null && value.Length>100)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： ActionName", value, value.ToString());
				_isChanged |= _actionname != value; _actionname = value;
			}
		}

		///<summary>
		/// 获取或设置 字段actiontype
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 ActionType
		{
			get	{ return this._actiontype; }
			set	
			{ 
				_isChanged |= this._actiontype != value; _actiontype = value;
			}
		}

		///<summary>
		/// 获取或设置 字段isvalid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 IsValid
		{
			get	{ return this._isvalid; }
			set	
			{ 
				_isChanged |= this._isvalid != value; _isvalid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段validtip ,长度 50
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String ValidTip
		{
			get	{ return this._validtip; }
			set	
			{ 
				if (value != null && value.Length>50)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： ValidTip", value, value.ToString());
				_isChanged |= _validtip != value; _validtip = value;
			}
		}

		///<summary>
		/// 获取或设置 字段bpid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Bpid
		{
			get	{ return this._bpid; }
			set	
			{ 
				_isChanged |= _bpid != value; _bpid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段formid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Formid
		{
			get	{ return this._formid; }
			set	
			{ 
				_isChanged |= _formid != value; _formid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段state
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 State
		{
			get	{ return this._state; }
			set	
			{ 
				_isChanged |= this._state != value; _state = value;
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

        public ActionInfo()
            : base()
        {
            _id = default(System.Guid);
            _tableid = default(System.Guid);
            _actionname = string.Empty;
            _actiontype = 0;
            _isvalid = 0;
            _validtip = string.Empty;
            _bpid = default(System.Guid);
            _formid = default(System.Guid);
            _state = 0;
        }

        /// <summary>
        /// Copies every argument straight into the fields, so ActionName and ValidTip skip the
        /// length checks here and IsChanged stays false.
        /// </summary>
        public ActionInfo(System.Guid id, System.Guid tableid, String actionname, Int16 actiontype, Int16 isvalid, String validtip, System.Guid bpid, System.Guid formid, Int16 state)
        {
            _id = id;
            _tableid = tableid;
            _actionname = actionname;
            _actiontype = actiontype;
            _isvalid = isvalid;
            _validtip = validtip;
            _bpid = bpid;
            _formid = formid;
            _state = state;
        }

        /// <summary>
        /// Short form: Tableid becomes Guid.Empty, IsValid becomes 0 and ValidTip becomes an empty
        /// string.
        /// </summary>
        public ActionInfo(System.Guid id, String actionname, Int16 actiontype, System.Guid bpid, System.Guid formid, Int16 state)
        {
            _id = id;
            _tableid = default(System.Guid);
            _actionname = actionname;
            _actiontype = actiontype;
            _isvalid = 0;
            _validtip = string.Empty;
            _bpid = bpid;
            _formid = formid;
            _state = state;
        }

		/// <summary>
		/// 标记删除实体
		///</summary>
		public virtual void MarkAsDeleted()
		{
			_isDeleted = true;
			_isChanged = true;
		}

		/// <summary>
		/// Instances are equal when their runtime types and Id values match, so two records with
		/// the same Id but different names compare equal.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (this == obj) return true;

			if ((null == obj) || (this.GetType() != obj.GetType()))	return false;

			ActionInfo t = (ActionInfo)obj;
			if(null == t) return false;

			return this._id == t.Id;
		}

		public override int GetHashCode()
		{       
			// Multiplies the Guid hash by 27 * 57 = 1539, so a Guid hash of 2 gives 3078. Because
			// the hash follows Id, changing Id after using the entity as a hash key leaves it
			// filed under the old hash.
			return 27 * 57 * (_id.GetHashCode());
		}
	}
}

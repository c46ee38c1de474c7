/*
 * Serializable entity for one field group setting: an Id, a name, a group type, an operator code
 * and two values of up to 30 characters. Setters use the dirty-flag pattern, and MarkAsDeleted
 * flags the entity for removal. Equality and hashing go by Id.
 */
using System;

namespace PELRILOR.Model
{
	///<summary>
	/// 实体类FieldGroupSetInfo
	///</summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class FieldGroupSetInfo
	{
		private bool _isChanged;
		private bool _isDeleted;

        /// <summary>
        /// Backs the Id property, and Equals and GetHashCode read it directly.
        /// </summary>
        private Guid _fieldgroupid;
        private String _name;
        private Int16 _grouptype;
        private String _datarange;
        private Int16 _opersign;
        private String _value1;
        private String _value2;

		///<summary>
		/// 获取或设置 字段id
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Id
		{
			get	{ return this._fieldgroupid; }
			set	
			{ 
				_isChanged |= _fieldgroupid != value; _fieldgroupid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段name ,长度 50
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String Name
		{
			get	{ return this._name; }
			set	
			{ 
				if (value != null && value.Length>50)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： Name", value, value.ToString());
				_isChanged |= _name != value; _name = value;
			}
		}

		///<summary>
		/// 获取或设置 字段grouptype
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 GroupType
		{
			get	{ return this._grouptype; }
			set	
			{ 
				_isChanged |= this._grouptype != value; _grouptype = value;
			}
		}

		///<summary>
		/// 获取或设置 字段opersign
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 OperSign
		{
			get	{ return this._opersign; }
			set	
			{ 
				_isChanged |= this._opersign != value; _opersign = value;
			}
		}

		///<summary>
		/// 获取或设置 字段value1 ,长度 30
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String Value1
		{
			get	{ return this._value1; }
			set	
			{ 
				// A 30-character value is accepted, while 31 characters throw before any state
				// changes; Value2 uses the same limit.
				if (value != null && value.Length>30)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： Value1", value, value.ToString());
				_isChanged |= _value1 != value; _value1 = value;
			}
		}

		///<summary>
		/// 获取或设置 字段value2 ,长度 30
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String Value2
		{
			get	{ return this._value2; }
			set	
			{ 
				if (value != null && value.Length>30)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： Value2", value, value.ToString());
				_isChanged |= _value2 != value; _value2 = value;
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
        /// Leaves every field at its type default: Id becomes Guid.Empty, the codes 0, and the
        /// strings null rather than empty.
        /// </summary>
        public FieldGroupSetInfo()
            : base()
        {
        }

        /// <summary>
        /// Sets Id, Name, GroupType and the data range without the setter checks. OperSign stays 0,
        /// Value1 and Value2 stay null, and IsChanged stays false.
        /// </summary>
        public FieldGroupSetInfo(Guid id, String name, Int16 grouptype, String dataRange)
        {
            _fieldgroupid = id;
            _name = name;
            _grouptype = grouptype;
            _datarange = dataRange;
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

            FieldGroupSetInfo t = (FieldGroupSetInfo)obj;
			if(null == t) return false;

            // Compares only Id after the runtime-type check, so settings that differ in name or
            // values are equal.
            return this._fieldgroupid == t.Id;
		}

		public override int GetHashCode()
		{       
            // 1539 times the Guid hash, so a hash of 1 gives 1539.
            return 27 * 57 * (_fieldgroupid.GetHashCode());
		}
	}
}

/*
 * Serializable entity for a field group record: an id, a name of up to 50 characters, two linked
 * Guids, two short-integer type codes and an expression string. Setters record a change only when
 * the value differs, and the length-limited setters throw before touching any state. MarkAsDeleted
 * marks the record for deletion. Constructors fill the fields directly, so new instances report
 * IsChanged false, and equality and hashing depend on Id alone.
 */
namespace PELRILOR.Model
{
	using System;
	///<summary>
	///Instance Class for _20110527_base._sysfieldgroup                     
	///</summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class FieldGroupInfo
	{
		/// _sysfieldgroup
		private bool _isChanged;
		/// <summary>
		/// Set only by MarkAsDeleted and read through IsDeleted.
		/// </summary>
		private bool _isDeleted;

		System.Guid _id;
        String _name;
        System.Guid _fieldid;
        System.Guid _oid;
        Int16 _idtype;
        Int16 _grouptype;
        String _expvalue;

		public FieldGroupInfo()
		{

			_id = default(System.Guid);
            _name = string.Empty;
            _fieldid = default(System.Guid);
            _oid = default(System.Guid);
            _idtype = 0;
            _grouptype = 0;
            _expvalue = string.Empty;
		}

		public FieldGroupInfo(System.Guid id, String name, System.Guid fieldid, System.Guid oid, Int16 idtype, Int16 grouptype, String expvalue)
		{

			_id = id;
            _name = name;
            _fieldid = fieldid;
            _oid = oid;
            _idtype = idtype;
            _grouptype = grouptype;
            _expvalue = expvalue;
		}


        /// <summary>
        /// Short form for a named group: Fieldid becomes Guid.Empty, both type codes become 0 and
        /// ExpValue becomes an empty string.
        /// </summary>
        public FieldGroupInfo(System.Guid id, String name, System.Guid oid)
		{

			_id = id;
            _name = name;
            _fieldid = default(System.Guid);
            _oid = oid;
            _idtype = 0;
            _grouptype = 0;
            _expvalue = string.Empty;
		}

		///<summary>
		/// 获取或设置 字段id
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Id
		{
			get	{ return this._id; }
			set	
			{ 
				// Writing back the current Id leaves IsChanged as it was; a different Id sets it,
				// and no setter clears it.
				_isChanged |= _id != value; _id = value;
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
				// Rejects 51 or more characters and puts the value in the exception; null passes.
				if (value != null && value.Length>50)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： Name", value, value.ToString());
				_isChanged |= _name != value; _name = value;
			}
		}

		///<summary>
		/// 获取或设置 字段fieldid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Fieldid
		{
			get	{ return this._fieldid; }
			set	
			{ 
				_isChanged |= _fieldid != value; _fieldid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段oid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid Oid
		{
			get	{ return this._oid; }
			set	
			{ 
				_isChanged |= _oid != value; _oid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段idtype
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 IdType
		{
			get	{ return this._idtype; }
			set	
			{ 
				_isChanged |= this._idtype != value; _idtype = value;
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
		/// 获取或设置 字段expvalue ,长度 1073741823
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String ExpValue
		{
			get	{ return this._expvalue; }
			set	
			{ 
				// Only strings longer than 1073741823 characters are refused; null is accepted.
				if (value != null && value.Length>1073741823)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： ExpValue", value, value.ToString());
				_isChanged |= _expvalue != value; _expvalue = value;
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

		/// <summary>
		/// The same runtime type and the same Id make two instances equal; Name, ExpValue and the
		/// other fields are not compared.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (this == obj) return true;

			if ((null == obj) || (this.GetType() != obj.GetType()))	return false;

			FieldGroupInfo t = (FieldGroupInfo)obj;
			if(null == t) return false;

			return this._id == t.Id;
		}

		public override int GetHashCode()
		{       
			// The hash is 1539 times the Id's hash, which matches Equals comparing Id only.
			return 27 * 57 * (_id.GetHashCode());
		}
	}
}

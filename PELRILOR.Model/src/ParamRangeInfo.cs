/*
 * Serializable entity for a parameter range: an id, a FunId, and start and end values of up to 50
 * characters each. Setters mark the entity changed only on a differing value, and MarkAsDeleted
 * flags it for removal. Equality and hashing use Id only.
 */
namespace PELRILOR.Model
{
	using System;
	///<summary>
	///Instance Class for _20110527_base._20110522_paramrange                     
	///</summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class ParamRangeInfo
	{
		/// _20110522_paramrange
		private bool _isChanged;
		private bool _isDeleted;

		System.Guid _id;
        System.Guid _funid;
        String _startvalue;
        String _endvalue;

		public ParamRangeInfo()
		{

			_id = default(System.Guid);
            _funid = default(System.Guid);
            _startvalue = string.Empty;
            _endvalue = string.Empty;
		}

		/// <summary>
		/// Copies the arguments without the 50-character checks, and IsChanged stays false.
		/// </summary>
		public ParamRangeInfo(System.Guid id, System.Guid funid, String startvalue, String endvalue)
		{

			_id = id;
            _funid = funid;
            _startvalue = startvalue;
            _endvalue = endvalue;
		}


        /// <summary>
        /// Id-only form: FunId becomes Guid.Empty and both values become empty strings.
        /// </summary>
        public ParamRangeInfo(System.Guid id)
		{

			_id = id;
            _funid = default(System.Guid);
            _startvalue = string.Empty;
            _endvalue = string.Empty;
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
				_isChanged |= _id != value; _id = value;
			}
		}

		///<summary>
		/// 获取或设置 字段funid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid FunId
		{
			get	{ return this._funid; }
			set	
			{ 
				_isChanged |= _funid != value; _funid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段startvalue ,长度 50
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String StartValue
		{
			get	{ return this._startvalue; }
			set	
			{ 
				// Null and up to 50 characters pass, while 51 throw and leave the old value and
				// the flag as they were. Start and end are checked separately, and nothing here
				// compares them.
				if (value != null && value.Length>50)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： StartValue", value, value.ToString());
				_isChanged |= _startvalue != value; _startvalue = value;
			}
		}

		///<summary>
		/// 获取或设置 字段endvalue ,长度 50
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual String EndValue
		{
			get	{ return this._endvalue; }
			set	
			{ 
				if (value != null && value.Length>50)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： EndValue", value, value.ToString());
				_isChanged |= _endvalue != value; _endvalue = value;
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
			// Also sets the change flag, so a deleted but otherwise untouched range still counts
			// as changed.
			_isDeleted = true;
			_isChanged = true;
		}

		public override bool Equals(Object obj)
		{
			if (this == obj) return true;

			if ((null == obj) || (this.GetType() != obj.GetType()))	return false;

			ParamRangeInfo t = (ParamRangeInfo)obj;
			if(null == t) return false;

			// Equal when the runtime types and Id values match.
			return this._id == t.Id;
		}

		public override int GetHashCode()
		{       
			// 1539 times the Id's hash, in line with Equals.
			return 27 * 57 * (_id.GetHashCode());
		}
	}
}

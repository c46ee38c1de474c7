/*
 * Serializable entity for a code-usage record keyed by an IdCodeUnUse composite key, with a use
 * date, separate year, month and day numbers and an optional person id. Setters follow the same
 * dirty-flag pattern as the other entity classes. MarkAsDeleted flags the record both as deleted
 * and as changed. Equality and hashing read Ruleid and UseCode from the Id object, not from the
 * separate IdComposite_ properties.
 */
namespace PELRILOR.Model
{
	using System;
	///<summary>
	///Instance Class for _20110527_base._Data                     
	///</summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class CodeUnUseInfo
	{
		/// _Idcodeunuse
		private bool _isChanged;
		private bool _isDeleted;

		/// <summary>
		/// Composite key object; Equals and GetHashCode read its Ruleid and UseCode.
		/// </summary>
		IdCodeUnUse _id;
        /// <summary>
        /// Kept apart from _id, and no constructor sets it, so it stays Guid.Empty (and the use
        /// code stays null) until the IdComposite_ setters run.
        /// </summary>
        System.Guid _idComposite_ruleid;
        string _idComposite_usecode;
        DateTime _useymd;
        Int32 _yy;
        Int16 _mm;
        Int16 _dd;
        System.Guid? _personid;

		public CodeUnUseInfo()
		{

			_id = new IdCodeUnUse();
            // The date defaults to the local clock at construction while yy, mm and dd stay 0, so
            // the numbers do not follow the date.
            _useymd = DateTime.Now;
            _yy = 0;
            _mm = 0;
            _dd = 0;
            // Starts as Guid.Empty rather than null, so a new record's Personid has HasValue true.
            _personid = System.Guid.Empty;
		}

		public CodeUnUseInfo(IdCodeUnUse id, DateTime useymd, Int32 yy, Int16 mm, Int16 dd, System.Guid personid)
		{

			_id = id;
            _useymd = useymd;
            _yy = yy;
            _mm = mm;
            _dd = dd;
            _personid = personid;
		}


        public CodeUnUseInfo(IdCodeUnUse id, DateTime useymd, Int32 yy, Int16 mm, Int16 dd)
		{

			_id = id;
            _useymd = useymd;
            _yy = yy;
            _mm = mm;
            _dd = dd;
            _personid = System.Guid.Empty;
		}

		///<summary>
		/// 获取或设置 联合主键
		/// -1 对应字段 :Idcodeunuse
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public virtual IdCodeUnUse Id
		{
			get	{ return this._id; }
			set	
			{ 
				_isChanged |= _id != value; _id = value;
			}
		}


		///<summary>
		/// 获取或设置 字段ruleid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual System.Guid IdComposite_Ruleid
		{
			get	{ return this._idComposite_ruleid; }
			set	
			{ 
				_isChanged |= _idComposite_ruleid != value; _idComposite_ruleid = value;
			}
		}

		///<summary>
		/// 获取或设置 字段usecode ,长度 20
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual string IdComposite_UseCode
		{
			get	{ return this._idComposite_usecode; }
			set	
			{ 
				if (value != null && value.Length>20)
					throw new ArgumentOutOfRangeException( "无效的值或不正确： IdComposite_UseCode", value, value.ToString());
				_isChanged |= _idComposite_usecode != value; _idComposite_usecode = value;
			}
		}

		///<summary>
		/// 获取或设置 字段useymd
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual DateTime Useymd
		{
			get	{ return this._useymd; }
			set	
			{ 
				_isChanged |= _useymd != value; _useymd = value;
			}
		}

		///<summary>
		/// 获取或设置 字段yy
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int32 Yy
		{
			get	{ return this._yy; }
			set	
			{ 
				_isChanged |= this._yy != value; _yy = value;
			}
		}

		///<summary>
		/// 获取或设置 字段mm
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 Mm
		{
			get	{ return this._mm; }
			set	
			{ 
				_isChanged |= this._mm != value; _mm = value;
			}
		}

		///<summary>
		/// 获取或设置 字段dd
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
		public  virtual Int16 Dd
		{
			get	{ return this._dd; }
			set	
			{ 
				_isChanged |= this._dd != value; _dd = value;
			}
		}

		///<summary>
		/// 获取或设置 字段personid
		///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
	public virtual System.Guid? Personid
		{
			get	{ return this._personid; }
			// Uses the lifted Guid? comparison, so switching between null and any Guid, Guid.Empty
			// included, counts as a change.
			set	
            { _isChanged |= (this._personid != value); _personid = value;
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

			CodeUnUseInfo t = (CodeUnUseInfo)obj;
			if(null == t) return false;

			// Both keys must be non-null, so two distinct records with null Ids are never equal,
			// though the reference check above still makes an instance equal to itself.
			return this.Id != null && t.Id != null && this.Id.Ruleid == t.Id.Ruleid && this.Id.UseCode == t.Id.UseCode;
		}

		/// <summary>
		/// Mixes the two key parts that Equals compares, so equal records share a hash.
		/// </summary>
		public override int GetHashCode()
		{       
			//表名与联合主键的对应关系
			if(this.Id == null)
				return this.GetType().FullName.GetHashCode();

			// Without a key, every instance hashes to its type's full name. With a key, start at
			// 57, then 27 * 57 * h1, then 27 times that times h2; h1 = 1 and h2 = 2 give 1539 and
			// then 83106.
			int hashcode = 57;
			hashcode = 27 * hashcode * (this.Id.Ruleid.GetHashCode());
			hashcode = 27 * hashcode * (this.Id.UseCode.GetHashCode());
			return hashcode;
		}
	}
}

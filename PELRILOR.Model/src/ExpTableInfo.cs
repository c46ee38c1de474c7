/*
 * A serializable record keyed by a Guid Id that carries a table name, two SQL text fields of up to
 * 500 characters each and four short codes. Every property setter compares the new value with the
 * stored one and ORs the result into a change flag. IsChanged therefore turns true on the first
 * real change and stays true, while the constructors write fields directly and leave it false.
 * MarkAsDeleted raises both the delete and change flags. Equals and GetHashCode look only at Id,
 * so two instances with the same Id count as the same record in sets and dictionaries.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// ExpTableInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class ExpTableInfo
	{
		#region 私有变量
		/// <summary>
		/// Sticky flags: nothing in this class clears them once they are set.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_id;
		private string	_tablename;
		private string	_expsql;
		private short	_tabletype;
		private short	_expoption;
		private string	_impsql;
		private short	_argtype;
		private short	_orderno;
		#endregion


		#region 构造函数
		/// <summary>
		/// Strings start empty rather than null, and the short codes start at 0.
		/// </summary>
		public ExpTableInfo()
		{
			_id=Guid.Empty;
			_tablename=string.Empty;
			_expsql=string.Empty;
			_tabletype=0;
			_expoption=0;
			_impsql=string.Empty;
			_argtype=0;
			_orderno=0;
		}
		public ExpTableInfo(Guid id,string tablename,string expsql,short tabletype,short expoption,string impsql,short argtype,short orderno)
		{
			this._id=id;
			this._tablename=tablename;
			this._expsql=expsql;
			this._tabletype=tabletype;
			this._expoption=expoption;
			this._impsql=impsql;
			this._argtype=argtype;
			this._orderno=orderno;
		}
		public ExpTableInfo(Guid id)
		{
			this._id=id;
			_tablename=string.Empty;
			_expsql=string.Empty;
			_tabletype=0;
			_expoption=0;
			_impsql=string.Empty;
			_argtype=0;
			_orderno=0;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual Guid Id
		{
			get {return _id;}
			// Assigning the value already held leaves _isChanged as it was. Setting a new value
			// and then restoring the old one still leaves it true.
			set {_isChanged |= (_id != value); _id = value;}
		}
		[DataMember()]
		public virtual string TableName
		{
			get {return _tablename;}
			set
			{
				// Null passes this check and is stored. A 50-character name is accepted, but a
				// 51-character one throws before the field or the change flag is touched.
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： TableName", value, value.ToString());
				_isChanged |= (_tablename != value); _tablename = value;
			}
		}
		[DataMember()]
		public virtual string ExpSql
		{
			get {return _expsql;}
			set
			{
				if(value != null && value.Length > 500)
					throw new ArgumentOutOfRangeException("无效的值或不正确： ExpSql", value, value.ToString());
				_isChanged |= (_expsql != value); _expsql = value;
			}
		}
		[DataMember()]
		public virtual short TableType
		{
			get {return _tabletype;}
			set {_isChanged |= (_tabletype != value); _tabletype = value;}
		}
		[DataMember()]
		public virtual short ExpOption
		{
			get {return _expoption;}
			set {_isChanged |= (_expoption != value); _expoption = value;}
		}
		[DataMember()]
		public virtual string ImpSql
		{
			get {return _impsql;}
			set
			{
				if(value != null && value.Length > 500)
					throw new ArgumentOutOfRangeException("无效的值或不正确： ImpSql", value, value.ToString());
				_isChanged |= (_impsql != value); _impsql = value;
			}
		}
		[DataMember()]
		public virtual short ArgType
		{
			get {return _argtype;}
			set {_isChanged |= (_argtype != value); _argtype = value;}
		}
		[DataMember()]
		public virtual short OrderNo
		{
			get {return _orderno;}
			set {_isChanged |= (_orderno != value); _orderno = value;}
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
			// With no operator overloads, == here compares references, so an object always equals
			// itself.
			if (this == obj)	return true;
			// The runtime types must match exactly, so an instance of a derived type never equals
			// a base instance, even with the same Id.
			if ((obj == null) || (obj.GetType() != this.GetType()))	return false;
			ExpTableInfo temp = (ExpTableInfo)obj;
			if(temp == null)	return false;
			if (!(this._id == temp.Id))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			// The constant factor is 27*57 = 1539, so an Id hashing to 2 gives 3078.
			// Multiplication wraps on overflow in an unchecked context. Equal Ids always give
			// equal hashes, which keeps this consistent with Equals.
			return 27 * 57 * _id.GetHashCode();
		}
		#endregion

		

	}
}

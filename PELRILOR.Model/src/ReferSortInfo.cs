/*
 * A serializable sort entry keyed by a Guid Id that points to a Referid and a Field Guid and
 * carries short SortType and OrderNo codes. Setters OR each real change into a sticky change flag,
 * and the constructors leave it false. MarkAsDeleted sets both flags, and equality and hashing
 * depend only on Id.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// ReferSortInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class ReferSortInfo
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_id;
		private Guid	_referid;
		private Guid	_field;
		private short	_sorttype;
		private short	_orderno;
		#endregion


		#region 构造函数
		public ReferSortInfo()
		{
			_id=Guid.Empty;
			_referid=Guid.Empty;
			_field=Guid.Empty;
			_sorttype=0;
			_orderno=0;
		}
		public ReferSortInfo(Guid id,Guid referid,Guid field,short sorttype,short orderno)
		{
			this._id=id;
			this._referid=referid;
			this._field=field;
			this._sorttype=sorttype;
			this._orderno=orderno;
		}
		/// <summary>
		/// Sets only Id and the two short codes. Referid and Field stay empty until assigned, and
		/// those later assignments will mark the object changed.
		/// </summary>
		public ReferSortInfo(Guid id,short sorttype,short orderno)
		{
			this._id=id;
			_referid=Guid.Empty;
			_field=Guid.Empty;
			this._sorttype=sorttype;
			this._orderno=orderno;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual Guid Id
		{
			get {return _id;}
			set {_isChanged |= (_id != value); _id = value;}
		}
		[DataMember()]
		public virtual Guid Referid
		{
			get {return _referid;}
			set {_isChanged |= (_referid != value); _referid = value;}
		}
		[DataMember()]
		public virtual Guid Field
		{
			get {return _field;}
			// Field holds a Guid compared by value, so reassigning an equal Guid does not count as
			// a change.
			set {_isChanged |= (_field != value); _field = value;}
		}
		[DataMember()]
		public virtual short SortType
		{
			get {return _sorttype;}
			set {_isChanged |= (_sorttype != value); _sorttype = value;}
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

		/// <summary>
		/// Sets both flags, so a deleted entry also reports IsChanged as true.
		/// </summary>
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
			ReferSortInfo temp = (ReferSortInfo)obj;
			if(temp == null)	return false;
			// Referid, Field, SortType and OrderNo play no part in equality.
			if (!(this._id == temp.Id))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			return 27 * 57 * _id.GetHashCode();
		}
		#endregion

		

	}
}

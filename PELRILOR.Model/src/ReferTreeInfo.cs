/*
 * A serializable record keyed by a Guid Id with five more Guid fields: Rtid, Referid, Number,
 * ParentNumber and TreeName. All of its properties are Guids, so there are no length checks. Each
 * setter ORs a real change into a sticky change flag, and MarkAsDeleted sets both flags. Equals
 * and GetHashCode use only Id.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// ReferTreeInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class ReferTreeInfo
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_id;
		private Guid	_rtid;
		private Guid	_referid;
		private Guid	_number;
		private Guid	_parentnumber;
		private Guid	_treename;
		#endregion


		#region 构造函数
		public ReferTreeInfo()
		{
			_id=Guid.Empty;
			_rtid=Guid.Empty;
			_referid=Guid.Empty;
			_number=Guid.Empty;
			_parentnumber=Guid.Empty;
			_treename=Guid.Empty;
		}
		public ReferTreeInfo(Guid id,Guid rtid,Guid referid,Guid number,Guid parentnumber,Guid treename)
		{
			this._id=id;
			this._rtid=rtid;
			this._referid=referid;
			this._number=number;
			this._parentnumber=parentnumber;
			this._treename=treename;
		}
		/// <summary>
		/// Takes only Id and TreeName; the other four Guids are left empty.
		/// </summary>
		public ReferTreeInfo(Guid id,Guid treename)
		{
			this._id=id;
			_rtid=Guid.Empty;
			_referid=Guid.Empty;
			_number=Guid.Empty;
			_parentnumber=Guid.Empty;
			this._treename=treename;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual Guid Id
		{
			get {return _id;}
			// Changing Id also changes what Equals and GetHashCode return. An instance should not
			// be re-keyed while it sits in a hash-based collection.
			set {_isChanged |= (_id != value); _id = value;}
		}
		[DataMember()]
		public virtual Guid Rtid
		{
			get {return _rtid;}
			set {_isChanged |= (_rtid != value); _rtid = value;}
		}
		[DataMember()]
		public virtual Guid Referid
		{
			get {return _referid;}
			set {_isChanged |= (_referid != value); _referid = value;}
		}
		[DataMember()]
		public virtual Guid Number
		{
			get {return _number;}
			set {_isChanged |= (_number != value); _number = value;}
		}
		[DataMember()]
		public virtual Guid ParentNumber
		{
			get {return _parentnumber;}
			set {_isChanged |= (_parentnumber != value); _parentnumber = value;}
		}
		[DataMember()]
		public virtual Guid TreeName
		{
			get {return _treename;}
			set {_isChanged |= (_treename != value); _treename = value;}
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
		/// Nothing in this class resets these flags, so once set, IsDeleted and IsChanged stay true
		/// for the object's lifetime.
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
			ReferTreeInfo temp = (ReferTreeInfo)obj;
			if(temp == null)	return false;
			// The five other Guids are ignored, so records differing only in ParentNumber compare
			// equal.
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

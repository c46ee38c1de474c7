/*
 * A serializable parameter record keyed by a Guid Id and tied to a FunId Guid. It holds Name,
 * ParamValue, Remark and Total text, plus short IsReturn, ParamType and OrderNo codes. Each string
 * setter enforces its own maximum length (50, 50, 100 and 20) and throws before changing anything
 * when the value is longer. Every real change sets a sticky IsChanged flag, and MarkAsDeleted sets
 * both flags. Equality and hashing use only Id.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FunParameterInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class FunParameterInfo
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_id;
		private Guid	_funid;
		private string	_name;
		private short	_isreturn;
		private short	_paramtype;
		private string	_paramvalue;
		private string	_remark;
		private short	_orderno;
		private string	_total;
		#endregion


		#region 构造函数
		public FunParameterInfo()
		{
			_id=Guid.Empty;
			_funid=Guid.Empty;
			_name=string.Empty;
			_isreturn=0;
			_paramtype=0;
			_paramvalue=string.Empty;
			_remark=string.Empty;
			_orderno=0;
			_total=string.Empty;
		}
		/// <summary>
		/// Assigns the arguments straight to the fields. The setters' length checks do not run
		/// here, and IsChanged stays false.
		/// </summary>
		public FunParameterInfo(Guid id,Guid funid,string name,short isreturn,short paramtype,string paramvalue,string remark,short orderno,string total)
		{
			this._id=id;
			this._funid=funid;
			this._name=name;
			this._isreturn=isreturn;
			this._paramtype=paramtype;
			this._paramvalue=paramvalue;
			this._remark=remark;
			this._orderno=orderno;
			this._total=total;
		}
		/// <summary>
		/// Sets only Id and OrderNo. FunId stays empty and the strings stay empty until assigned
		/// through the setters, and those assignments then mark the object changed.
		/// </summary>
		public FunParameterInfo(Guid id,short orderno)
		{
			this._id=id;
			_funid=Guid.Empty;
			_name=string.Empty;
			_isreturn=0;
			_paramtype=0;
			_paramvalue=string.Empty;
			_remark=string.Empty;
			this._orderno=orderno;
			_total=string.Empty;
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
		public virtual Guid FunId
		{
			get {return _funid;}
			set {_isChanged |= (_funid != value); _funid = value;}
		}
		[DataMember()]
		public virtual string Name
		{
			get {return _name;}
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Name", value, value.ToString());
				_isChanged |= (_name != value); _name = value;
			}
		}
		[DataMember()]
		public virtual short IsReturn
		{
			get {return _isreturn;}
			set {_isChanged |= (_isreturn != value); _isreturn = value;}
		}
		[DataMember()]
		public virtual short ParamType
		{
			get {return _paramtype;}
			set {_isChanged |= (_paramtype != value); _paramtype = value;}
		}
		[DataMember()]
		public virtual string ParamValue
		{
			get {return _paramvalue;}
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： ParamValue", value, value.ToString());
				_isChanged |= (_paramvalue != value); _paramvalue = value;
			}
		}
		[DataMember()]
		public virtual string Remark
		{
			get {return _remark;}
			set
			{
				if(value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Remark", value, value.ToString());
				_isChanged |= (_remark != value); _remark = value;
			}
		}
		[DataMember()]
		public virtual short OrderNo
		{
			get {return _orderno;}
			set {_isChanged |= (_orderno != value); _orderno = value;}
		}
		[DataMember()]
		public virtual string Total
		{
			get {return _total;}
			set
			{
				// Total is limited to 20 characters. A 21-character string throws
				// ArgumentOutOfRangeException, and the old value remains.
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Total", value, value.ToString());
				_isChanged |= (_total != value); _total = value;
			}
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
			FunParameterInfo temp = (FunParameterInfo)obj;
			if(temp == null)	return false;
			// Reads the other object's Id through the virtual property, so an override in a
			// derived type is what gets compared.
			if (!(this._id == temp.Id))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			// An Id hashing to 2 gives 1539 * 2 = 3078. Equal Ids always produce equal hashes.
			return 27 * 57 * _id.GetHashCode();
		}
		#endregion

		

	}
}

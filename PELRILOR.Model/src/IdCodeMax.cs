/*
 * A serializable record keyed by the pair Ruleid and Useymd, a rule Guid plus a DateTime. Equality
 * needs both to match, and the hash combines both. Setters keep a sticky change flag, and
 * MarkAsDeleted sets both flags.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// IdCodeMax
	/// </summary>
	[Serializable]
	[DataContract]
	public class IdCodeMax
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid		_ruleid;
		private DateTime	_useymd;
		#endregion


		#region 构造函数
		public IdCodeMax()
		{
			_ruleid=Guid.Empty;
			// The default Useymd is the current local time. Two default-built instances therefore
			// usually differ in equality and hash until Useymd is assigned.
			_useymd=DateTime.Now;
		}
		public IdCodeMax(Guid ruleid,DateTime useymd)
		{
			this._ruleid=ruleid;
			this._useymd=useymd;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual Guid Ruleid
		{
			get {return _ruleid;}
			set {_isChanged |= (_ruleid != value); _ruleid = value;}
		}
		[DataMember()]
		public virtual DateTime Useymd
		{
			get {return _useymd;}
			// DateTime != compares ticks, so assigning the same instant again does not set the
			// change flag.
			set {_isChanged |= (_useymd != value); _useymd = value;}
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
			IdCodeMax temp = (IdCodeMax)obj;
			if(temp == null)	return false;
			if (!(this._ruleid == temp.Ruleid))	return false;
			// DateTime.Equals compares ticks only, so values with equal ticks but different Kind
			// match.
			if (!(this._useymd.Equals(temp.Useymd)))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			int result = 57;
			result = 27 * result * _ruleid.GetHashCode();
			result = 27 * result * _useymd.GetHashCode();
			return result;
		}
		#endregion

		

	}
}

/*
 * A serializable record keyed by the pair Ruleid and UseCode, a rule Guid and a code string of up
 * to 20 characters. Equals requires both parts to match, and GetHashCode multiplies both hashes
 * together. Setters keep a sticky change flag, and MarkAsDeleted sets it along with the delete
 * flag.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// IdCodeUnUse
	/// </summary>
	[Serializable]
	[DataContract]
	public class IdCodeUnUse
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_ruleid;
		private string	_usecode;
		#endregion


		#region 构造函数
		public IdCodeUnUse()
		{
			_ruleid=Guid.Empty;
			_usecode=string.Empty;
		}
		public IdCodeUnUse(Guid ruleid,string usecode)
		{
			this._ruleid=ruleid;
			this._usecode=usecode;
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
		public virtual string UseCode
		{
			get {return _usecode;}
			set
			{
				// A code of up to 20 characters is stored; null passes this check. A longer value
				// throws, and the key and flag stay unchanged.
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： UseCode", value, value.ToString());
				_isChanged |= (_usecode != value); _usecode = value;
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
			IdCodeUnUse temp = (IdCodeUnUse)obj;
			if(temp == null)	return false;
			if (!(this._ruleid == temp.Ruleid))	return false;
			// Ordinal string comparison, so "A1" and "a1" are different codes.
			if (!(this._usecode == temp.UseCode))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			int result = 57;
			// With rule hash 1 and code hash 2: 27*57*1 = 1539, then 27*1539*2 = 83106. UseCode
			// must be non-null when hashing.
			result = 27 * result * _ruleid.GetHashCode();
			result = 27 * result * _usecode.GetHashCode();
			return result;
		}
		#endregion

		

	}
}

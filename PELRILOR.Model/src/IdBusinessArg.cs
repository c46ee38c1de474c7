/*
 * A serializable record identified by the pair Bpid and ArgName rather than by a single Id. Equals
 * requires both to match and GetHashCode mixes both. Setters feed a sticky change flag, and
 * MarkAsDeleted sets both the delete and change flags.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// IdBusinessArg
	/// </summary>
	[Serializable]
	[DataContract]
	public class IdBusinessArg
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_bpid;
		private string	_argname;
		#endregion


		#region 构造函数
		public IdBusinessArg()
		{
			_bpid=Guid.Empty;
			_argname=string.Empty;
		}
		public IdBusinessArg(Guid bpid,string argname)
		{
			this._bpid=bpid;
			this._argname=argname;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual Guid Bpid
		{
			get {return _bpid;}
			set {_isChanged |= (_bpid != value); _bpid = value;}
		}
		[DataMember()]
		public virtual string ArgName
		{
			get {return _argname;}
			set
			{
				// ArgName may be at most 20 characters; longer input throws before the key
				// changes.
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： ArgName", value, value.ToString());
				_isChanged |= (_argname != value); _argname = value;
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
			IdBusinessArg temp = (IdBusinessArg)obj;
			if(temp == null)	return false;
			if (!(this._bpid == temp.Bpid))	return false;
			// String == compares contents ordinally, so names differing only in case are different
			// keys.
			if (!(this._argname == temp.ArgName))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			// Both hashes are multiplied in: for hashes h1 and h2 the result is 27*27*57*h1*h2 =
			// 41553*h1*h2, wrapping on overflow when unchecked. ArgName must be non-null here,
			// since GetHashCode is called on it.
			int result = 57;
			result = 27 * result * _bpid.GetHashCode();
			result = 27 * result * _argname.GetHashCode();
			return result;
		}
		#endregion

		

	}
}

using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// for system version 鎸囩ず褰撳墠绌洪棿鐨勭郴缁熻縼绉荤増鏈],鍦ㄧ郴缁熷杞駍573ad0bb9f1e42fbb7bc1ce8f15f6075
	/// </summary>
	[Serializable]
	[DataContract]
	public class DbUpdateInfo
	{
		#region Private Fields
		private bool _isChanged;
		private bool _isDeleted;
		private System.String _sysname;
		private System.String _sysver;

		#endregion

		#region Constructors

		/// <summary>
		/// 搴忓垪鍖?		/// </summary>
		public DbUpdateInfo()
		{
			// DbUpdateInfo is keyed by SysName, not by a Guid.
			_sysname = System.String.Empty;
			_sysver = System.String.Empty;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public DbUpdateInfo(
			System.String sysname, 
			System.String sysver)
		{
			_sysname = sysname;
			_sysver = sysver;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public DbUpdateInfo(
			System.String sysname)
		{
			// A null sysname is stored as given, and GetHashCode then throws a
			// NullReferenceException.
			_sysname = sysname;
			_sysver = System.String.Empty;
		}
		#endregion //Constructors

		#region Public Properties

		/// <summary>
		/// 绯荤粺鍚嶇О ergate---EIP 绯荤粺 ergate_smp---Eip SMP 绯荤粺
		/// </summary>
		[DataMember]
		virtual public System.String SysName
		{
			get { return _sysname; }
			set 
			{
				// SysName allows 20 characters and SysVer allows 10; null passes both checks.
				if (value != null && value.Length > 20)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： SysName", value, value.ToString());
				}
				_isChanged |= (_sysname != value); 
				_sysname = value;
			}
		}

		/// <summary>
		/// 绯荤粺杩佺Щ鐗堟湰鍙?		/// </summary>
		[DataMember]
		virtual public System.String SysVer
		{
			get { return _sysver; }
			set 
			{
				if (value != null && value.Length > 10)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： SysVer", value, value.ToString());
				}
				_isChanged |= (_sysver != value); 
				_sysver = value;
			}
		}

		/// <summary>
		/// Indicates if the object has been modified since it was loaded
		/// or last persisted to a datastore.  Objects which are
		/// deleted will always have IsChanged = true.
		/// </summary>
		virtual public bool IsChanged
		{
			get { return _isChanged; }
		}

		/// <summary>
		/// Indicates whether the object has been marked as deleted.
		/// </summary>
		virtual public bool IsDeleted
		{
			get { return _isDeleted; }
		}

		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		virtual public void MarkAsDeleted()
		{
			_isDeleted = true;
			_isChanged = true;
		}
		#endregion //Public Properties

		#region Equals and GetHashCode

		/// <summary>
		/// Equals
		/// </summary>
		/// <param name="obj">The object</param>
		/// <returns>Returns <c>true</c> if equal</returns>
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			if (obj == null || obj.GetType() != GetType())
				return false;
			DbUpdateInfo castObj = (DbUpdateInfo)obj; 
			// The comparison is ordinal and case-sensitive, so names differing only in case are
			// different records.
			return (castObj != null) && 
				(this._sysname == castObj.SysName);
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			// This requires a non-null SysName: 1539 times the string hash, wrapping on overflow.
			return 27 * 57 * this._sysname.GetHashCode();
		}
		#endregion

	}
}

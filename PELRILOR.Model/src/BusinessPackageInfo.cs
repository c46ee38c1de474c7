/*
 * Holds one record as a serializable data object: constructors fill every field, setters check
 * string lengths and record whether a value actually changed, and identity rests on Id alone. Each
 * setter ORs a "value differs" test into one shared change flag that nothing in the class clears,
 * so once raised it stays raised for the life of the instance. MarkAsDeleted raises the delete and
 * change flags together. Equals and GetHashCode read only _id, so two instances with the same Id
 * act as one key in hash-based collections whatever their other fields hold.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// 缁勬垜B绯荤粺涓殑涓嶅悓涓氬姟鍚堬紝姣斿OA绯荤粺锛孋RM绯荤粺绛夛紝浣跨敤鏈€灏忕殑鏁版嵁鏀寔鍗曞厓涓嶅悓涓硅繍琛岃€?-------bf7512eb1d5d491c97f53cf2c6262de9
	/// </summary>
	[Serializable]
	[DataContract]
	public class BusinessPackageInfo
	{
		#region Private Fields
		/// <summary>
		/// No constructor assigns this flag, so it starts false; only setters and MarkAsDeleted
		/// raise it, and no member lowers it.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.String _businessname;
		private System.String _creater;
		private System.DateTime _createdate;
		private System.String _register;
		private System.Int32 _usernum;
		private System.String _registername;
		private System.String _serverinfo;
		private System.String _remark;
		private System.Int16 _state;

		#endregion

		#region Constructors

		/// <summary>
		/// 搴忓垪鍖?		/// </summary>
		public BusinessPackageInfo()
		{
			_id = System.Guid.Empty;
			_businessname = System.String.Empty;
			_creater = System.String.Empty;
			// Stamped from the local clock at construction, so each parameterless instance carries
			// its own creation moment rather than a fixed default.
			_createdate = System.DateTime.Now;
			_register = System.String.Empty;
			_usernum = 0;
			_registername = System.String.Empty;
			_serverinfo = System.String.Empty;
			_remark = System.String.Empty;
			_state = 0;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public BusinessPackageInfo(
			System.Guid id, 
			System.String businessname, 
			System.String creater, 
			System.DateTime createdate, 
			System.String register, 
			System.Int32 usernum, 
			System.String registername, 
			System.String serverinfo, 
			System.String remark, 
			System.Int16 state)
		{
			_id = id;
			_businessname = businessname;
			_creater = creater;
			_createdate = createdate;
			_register = register;
			_usernum = usernum;
			_registername = registername;
			_serverinfo = serverinfo;
			_remark = remark;
			_state = state;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public BusinessPackageInfo(
			System.Guid id, 
			System.Int16 state)
		{
			// Keeps only the Id and State passed in; every other field gets the same defaults as
			// the parameterless constructor, including a fresh DateTime.Now.
			_id = id;
			_businessname = System.String.Empty;
			_creater = System.String.Empty;
			_createdate = System.DateTime.Now;
			_register = System.String.Empty;
			_usernum = 0;
			_registername = System.String.Empty;
			_serverinfo = System.String.Empty;
			_remark = System.String.Empty;
			_state = state;
		}
		#endregion //Constructors

		#region Public Properties

		/// <summary>
		/// 涓氬姟鍖厊D
		/// </summary>
		[DataMember]
		virtual public System.Guid Id
		{
			get { return _id; }
			set 
			{
				// The comparison runs before the assignment so that writing back the same Guid
				// leaves the flag as it was; the OR makes the flag sticky, so setting a new value
				// and then restoring the old one still reports a change.
				_isChanged |= (_id != value); 
				_id = value;
			}
		}

		/// <summary>
		/// 涓氬姟鍖呭悕绉?------------涓氬姟鍖呭悕绉?		/// </summary>
		[DataMember]
		virtual public System.String BusinessName
		{
			get { return _businessname; }
			set 
			{
				// Null passes this check and is stored as is; only longer strings are refused,
				// e.g. 50 characters are accepted and 51 throw before the field or the flag is
				// touched.
				if (value != null && value.Length > 50)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： 业务包名称", value, value.ToString());
				}
				_isChanged |= (_businessname != value); 
				_businessname = value;
			}
		}

		/// <summary>
		/// 鍒涘缓浜?		/// </summary>
		[DataMember]
		virtual public System.String Creater
		{
			get { return _creater; }
			set 
			{
				// The limit here is 30 characters, shorter than the 50 allowed for BusinessName
				// and Register.
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： 创建人", value, value.ToString());
				}
				_isChanged |= (_creater != value); 
				_creater = value;
			}
		}

		/// <summary>
		/// 鍒涘缓鏃ユ湡
		/// </summary>
		[DataMember]
		virtual public System.DateTime CreateDate
		{
			get { return _createdate; }
			set 
			{
				_isChanged |= (_createdate != value); 
				_createdate = value;
			}
		}

		/// <summary>
		/// 鐧昏浜?		/// </summary>
		[DataMember]
		virtual public System.String Register
		{
			get { return _register; }
			set 
			{
				if (value != null && value.Length > 50)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： 创建日期", value, value.ToString());
				}
				_isChanged |= (_register != value); 
				_register = value;
			}
		}

		/// <summary>
		/// 鐢ㄦ埛鏁?ac璁稿彲璇?		/// </summary>
		[DataMember]
		virtual public System.Int32 UserNum
		{
			get { return _usernum; }
			set 
			{
				// Any Int32 is accepted, negative values included; there is no range check.
				_isChanged |= (_usernum != value); 
				_usernum = value;
			}
		}

		/// <summary>
		/// 杩愯鏁?		/// </summary>
		[DataMember]
		virtual public System.String RegisterName
		{
			get { return _registername; }
			set 
			{
				if (value != null && value.Length > 200)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： RegisterName", value, value.ToString());
				}
				_isChanged |= (_registername != value); 
				_registername = value;
			}
		}

		/// <summary>
		/// 缁勬垜B涓嶅悓涓氬姟鍚堝崟鍏冿紙OA锛孋RM绛夛級璐熻矗鍔犲瘑澶勭悊鐨勭敤鎴蜂俊鎭?		/// </summary>
		[DataMember]
		virtual public System.String ServerInfo
		{
			get { return _serverinfo; }
			set 
			{
				if (value != null && value.Length > 200)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： ServerInfo", value, value.ToString());
				}
				_isChanged |= (_serverinfo != value); 
				_serverinfo = value;
			}
		}

		/// <summary>
		/// 澶囨敞
		/// </summary>
		[DataMember]
		virtual public System.String Remark
		{
			get { return _remark; }
			set 
			{
				if (value != null && value.Length > 100)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Remark", value, value.ToString());
				}
				_isChanged |= (_remark != value); 
				_remark = value;
			}
		}

		/// <summary>
		/// 0 姝ｅ父 1 绂佺敤
		/// </summary>
		[DataMember]
		virtual public System.Int16 State
		{
			get { return _state; }
			set 
			{
				// No range check: any Int16 is stored as given.
				_isChanged |= (_state != value); 
				_state = value;
			}
		}

		/// <summary>
		/// Indicates if the object has been modified since it was loaded
		/// or last persisted to a datastore.  Objects which are
		/// deleted will always have IsChanged = true.
		/// </summary>
		virtual public bool IsChanged
		{
			// Not marked [DataMember], so data-contract serialization carries neither this flag
			// nor IsDeleted with the object.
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
			// Deletion also forces the change flag on, which is how a deleted object reports
			// IsChanged true even if no property was ever set.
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
			// Requiring the exact same runtime type means a subclass instance never equals a
			// BusinessPackageInfo with the same Id, which keeps Equals symmetric.
			if (obj == null || obj.GetType() != GetType())
				return false;
			BusinessPackageInfo castObj = (BusinessPackageInfo)obj; 
			return (castObj != null) && 
				(this._id == castObj.Id);
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			// 27 * 57 folds to 1539 and the product wraps on overflow in the default unchecked
			// context; because only _id is used, objects equal under Equals always hash alike, and
			// every instance left at Guid.Empty shares one hash and compares equal to the others.
			return 27 * 57 * this._id.GetHashCode();
		}
		#endregion

	}
}

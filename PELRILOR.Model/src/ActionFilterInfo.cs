using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// 琛ㄥ崟鎿嶄綔鐗规畩鍙傛暟璧嬪€硷紝宸ヤ綔娴佺殑鎸夌敓鎴愬苟鎵ц鐨勬儏鍐靛埗瀹氶厤缃〃----c40de1af902b4d3f81fcab29c2cf3ede
	/// </summary>
	[Serializable]
	[DataContract]
	public class ActionFilterInfo
	{
		#region Private Fields
		/// <summary>
		/// The tracking flags are plain fields, reset to false on any deserialized copy.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.Guid _actionid;
		private System.Guid _fieldid;
		private System.String _operate;
		private System.String _expvalue;

		#endregion

		#region Constructors

		/// <summary>
		/// 搴忓垪鍖?		/// </summary>
		public ActionFilterInfo()
		{
			_id = System.Guid.Empty;
			_actionid = System.Guid.Empty;
			_fieldid = System.Guid.Empty;
			_operate = System.String.Empty;
			_expvalue = System.String.Empty;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public ActionFilterInfo(
			System.Guid id, 
			System.Guid actionid, 
			System.Guid fieldid, 
			System.String operate, 
			System.String expvalue)
		{
			// Constructor arguments skip the setter limits, so an operate longer than 10
			// characters is kept.
			_id = id;
			_actionid = actionid;
			_fieldid = fieldid;
			_operate = operate;
			_expvalue = expvalue;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public ActionFilterInfo(
			System.Guid id,
			System.String operate)
		{
			// Action and field ids default to Guid.Empty in this overload.
			_id = id;
			_actionid = System.Guid.Empty;
			_fieldid = System.Guid.Empty;
			_operate = operate;
			_expvalue = System.String.Empty;
		}
		#endregion //Constructors

		#region Public Properties

		[DataMember]
		virtual public System.Guid Id
		{
			get { return _id; }
			set 
			{
				_isChanged |= (_id != value); 
				_id = value;
			}
		}

		/// <summary>
		/// 宸ヤ綔娴佷换鍔↖D
		/// </summary>
		[DataMember]
		virtual public System.Guid Actionid
		{
			get { return _actionid; }
			set 
			{
				// Guid inequality compares all 16 bytes.
				_isChanged |= (_actionid != value); 
				_actionid = value;
			}
		}

		/// <summary>
		/// 琛ㄥ崟瀛楁锛坧rimeryKey锛?		/// </summary>
		[DataMember]
		virtual public System.Guid Fieldid
		{
			get { return _fieldid; }
			set 
			{
				_isChanged |= (_fieldid != value); 
				_fieldid = value;
			}
		}

		/// <summary>
		/// 杩愮畻绗?		/// </summary>
		[DataMember]
		virtual public System.String Operate
		{
			get { return _operate; }
			set 
			{
				// Operator text is capped at 10 characters; null passes.
				if (value != null && value.Length > 10)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Operate", value, value.ToString());
				}
				_isChanged |= (_operate != value); 
				_operate = value;
			}
		}

		/// <summary>
		/// 琛ㄨ揪寮?		/// </summary>
		[DataMember]
		virtual public System.String ExpValue
		{
			get { return _expvalue; }
			set 
			{
				// 1073741823 is 2^30 - 1. A .NET string can rarely reach that length, so in
				// practice this check almost never rejects a value.
				if (value != null && value.Length > 1073741823)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： ExpValue", value, value.ToString());
				}
				_isChanged |= (_expvalue != value); 
				_expvalue = value;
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
			// Deletion also sets IsChanged; neither flag is ever cleared.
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
			ActionFilterInfo castObj = (ActionFilterInfo)obj; 
			// Two filters are equal when their Id matches, whatever the operator or expression.
			return (castObj != null) && 
				(this._id == castObj.Id);
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			// The hash is 1539 * Id hash, unchecked, and consistent with the Id-only Equals.
			return 27 * 57 * this._id.GetHashCode();
		}
		#endregion

	}
}

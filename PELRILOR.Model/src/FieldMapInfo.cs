/*
 * Describes one field entry tied to an owning table through Tableid and optionally to a parent
 * entry through ParentId, with length-checked, change-tracking properties and identity by Id
 * alone. The three populating constructors differ in how much they fill: the ten-argument one
 * forces ParentId to Guid.Empty, the eleven-argument one takes it from the caller, and the
 * four-argument one keeps only Id, Tableid, TrueName and State. No constructor sets IsLocal or
 * IsRange, so both read 0 until a setter runs. Every setter ORs a "value differs" test into one
 * shared flag that nothing here clears.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// 琛ㄥ崟瀛楁锛屽彲浠ュ姣旇〃鍗曟樉绀虹殑涓浉鍚岋紝鍙互鍙栧悕瀛楋紝閰嶇疆鍏跺睘鎬?---------a4ebe9d43b05411ba23b5bed51cb8d71
	/// </summary>
	[Serializable]
	[DataContract]
	public class FieldMapInfo
	{
		#region Private Fields
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.Guid _tableid;
		private System.String _name;
		private System.String _truename;
		private System.String _datatype;
		private System.Int16 _isnull;
		private System.Int16 _ispk;
		private System.String _defaultvalue;
		private System.Int16 _iscalculate;
		private System.Guid _parentid;
		private System.Int16 _state;
        /// <summary>
        /// Never assigned by any constructor, so these two Int16 flags stay at the language default
        /// of 0 unless set through IsLocal or IsRange.
        /// </summary>
        private System.Int16 _islocal;
        private System.Int16 _isrange;
		#endregion

		#region Constructors

		/// <summary>
		/// 搴忓垪鍖?		/// </summary>
		public FieldMapInfo()
		{
			_id = System.Guid.Empty;
			_tableid = System.Guid.Empty;
			_name = System.String.Empty;
			_truename = System.String.Empty;
			_datatype = System.String.Empty;
			// These yes/no values are Int16 rather than bool; 0 is the starting value for each,
			// and their setters store any Int16 without a range check.
			_isnull = 0;
			_ispk = 0;
			_defaultvalue = System.String.Empty;
			_iscalculate = 0;
			_parentid = System.Guid.Empty;
			_state = 0;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public FieldMapInfo(
			System.Guid id, 
			System.Guid tableid, 
			System.String name, 
			System.String truename, 
			System.String datatype, 
			System.Int16 isnull, 
			System.Int16 ispk, 
			System.String defaultvalue, 
			System.Int16 iscalculate, 
			System.Int16 state)
		{
			_id = id;
			_tableid = tableid;
			_name = name;
			_truename = truename;
			_datatype = datatype;
			_isnull = isnull;
			_ispk = ispk;
			_defaultvalue = defaultvalue;
			_iscalculate = iscalculate;
			_state = state;
			// ParentId is fixed at Guid.Empty here; use the overload that takes parentid to set it
			// without the change flag, since assigning ParentId afterwards through the property
			// raises the flag.
			_parentid = System.Guid.Empty;
		}
		


		/// <summary>
		/// 鏋勯€?		/// </summary>
		public FieldMapInfo(
			System.Guid id, 
			System.Guid tableid, 
			System.String name, 
			System.String truename, 
			System.String datatype, 
			System.Int16 isnull, 
			System.Int16 ispk, 
			System.String defaultvalue, 
			System.Int16 iscalculate,
            System.Guid parentid,
			System.Int16 state)
		{
			_id = id;
			_tableid = tableid;
			_name = name;
			_truename = truename;
			_datatype = datatype;
			_isnull = isnull;
			_ispk = ispk;
			_defaultvalue = defaultvalue;
			_iscalculate = iscalculate;
            _parentid = parentid;
			_state = state;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public FieldMapInfo(
			System.Guid id, 
			System.Guid tableid, 
			System.String truename, 
			System.Int16 state)
		{
			_id = id;
			_tableid = tableid;
			// Name is left empty even though TrueName is filled, so a caller that needs Name must
			// set it afterwards, which raises the change flag.
			_name = System.String.Empty;
			_truename = truename;
			_datatype = System.String.Empty;
			_isnull = 0;
			_ispk = 0;
			_defaultvalue = System.String.Empty;
			_iscalculate = 0;
			_parentid = System.Guid.Empty;
			_state = state;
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
		/// 鎵€灞炶〃鍗旾D
		/// </summary>
		[DataMember]
		virtual public System.Guid Tableid
		{
			get { return _tableid; }
			set 
			{
				_isChanged |= (_tableid != value); 
				_tableid = value;
			}
		}

		/// <summary>
		/// 鍙互浣跨敤瀛楁鐨勫悕绉?		/// </summary>
		[DataMember]
		virtual public System.String Name
		{
			get { return _name; }
			set 
			{
				// Name allows up to 200 characters while TrueName below allows only 128; both
				// accept null.
				if (value != null && value.Length > 200)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Name", value, value.ToString());
				}
				_isChanged |= (_name != value); 
				_name = value;
			}
		}

		/// <summary>
		/// 瀹為檯瀛樺偍鍒版暟鎹簱涓殑鍚嶇О
		/// </summary>
		[DataMember]
		virtual public System.String TrueName
		{
			get { return _truename; }
			set 
			{
				// For example a 129-character value throws ArgumentOutOfRangeException and leaves
				// both _truename and the change flag as they were.
				if (value != null && value.Length > 128)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： TrueName", value, value.ToString());
				}
				_isChanged |= (_truename != value); 
				_truename = value;
			}
		}

		/// <summary>
		/// 瀛楀吀涓猼ext杞崲寰楀埌鐨?		/// </summary>
		[DataMember]
		virtual public System.String DataType
		{
			get { return _datatype; }
			set 
			{
				if (value != null && value.Length > 20)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： DataType", value, value.ToString());
				}
				_isChanged |= (_datatype != value); 
				_datatype = value;
			}
		}

		/// <summary>
		/// 鏄惁鍏佽涓虹┖
		/// </summary>
		[DataMember]
		virtual public System.Int16 IsNull
		{
			get { return _isnull; }
			set 
			{
				_isChanged |= (_isnull != value); 
				_isnull = value;
			}
		}

		/// <summary>
		/// 鏄惁涓轰富閿?		/// </summary>
		[DataMember]
		virtual public System.Int16 IsPk
		{
			get { return _ispk; }
			set 
			{
				_isChanged |= (_ispk != value); 
				_ispk = value;
			}
		}

		/// <summary>
		/// 榛樿鍊?		/// </summary>
		[DataMember]
		virtual public System.String DefaultValue
		{
			get { return _defaultvalue; }
			set 
			{
				// Default values are capped at 50 characters; the string is stored as text with no
				// check against DataType.
				if (value != null && value.Length > 50)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： DefaultValue", value, value.ToString());
				}
				_isChanged |= (_defaultvalue != value); 
				_defaultvalue = value;
			}
		}

		/// <summary>
		/// 鏄惁璁＄畻鍊?		/// </summary>
		[DataMember]
		virtual public System.Int16 IsCalculate
		{
			get { return _iscalculate; }
			set 
			{
				_isChanged |= (_iscalculate != value); 
				_iscalculate = value;
			}
		}

		[DataMember]
		virtual public System.Guid ParentId
		{
			get { return _parentid; }
			set 
			{
				// Guid.Empty is what every constructor except the eleven-argument one leaves here;
				// the setter does not check that the parent exists or differs from Id.
				_isChanged |= (_parentid != value); 
				_parentid = value;
			}
		}

		/// <summary>
		/// 鏄惁涓虹郴缁熷瓧娈靛悧 1 鏄?2 鍚?		/// </summary>
		[DataMember]
		virtual public System.Int16 State
		{
			get { return _state; }
			set 
			{
				_isChanged |= (_state != value); 
				_state = value;
			}
		}

        /// <summary>
        /// 0:鍚﹀畾 1锛氭槸瀹氫箟
        /// </summary>
        [DataMember]
        virtual public System.Int16 IsLocal
        {
            get { return _islocal; }
            set
            {
                // Same sticky comparison as the other setters, so assigning 0 to an untouched
                // IsLocal or IsRange does not count as a change.
                _isChanged |= (_islocal != value);
                _islocal = value;
            }
        }

        /// <summary>
        /// 0:鍚﹀紑鍚寖鍥?1:寮€鍚寖鍥?
        /// </summary>
        [DataMember]
        virtual public System.Int16 IsRange
        {
            get { return _isrange; }
            set
            {
                _isChanged |= (_isrange != value);
                _isrange = value;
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
			// Like IsChanged, this has no [DataMember] and so is not part of the data contract.
			get { return _isDeleted; }
		}

		/// <summary>
		/// Marks the object as deleted.
		/// </summary>
		virtual public void MarkAsDeleted()
		{
			_isDeleted = true;
			// Setting the change flag here keeps a deleted entry reported as changed even when
			// none of its properties were assigned.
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
			// The exact runtime type must match, so instances of a derived type never equal a
			// FieldMapInfo with the same Id.
			if (obj == null || obj.GetType() != GetType())
				return false;
			FieldMapInfo castObj = (FieldMapInfo)obj; 
			return (castObj != null) && 
				(this._id == castObj.Id);
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			// The 1539 multiplier only rescales the Guid's hash; since only _id feeds it, the hash
			// agrees with Equals, and all entries still at Guid.Empty collide.
			return 27 * 57 * this._id.GetHashCode();
		}
		#endregion

	}
}

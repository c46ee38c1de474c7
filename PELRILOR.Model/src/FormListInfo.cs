/*
 * Models one form list entry linked to a business package through Bpid, recording who created and
 * last updated it and when, plus type, depth, state and publishing settings. The parameterless and
 * six-argument constructors stamp UpdTime and CreateTime from the local clock and leave the
 * remaining Guids at Guid.Empty, while the fourteen-argument constructor takes every value as
 * given. Properties check string lengths first and then OR a "value differs" test into a shared
 * change flag; MarkAsDeleted raises it together with the delete flag. Equality and hashing use Id
 * only.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// 琛ㄥ崟鍒楄〃---051d83272d614ca5926e62d221306417
	/// </summary>
	[Serializable]
	[DataContract]
	public class FormListInfo
	{
		#region Private Fields
		/// <summary>
		/// Constructors leave this false; it rises on the first setter call that stores a different
		/// value and on MarkAsDeleted, and nothing lowers it.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.Guid _bpid;
		private System.String _formname;
		private System.Int16 _formtype;
		private System.DateTime _updtime;
		private System.Guid _upduserid;
		private System.DateTime _createtime;
		private System.Guid _createruserid;
		private System.String _formdesc;
		private System.Int16 _depth;
		private System.Int16 _state;
		private System.Int16 _webuse;
		private System.String _openip;
		private System.Guid _openuser;

		#endregion
        #region Constructors

		/// <summary>
		/// 搴忓垪鍖?		/// </summary>
		public FormListInfo()
		{
			_id = System.Guid.Empty;
			_bpid = System.Guid.Empty;
			_formname = System.String.Empty;
			_formtype = 0;
			// DateTime.Now is read once for UpdTime and again for CreateTime, so the two stamps
			// can differ by a few ticks rather than being identical.
			_updtime = System.DateTime.Now;
			_upduserid = System.Guid.Empty;
			_createtime = System.DateTime.Now;
			_createruserid = System.Guid.Empty;
			_formdesc = System.String.Empty;
			_depth = 0;
			_state = 0;
			_webuse = 0;
			_openip = System.String.Empty;
			_openuser = System.Guid.Empty;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public FormListInfo(
			System.Guid id, 
			System.Guid bpid, 
			System.String formname, 
			System.Int16 formtype, 
			System.DateTime updtime, 
			System.Guid upduserid, 
			System.DateTime createtime, 
			System.Guid createruserid, 
			System.String formdesc, 
			System.Int16 depth, 
			System.Int16 state, 
			System.Int16 webuse, 
			System.String openip, 
			System.Guid openuser)
		{
			// Values passed here are stored without the length checks the setters apply, and the
			// change flag stays false.
			_id = id;
			_bpid = bpid;
			_formname = formname;
			_formtype = formtype;
			_updtime = updtime;
			_upduserid = upduserid;
			_createtime = createtime;
			_createruserid = createruserid;
			_formdesc = formdesc;
			_depth = depth;
			_state = state;
			_webuse = webuse;
			_openip = openip;
			_openuser = openuser;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public FormListInfo(
			System.Guid id, 
			System.Guid bpid, 
			System.String formname, 
			System.Int16 formtype, 
			System.Guid createruserid, 
			System.Int16 state)
		{
			// Only identity, package, name, type, creator and state come from the caller;
			// UpdUserid and OpenUser stay Guid.Empty and both timestamps use the current local
			// time.
			_id = id;
			_bpid = bpid;
			_formname = formname;
			_formtype = formtype;
			_updtime = System.DateTime.Now;
			_upduserid = System.Guid.Empty;
			_createtime = System.DateTime.Now;
			_createruserid = createruserid;
			_formdesc = System.String.Empty;
			_depth = 0;
			_state = state;
			_webuse = 0;
			_openip = System.String.Empty;
			_openuser = System.Guid.Empty;
		}
		#endregion //Constructors

		#region Public Properties

		/// <summary>
		/// id
		/// </summary>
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
		/// 涓氬姟鍖呯紪鍙?		/// </summary>
		[DataMember]
		virtual public System.Guid Bpid
		{
			get { return _bpid; }
			set 
			{
				_isChanged |= (_bpid != value); 
				_bpid = value;
			}
		}

		/// <summary>
		/// 琛ㄥ崟鍚嶇О
		/// </summary>
		[DataMember]
		virtual public System.String FormName
		{
			get { return _formname; }
			set 
			{
				// Up to 100 characters, null allowed; longer input throws before either the field
				// or the change flag is touched.
				if (value != null && value.Length > 100)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： 表单名称", value, value.ToString());
				}
				_isChanged |= (_formname != value); 
				_formname = value;
			}
		}

		/// <summary>
		/// 0.鏅€氳〃鍗? 1.閫氱敤鑿滃崟琛ㄥ崟  2.鑿滃崟琛ㄥ崟
		/// </summary>
		[DataMember]
		virtual public System.Int16 FormType
		{
			get { return _formtype; }
			set 
			{
				_isChanged |= (_formtype != value); 
				_formtype = value;
			}
		}

		/// <summary>
		/// 鏇存柊鏃堕棿
		/// </summary>
		[DataMember]
		virtual public System.DateTime UpdTime
		{
			get { return _updtime; }
			set 
			{
				// DateTime equality compares ticks only, so reassigning the same moment with a
				// different Kind does not raise the flag.
				_isChanged |= (_updtime != value); 
				_updtime = value;
			}
		}

		/// <summary>
		/// 鏇存柊浜虹紪鍙?		/// </summary>
		[DataMember]
		virtual public System.Guid UpdUserid
		{
			get { return _upduserid; }
			set 
			{
				_isChanged |= (_upduserid != value); 
				_upduserid = value;
			}
		}

		/// <summary>
		/// 鍒涘缓鏃堕棿
		/// </summary>
		[DataMember]
		virtual public System.DateTime CreateTime
		{
			get { return _createtime; }
			set 
			{
				// Because the flag is sticky, setting CreateTime to a new moment and then back
				// again still leaves IsChanged true.
				_isChanged |= (_createtime != value); 
				_createtime = value;
			}
		}

		/// <summary>
		/// 鍒涘缓浜虹紪鍙?		/// </summary>
		[DataMember]
		virtual public System.Guid CreaterUserid
		{
			get { return _createruserid; }
			set 
			{
				_isChanged |= (_createruserid != value); 
				_createruserid = value;
			}
		}

		/// <summary>
		/// 琛ㄥ崟鎵€鍦ㄧ▼搴忔弿杩?		/// </summary>
		[DataMember]
		virtual public System.String FormDesc
		{
			get { return _formdesc; }
			set 
			{
				// Descriptions may be up to 200 characters, twice the FormName limit.
				if (value != null && value.Length > 200)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： FormDesc", value, value.ToString());
				}
				_isChanged |= (_formdesc != value); 
				_formdesc = value;
			}
		}

		/// <summary>
		/// 0.閫氱敤琛ㄥ崟 1.琛屼笟琛ㄥ崟
		/// </summary>
		[DataMember]
		virtual public System.Int16 Depth
		{
			get { return _depth; }
			set 
			{
				// Depth, State and WebUse are Int16 codes stored as given, with no check against
				// the values listed in their summaries.
				_isChanged |= (_depth != value); 
				_depth = value;
			}
		}

		/// <summary>
		/// 瀹℃壒璁剧疆鐘舵€?name = "zh-CN " Item = CN 0 涓嶅紑鍚瀹?1 寮€鍚瀹?2 鏌ョ湅娴佺▼
		/// </summary>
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
		/// 鏄惁鍙戝竷鍒板閮ㄧ綉绔?0 涓嶅彂甯?1 縺鍙戝竷
		/// </summary>
		[DataMember]
		virtual public System.Int16 WebUse
		{
			get { return _webuse; }
			set 
			{
				_isChanged |= (_webuse != value); 
				_webuse = value;
			}
		}

		/// <summary>
		/// 落拷锟斤拷
		/// </summary>
		[DataMember]
		virtual public System.String Openip
		{
			get { return _openip; }
			set 
			{
				// The IP text is limited to 20 characters; no format check is made.
				if (value != null && value.Length > 20)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Openip", value, value.ToString());
				}
				_isChanged |= (_openip != value); 
				_openip = value;
			}
		}

		/// <summary>
		/// 0.涓嶅紑鏀?1 鐧诲綍鐢ㄦ埛 2 鍏ㄥ伐浣滃憳
		/// </summary>
		[DataMember]
		virtual public System.Guid OpenUser
		{
			get { return _openuser; }
			set 
			{
				// OpenUser is a Guid, so it is compared and stored by value with no further check.
				_isChanged |= (_openuser != value); 
				_openuser = value;
			}
		}

		/// <summary>
		/// Indicates if the object has been modified since it was loaded
		/// or last persisted to a datastore.  Objects which are
		/// deleted will always have IsChanged = true.
		/// </summary>
		virtual public bool IsChanged
		{
			// Neither this nor IsDeleted carries [DataMember], so a data-contract copy does not
			// bring these flags along.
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
			// Exact type matching means only two FormListInfo instances of the same runtime type
			// can compare equal.
			if (obj == null || obj.GetType() != GetType())
				return false;
			FormListInfo castObj = (FormListInfo)obj; 
			return (castObj != null) && 
				(this._id == castObj.Id);
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			// Derived from _id alone so that it agrees with Equals; integer overflow wraps in the
			// default unchecked context.
			return 27 * 57 * this._id.GetHashCode();
		}
		#endregion

	}
}

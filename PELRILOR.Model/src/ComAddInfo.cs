using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// 鍙嶅皠鍔ㄦ€佸姞杞界被绫诲瀷,琛ㄥ崟鑷畾涔夊姞杞界被鍨嬬敤浜庡ご閮ㄧ殑妯¤鎺ヨ鍛樺浐瀹氾紝鑷畾涔夊垎椤靛姞杞界被鍨嬶紝鏍规嵁鐢ㄦ埛閫夋嫨鐨勭被鍨嬩粠涓嬮潰瀵瑰簲鐨勮〃涔嬩腑璇诲彇鏁版嵁杩涜琛╞---833bf6dcf3d64ce5bcfbe7062f691a8c
	/// </summary>
	[Serializable]
	[DataContract]
	public class ComAddInfo
	{
		#region Private Fields
		/// <summary>
		/// Neither flag is a data member, so tracking state does not cross a service boundary.
		/// </summary>
		private bool _isChanged;
		private bool _isDeleted;
		private System.Guid _id;
		private System.String _addname;
		private System.String _addvalue;
		private System.String _remark;

		#endregion

		#region Constructors

		/// <summary>
		/// 搴忓垪鍖?		/// </summary>
		public ComAddInfo()
		{
			// These defaults only apply to objects built in code, not to deserialized ones.
			_id = System.Guid.Empty;
			_addname = System.String.Empty;
			_addvalue = System.String.Empty;
			_remark = System.String.Empty;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public ComAddInfo(
			System.Guid id, 
			System.String addname, 
			System.String addvalue, 
			System.String remark)
		{
			_id = id;
			_addname = addname;
			_addvalue = addvalue;
			_remark = remark;
		}

		/// <summary>
		/// 鏋勯€?		/// </summary>
		public ComAddInfo(
			System.Guid id, 
			System.String addvalue)
		{
			// This overload sets only the id and value; the name and remark start empty.
			_id = id;
			_addname = System.String.Empty;
			_addvalue = addvalue;
			_remark = System.String.Empty;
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

		[DataMember]
		virtual public System.String AddName
		{
			get { return _addname; }
			set 
			{
				// AddName allows 30 characters, AddValue 50 and Remark 100; null is accepted for
				// each.
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： AddName", value, value.ToString());
				}
				// Assigning the same string value does not raise the flag, because string !=
				// compares content.
				_isChanged |= (_addname != value); 
				_addname = value;
			}
		}

		[DataMember]
		virtual public System.String AddValue
		{
			get { return _addvalue; }
			set 
			{
				if (value != null && value.Length > 50)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： AddValue", value, value.ToString());
				}
				_isChanged |= (_addvalue != value); 
				_addvalue = value;
			}
		}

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
			// Marking as deleted also marks as changed, so callers checking only IsChanged will
			// still see deleted rows.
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
			ComAddInfo castObj = (ComAddInfo)obj; 
			// Identity is the Id alone; AddName is not part of equality.
			return (castObj != null) && 
				(this._id == castObj.Id);
		}

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode()
		{
			// Equal Ids hash alike: 1539 times the Guid hash, wrapping silently on overflow.
			return 27 * 57 * this._id.GetHashCode();
		}
		#endregion

	}
}

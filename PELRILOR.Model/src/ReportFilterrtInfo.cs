/*
 * Describes one grouping item of a report: the form and field it draws on, its report id, display
 * order, alias and group header id. Setters record edits in _isChanged, which stays true once set,
 * and the alias setter rejects text over 50 characters. Equals and GetHashCode depend only on Id.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:ReportFilterrtInfo
	/// desc:分组统计项
	/// create date:2007-07-02 12:33:41
	/// </summary>
	[Serializable()]
	[DataContract]
	public class ReportFilterrtInfo
	{
		#region Private Members
		/// <summary>
		/// Unlike the other fields these flags are protected, so a derived class can read and set
		/// them directly without going through the setters' change tests.
		/// </summary>
		protected bool _isChanged, _isDeleted;
		private Guid _id;
		private Guid _formid;
		private Guid _fieldid;
		private Guid _bpid;
		private short _orderno;
		private string _alias;
		private Guid _fieldgroupid;
		
		#endregion
		
		#region Constructors
		public ReportFilterrtInfo()
		{
			_id = default(Guid);
			_formid = default(Guid);
			_fieldid = default(Guid);
			_bpid = default(Guid);
			_orderno = 0;
			_alias = string.Empty;
			_fieldgroupid = default(Guid);
		}
		
		/// <summary>
		/// Assigns every field as given, so the alias length check is not applied here and the
		/// object starts unchanged.
		/// </summary>
		public ReportFilterrtInfo(
			Guid id,
			Guid formid,
			Guid fieldid,
			Guid bpid,
			short orderno,
			string alias,
			Guid fieldgroupid
		)
		{
			_id = id;
			_formid = formid;
			_fieldid = fieldid;
			_bpid = bpid;
			_orderno = orderno;
			_alias = alias;
			_fieldgroupid = fieldgroupid;
		}
		
		/// <summary>
		/// Shorter form taking key, form, report id and order. The field id and group header id
		/// remain Guid.Empty, and the alias is empty.
		/// </summary>
		public ReportFilterrtInfo(
			Guid id,
			Guid formid,
			Guid bpid,
			short orderno
		)
		{
			_id = id;
			_formid = formid;
			_fieldid = default(Guid);
			_bpid = bpid;
			_orderno = orderno;
			_alias = string.Empty;
			_fieldgroupid = default(Guid);
		}
		
		#endregion
		
		
		#region Public Properties
		/// <summary>
		/// ID
		/// </summary>
		[DataMember]
		public virtual Guid Id
		{
			get { return _id; }
			set
			{
				_isChanged |= (_id != value); 
				_id = value;
			}
		}
		
		/// <summary>
		/// 表单ID
		/// </summary>
		[DataMember]
		public virtual Guid Formid
		{
			get { return _formid; }
			set
			{
				_isChanged |= (_formid != value); 
				_formid = value;
			}
		}
		
		/// <summary>
		/// 字段ID
		/// </summary>
		[DataMember]
		public virtual Guid Fieldid
		{
			get { return _fieldid; }
			set
			{
				_isChanged |= (_fieldid != value); 
				_fieldid = value;
			}
		}
		
		/// <summary>
		/// 报表ID
		/// </summary>
		[DataMember]
		public virtual Guid Bpid
		{
			get { return _bpid; }
			set
			{
				_isChanged |= (_bpid != value); 
				_bpid = value;
			}
		}
		
		/// <summary>
		/// 显示顺序
		/// </summary>
		[DataMember]
		public virtual short OrderNo
		{
			get { return _orderno; }
			set
			{
				// OrderNo is a short, so values above 32767 cannot be held. Changing 3 to 4 sets
				// the flag, while writing 3 over 3 does not.
				_isChanged |= (_orderno != value); 
				_orderno = value;
			}
		}
		
		/// <summary>
		/// 字段别名
		/// </summary>
		[DataMember]
		public virtual string Alias
		{
			get { return _alias; }
			set
			{
				// Null is stored as given. A 50-character alias is accepted, but 51 characters
				// throws and leaves both the old alias and the flag untouched.
				if( value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Alias", value, value.ToString());
				_isChanged |= (_alias != value); _alias = value;
			}
		}
		
		/// <summary>
		/// 分组表头ID
		/// </summary>
		[DataMember]
		public virtual Guid FieldGroupid
		{
			get { return _fieldgroupid; }
			set
			{
				_isChanged |= (_fieldgroupid != value); 
				_fieldgroupid = value;
			}
		}
		
		#endregion
		
		#region Public Methods
		public virtual bool IsChanged
		{
			get { return _isChanged; }
		}
		
		public virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		
		/// <summary>
		/// Sets deleted and changed together, so IsChanged alone picks up items awaiting deletion.
		/// </summary>
		public virtual void MarkAsDeleted()
		{  
			_isDeleted = true; 
			_isChanged = true;
		}
		
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			if (obj == null || obj.GetType() != GetType()) return false;
			
			ReportFilterrtInfo castObj = (ReportFilterrtInfo)obj;
			return (castObj != null) &&
				(this._id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			return 27 * 57 * _id.GetHashCode();
		}
		
		#endregion		
	}
}

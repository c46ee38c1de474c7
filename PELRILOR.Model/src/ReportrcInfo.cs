/*
 * Describes one row statistic item of a report: its form, field and database ids, statistic and
 * sort types, order, Total text, subtotal switch, group header id and alias. The text setters
 * enforce 200 characters for Total and 50 for Alias, throwing before anything changes. Each setter
 * folds its change test into the sticky _isChanged flag. Identity is the Id: Equals needs the same
 * runtime type and Id, and the hash is 1539 times the Id's hash.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:ReportrcInfo
	/// desc:行统计项
	/// create date:2007-07-02 12:34:18
	/// </summary>
	[Serializable()]
	[DataContract]
	public class ReportrcInfo
	{
		#region Private Members
		/// <summary>
		/// No constructor assigns these flags, so both start false, and only the setters and
		/// MarkAsDeleted raise them.
		/// </summary>
		private bool _isChanged, _isDeleted;
		private Guid _id;
		private Guid _formid;
		private Guid _fieldid;
		private Guid _bpid;
		private short _rctype;
		private short _sorttype;
		private short _orderno;
		private string _total;
		private short _issubtotal;
		private Guid _fieldgroupid;
		private string _alias;
		
		#endregion
		
		#region Constructors
		public ReportrcInfo()
		{
			_id = default(Guid);
			_formid = default(Guid);
			_fieldid = default(Guid);
			_bpid = default(Guid);
			_rctype = 0;
			_sorttype = 0;
			_orderno = 0;
			_total = string.Empty;
			_issubtotal = 0;
			_fieldgroupid = default(Guid);
			_alias = string.Empty;
		}
		
		/// <summary>
		/// Assigns fields directly rather than through the setters, so the length limits are not
		/// applied here and the change flag stays false.
		/// </summary>
		public ReportrcInfo(
			Guid id,
			Guid formid,
			Guid fieldid,
			Guid bpid,
			short rctype,
			short sorttype,
			short orderno,
			string total,
			short issubtotal,
			Guid fieldgroupid,
			string alias
		)
		{
			_id = id;
			_formid = formid;
			_fieldid = fieldid;
			_bpid = bpid;
			_rctype = rctype;
			_sorttype = sorttype;
			_orderno = orderno;
			_total = total;
			_issubtotal = issubtotal;
			_fieldgroupid = fieldgroupid;
			_alias = alias;
		}
		
		/// <summary>
		/// Short form in which the field and group header ids stay Guid.Empty, RcType, SortType and
		/// IsSubTotal are 0, and Total and Alias are empty.
		/// </summary>
		public ReportrcInfo(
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
			_rctype = 0;
			_sorttype = 0;
			_orderno = orderno;
			_total = string.Empty;
			_issubtotal = 0;
			_fieldgroupid = default(Guid);
			_alias = string.Empty;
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
		/// 业务数据库ID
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
		/// 统计类型
		/// </summary>
		[DataMember]
		public virtual short RcType
		{
			get { return _rctype; }
			set
			{
				// Changing RcType from 0 to 1 sets the flag, while writing 0 over 0 leaves it as
				// it was.
				_isChanged |= (_rctype != value); 
				_rctype = value;
			}
		}
		
		/// <summary>
		/// 排序类型
		/// </summary>
		[DataMember]
		public virtual short SortType
		{
			get { return _sorttype; }
			set
			{
				_isChanged |= (_sorttype != value); 
				_sorttype = value;
			}
		}
		
		/// <summary>
		/// 顺序号
		/// </summary>
		[DataMember]
		public virtual short OrderNo
		{
			get { return _orderno; }
			set
			{
				_isChanged |= (_orderno != value); 
				_orderno = value;
			}
		}
		
		/// <summary>
		/// 汇总统计指标
		/// </summary>
		[DataMember]
		public virtual string Total
		{
			get { return _total; }
			set
			{
				// Total accepts up to 200 characters, null included. A 201-character value throws
				// ArgumentOutOfRangeException and keeps the previous text.
				if( value != null && value.Length > 200)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Total", value, value.ToString());
				_isChanged |= (_total != value); _total = value;
			}
		}
		
		/// <summary>
		/// 是否显示小计
		/// </summary>
		[DataMember]
		public virtual short IsSubTotal
		{
			get { return _issubtotal; }
			set
			{
				_isChanged |= (_issubtotal != value); 
				_issubtotal = value;
			}
		}
		
		/// <summary>
		/// 分组表头id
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
		
		/// <summary>
		/// 列名称
		/// </summary>
		[DataMember]
		public virtual string Alias
		{
			get { return _alias; }
			set
			{
				// Alias is capped at 50 characters under the same rule as Total.
				if( value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Alias", value, value.ToString());
				_isChanged |= (_alias != value); _alias = value;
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
		/// Raises both flags at once, and no shown member lowers them again.
		/// </summary>
		public virtual void MarkAsDeleted()
		{  
			_isDeleted = true; 
			_isChanged = true;
		}
		
		public override bool Equals(object obj)
		{
			// Checks for the same object first, then null and exact type, so a derived instance
			// never equals this type even with the same Id.
			if (this == obj) return true;
			if (obj == null || obj.GetType() != GetType()) return false;
			
			ReportrcInfo castObj = (ReportrcInfo)obj;
			return (castObj != null) &&
				(this._id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// Depends only on Id, in step with Equals; for an Id hash of -1 the result is -1539.
			return 27 * 57 * _id.GetHashCode();
		}
		
		#endregion		
	}
}

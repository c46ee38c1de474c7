/*
 * Represents a form cell. It adds a cell value, a data id, a row state and a parent id to the item
 * data kept by FormItemInfo. Each setter ORs a change test into the inherited _isChanged flag, so
 * the flag rises on the first real change and stays set even if the old value is written back.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:CellInfo
	/// desc:表格行单元格
	/// create date:2007-07-02 12:33:26
	/// </summary>
	[Serializable()]
	[DataContract]
	public class CellInfo:FormItemInfo
	{
		#region Private Members
		private string _cellvalue;
		private Guid _dataid;
		private short _rowstate;
		private Guid _parentid;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Starts the four cell fields at an empty string, Guid.Empty and 0 without touching the
		/// change flag.
		/// </summary>
		public CellInfo():base()
		{
			_cellvalue = string.Empty;
			_dataid = default(Guid);
			_rowstate = 0;
			_parentid = default(Guid); 
		}
		
		public CellInfo(
            Guid itemld,
            Guid formid,
			Guid tableid,
			Guid fieldid,
			short extend,
			int x,
			int y,
			int length,
			string celltype,
			string cellvalue,
			Guid dataId,
			short rowState,
			Guid parentid):base(itemld,formid,tableid,fieldid,extend,x,y,length,celltype)
        {
			_cellvalue = cellvalue;
			_dataid = dataId;
			_rowstate = rowState;
			_parentid = parentid;
		}
		
		/// <summary>
		/// Passes no table id or extend value to the base and sets only the cell value here, so
		/// DataId, RowState and ParentId keep Guid.Empty and 0.
		/// </summary>
		public CellInfo(
            Guid itemld,
            Guid formid,
			Guid fieldid,
			int x,
			int y,
			int length,
			string celltype,
			string cellvalue)
            : base(itemld, formid, fieldid, x,y,length,celltype)
		{
			_cellvalue = cellvalue;
		}
		
		#endregion
		
		
		#region Public Properties
		/// <summary>
		/// 单元格值
		/// </summary>
		[DataMember]
		public virtual string CellValue
		{
			get { return _cellvalue; }
			set
			{
				// Strings compare by content, so assigning equal text leaves the flag as it was.
				_isChanged |= (_cellvalue != value); 
				_cellvalue = value;
			}
		}
		
		/// <summary>
		/// 数据ID
		/// </summary>
		[DataMember]
		public virtual Guid DataId
		{
			get { return _dataid; }
			set
			{
				_isChanged |= (_dataid != value); 
				_dataid = value;
			}
		}
		
		/// <summary>
		/// 状态
		/// </summary>
		[DataMember]
		public virtual short RowState
		{
			get { return _rowstate; }
			set
			{
				_isChanged |= (_rowstate != value); 
				_rowstate = value;
			}
		}
		
		/// <summary>
		/// 父ID
		/// </summary>
		[DataMember]
		public virtual Guid ParentId
		{
			get { return _parentid; }
			set
			{
				_isChanged |= (_parentid != value); 
				_parentid = value;
			}
		}
		
		#endregion
		
		#region Public Methods
		#endregion		
	}
}

/*
 * A serializable cell record keyed by a Guid Id and tied to a form Guid. It holds int StartCol,
 * StartRow, ColNum and RowNum values and a short UniteWay code. The integer setters store any
 * value they are given, and every real change sets a sticky IsChanged flag. MarkAsDeleted sets
 * both flags, and equality and hashing use only Id.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// ReportCellInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class ReportCellInfo
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_id;
		private Guid	_formid;
		private int		_startcol;
		private int		_startrow;
		private int		_colnum;
		private int		_rownum;
		private short	_uniteway;
		#endregion


		#region 构造函数
		public ReportCellInfo()
		{
			_id=Guid.Empty;
			_formid=Guid.Empty;
			_startcol=0;
			_startrow=0;
			_colnum=0;
			_rownum=0;
			_uniteway=0;
		}
		public ReportCellInfo(Guid id,Guid formid,int startcol,int startrow,int colnum,int rownum,short uniteway)
		{
			this._id=id;
			this._formid=formid;
			this._startcol=startcol;
			this._startrow=startrow;
			this._colnum=colnum;
			this._rownum=rownum;
			this._uniteway=uniteway;
		}
		/// <summary>
		/// Builds a cell with only Id, form and start row set; StartCol, ColNum, RowNum and
		/// UniteWay begin at 0.
		/// </summary>
		public ReportCellInfo(Guid id,Guid formid,int startrow)
		{
			this._id=id;
			this._formid=formid;
			_startcol=0;
			this._startrow=startrow;
			_colnum=0;
			_rownum=0;
			_uniteway=0;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual Guid Id
		{
			get {return _id;}
			set {_isChanged |= (_id != value); _id = value;}
		}
		[DataMember()]
		public virtual Guid Formid
		{
			get {return _formid;}
			set {_isChanged |= (_formid != value); _formid = value;}
		}
		[DataMember()]
		public virtual int StartCol
		{
			get {return _startcol;}
			// The int comparison before assigning means writing 3 over 3 leaves IsChanged false,
			// while writing 4 over 3 sets it.
			set {_isChanged |= (_startcol != value); _startcol = value;}
		}
		[DataMember()]
		public virtual int StartRow
		{
			get {return _startrow;}
			set {_isChanged |= (_startrow != value); _startrow = value;}
		}
		[DataMember()]
		public virtual int ColNum
		{
			get {return _colnum;}
			set {_isChanged |= (_colnum != value); _colnum = value;}
		}
		[DataMember()]
		public virtual int RowNum
		{
			get {return _rownum;}
			set {_isChanged |= (_rownum != value); _rownum = value;}
		}
		[DataMember()]
		public virtual short UniteWay
		{
			get {return _uniteway;}
			set {_isChanged |= (_uniteway != value); _uniteway = value;}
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

		/// <summary>
		/// Marks deletion and change together; no flag is cleared here or anywhere else in this
		/// class.
		/// </summary>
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
			ReportCellInfo temp = (ReportCellInfo)obj;
			if(temp == null)	return false;
			// Two cells with the same Id but different positions or sizes still compare equal.
			if (!(this._id == temp.Id))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			return 27 * 57 * _id.GetHashCode();
		}
		#endregion

		

	}
}

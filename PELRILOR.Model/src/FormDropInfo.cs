/*
 * Extends CellTypeInfo, whose constructor takes the id, form id and x/y position, with drop-down
 * cell settings. These are a grade id, a cell type, a link group, a referenced column, a grade
 * flag, and a reference source with its id. Every setter writes to the change flag inherited from
 * the base class. Only LinkGroup has a length check, of 20 characters.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	[DataContract]
	public class FormDropInfo : CellTypeInfo
	{
		/// <summary>
		/// Runs the base parameterless constructor implicitly, then zeroes every drop-down field.
		/// LinkGroup becomes empty rather than null.
		/// </summary>
		public FormDropInfo()
		{
			_gradeid = new System.Guid();
			_celltype = ((short)0);
			_linkgroup = System.String.Empty;
			_refercolumn = new System.Guid();
			_isgrade = ((short)0);
			_refersource = ((short)0);
			_refersourceid = new System.Guid();
		}
		
		public FormDropInfo(System.Guid id, System.Guid formid, System.Guid gradeid, System.Int16 celltype, System.String linkgroup, System.Guid refercolumn, System.Int16 isgrade, System.Int32 x, System.Int32 y, System.Int16 refersource, System.Guid refersourceid):
			base(id, formid, x, y)
		{
			this._gradeid = gradeid;
			this._celltype = celltype;
			this._linkgroup = linkgroup;
			this._refercolumn = refercolumn;
			this._isgrade = isgrade;
			this._refersource = refersource;
			this._refersourceid = refersourceid;
		}


        /// <summary>
        /// Short form for a new cell: only the ids, position and cell type are given, and every
        /// reference setting starts empty or zero.
        /// </summary>
        public FormDropInfo(System.Guid id, System.Guid formid, System.Int16 celltype, System.Int32 x, System.Int32 y)
            : base(id, formid, x, y)
        {
            this._gradeid = new System.Guid();
            this._celltype = celltype;
            this._linkgroup = System.String.Empty;
            this._refercolumn = new System.Guid();
            this._isgrade = ((short)0);
            this._refersource = ((short)0);
            this._refersourceid = new System.Guid();
        }
		#region Private Fields 
		
		private System.Guid _gradeid;
		private System.Int16 _celltype;
		private System.String _linkgroup;
		private System.Guid _refercolumn;
		private System.Int16 _isgrade;
		private System.Int16 _refersource;
		private System.Guid _refersourceid;
		#endregion
		
		#region Public Properties
		
		[DataMember]
		public virtual System.Guid Gradeid
		{
			get { return _gradeid; }
			set
			{
				 // _isChanged is not declared in this class, so these setters and those of the
				 // base share one inherited flag.
				 _isChanged |= _gradeid != value;
				 _gradeid = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 CellType
		{
			get { return _celltype; }
			set
			{
				 _isChanged |= (_celltype != value);
				 _celltype = value;
			}
		}
		
		[DataMember]
		public virtual System.String LinkGroup
		{
			get { return _linkgroup; }
			set
			{
				// This is the only string setting here with a limit. Null passes, and more than 20
				// characters throws before the field or the flag changes.
				if (value != null && value.Length > (20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： LinkGroup", value, value.ToString());
				 _isChanged |= _linkgroup != value;
				 _linkgroup = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid ReferColumn
		{
			get { return _refercolumn; }
			set
			{
				 _isChanged |= _refercolumn != value;
				 _refercolumn = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 IsGrade
		{
			get { return _isgrade; }
			set
			{
				 _isChanged |= (_isgrade != value);
				 _isgrade = value;
			}
		}
		
		[DataMember]
		public virtual System.Int16 ReferSource
		{
			get { return _refersource; }
			set
			{
				 _isChanged |= (_refersource != value);
				 _refersource = value;
			}
		}
		
		[DataMember]
		public virtual System.Guid ReferSourceid
		{
			get { return _refersourceid; }
			set
			{
				 _isChanged |= _refersourceid != value;
				 _refersourceid = value;
			}
		}
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Holds one serializable item record: four Guids (its own Id plus form, table and field
 * references), an Int16 Extend code, three ints (X, Y and Length) and a CellType string limited to
 * 20 characters. Setters mark the record dirty only when a value actually changes, and
 * MarkAsDeleted sets both the deleted and the changed flag. Identity for Equals and GetHashCode is
 * the Id within one exact runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region FormItemInfo

    /// <summary>
    /// FormItemInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class FormItemInfo 
	{
        #region Member Variables
        /// <summary>
        /// Protected, unlike the private flags in most sibling records, so a derived class can set
        /// these flags without going through the setters.
        /// </summary>
        protected bool _isChanged;
        protected bool _isDeleted;
        private Guid _id;
        private Guid _formid;
        private Guid _tableid;
        private Guid _fieldid;
        private Int16 _extend;
        private int _x;
        private int _y;
        private int _length;
        private string _celltype;


        #endregion

        #region Constructors
        /// <summary>
        /// CellType defaults to string.Empty, not null, and all Guids default to Guid.Empty.
        /// </summary>
        public FormItemInfo() 
        {
            _id = Guid.Empty;
            _formid = Guid.Empty;
            _tableid = Guid.Empty;
            _fieldid = Guid.Empty;
            _extend = 0;
            _x = 0;
            _y = 0;
            _length = 0;
            _celltype = string.Empty;
        }

		public FormItemInfo( Guid id, Guid formid, Guid tableid, Guid fieldid, Int16 extend, int x, int y, int length, string celltype ) 
		{
            this._id = id;
            this._formid = formid;
            this._tableid = tableid;
            this._fieldid = fieldid;
            this._extend = extend;
            this._x = x;
            this._y = y;
            this._length = length;
            this._celltype = celltype;
		}

		/// <summary>
		/// Overload without table or Extend: Tableid is left at Guid.Empty and Extend at 0, while
		/// the remaining values are copied in.
		/// </summary>
		public FormItemInfo( Guid id, Guid formid, Guid fieldid, int x, int y, int length, string celltype ) 
		{
            this._id = id;
            this._formid = formid;
            this._tableid = Guid.Empty;
            this._fieldid = fieldid;
            this._extend = 0;
            this._x = x;
            this._y = y;
            this._length = length;
            this._celltype = celltype;
		}
        #endregion

        #region Public Properties

			[DataMember]
            public virtual Guid Id
            {
				get{return _id;}
				set{ _isChanged |= (_id != value); _id = value;}
                }
			[DataMember]
            public virtual Guid Formid
            {
				get{return _formid;}
				set{ _isChanged |= (_formid != value); _formid = value;}
                }
			[DataMember]
            public virtual Guid Tableid
            {
				get{return _tableid;}
				set{ _isChanged |= (_tableid != value); _tableid = value;}
                }
			[DataMember]
            public virtual Guid Fieldid
            {
				get{return _fieldid;}
				set{ _isChanged |= (_fieldid != value); _fieldid = value;}
                }
			[DataMember]
            public virtual Int16 Extend
            {
				get{return _extend;}
				set{ _isChanged |= (_extend != value); _extend = value;}
                }
			[DataMember]
            public virtual int X
            {
				get{return _x;}
				set{ _isChanged |= (_x != value); _x = value;}
                }
			[DataMember]
            public virtual int Y
            {
				get{return _y;}
				set{ _isChanged |= (_y != value); _y = value;}
                }
			[DataMember]
            public virtual int Length
            {
				get{return _length;}
				set{ _isChanged |= (_length != value); _length = value;}
                }
			[DataMember]
            public virtual string CellType
            {
				get{return _celltype;}
				set{ 
					// A null CellType is stored; a string of 21 or more characters throws before
					// the field or the dirty flag is touched, and exactly 20 characters are
					// accepted.
					if( value != null && value.Length > 20)
						throw new ArgumentOutOfRangeException("无效的值或不正确： CellType", value, value.ToString());
						_isChanged |= (_celltype != value); _celltype = value;}
                }


            public virtual bool IsChanged
            {
                get { return _isChanged; }
            }


            public virtual bool IsDeleted
            {
                get { return _isDeleted; }
            }
        #endregion
        #region Public Methods

        /// <summary>
        /// Deletion is only a flag on the object; the item keeps all its values and still compares
        /// equal to records with the same Id.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        #region Equals + GetHashCode

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            // Exact type check: Equals returns false for a subclass instance even when the Ids
            // match.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (FormItemInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            // The hash is 1539 times the Id's hash, so it depends only on Id and stays consistent
            // with Equals.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

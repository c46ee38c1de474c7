/*
 * Holds the shared serializable state for a family of cell records: an Id, a Formid and two ints,
 * X and Y, plus a dirty flag that each setter raises only when the new value differs from the old
 * one. The class is abstract, so only subclasses are created. The KnownType list lets the data
 * contract serializer accept four of those subclasses wherever this base type is declared.
 * Equality and hashing rest on Id alone and also require the same runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region CellTypeInfo

    /// <summary>
    /// CellTypeInfo
    /// </summary>
    [Serializable]
 	[DataContract]
    [KnownType(typeof(PELRILOR.Model.FormCodeInfo)),KnownType(typeof(PELRILOR.Model.FormImageInfo)),KnownType(typeof(PELRILOR.Model.FormDropInfo)),KnownType(typeof(PELRILOR.Model.FormRadioInfo))]
	public abstract class CellTypeInfo 
	{
        #region Member Variables
        /// <summary>
        /// Protected so subclasses can read or raise the flags directly; the setters here only OR
        /// into _isChanged, so once it is true it stays true within this class.
        /// </summary>
        protected bool _isChanged;
        protected bool _isDeleted;
        private Guid _id;
        private Guid _formid;
        private int _x;
        private int _y;


        #endregion

        #region Constructors
        public CellTypeInfo() 
        {
            _id = Guid.Empty;
            _formid = Guid.Empty;
            _x = 0;
            _y = 0;
        }

		/// <summary>
		/// Assigns fields directly, so a freshly built object reports IsChanged false even when it
		/// holds non-default values.
		/// </summary>
		public CellTypeInfo( Guid id, Guid formid, int x, int y ) 
		{
            this._id = id;
            this._formid = formid;
            this._x = x;
            this._y = y;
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
            // The GetType comparison means two different subclasses that share the same Id are not
            // equal.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (CellTypeInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

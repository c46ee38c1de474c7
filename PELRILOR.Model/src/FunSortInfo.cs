/*
 * Serializable record that ties a FunId and a FieldId to two Int16 values, SortType and OrderNo.
 * It uses the same change-tracking pattern as its siblings: each setter raises _isChanged only
 * when the new value differs. Identity for Equals and hashing is Id plus the exact runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region FunSortInfo

    /// <summary>
    /// FunSortInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class FunSortInfo 
	{
        #region Member Variables
        /// <summary>
        /// Starts false; no member of this class clears it once it is set.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _funid;
        private Guid _fieldid;
        private Int16 _sorttype;
        private Int16 _orderno;


        #endregion

        #region Constructors
        public FunSortInfo() 
        {
            _id = Guid.Empty;
            _funid = Guid.Empty;
            _fieldid = Guid.Empty;
            _sorttype = 0;
            _orderno = 0;
        }

		/// <summary>
		/// Copies every argument without raising the dirty flag, so a record built from stored
		/// values starts out unchanged.
		/// </summary>
		public FunSortInfo( Guid id, Guid funid, Guid fieldid, Int16 sorttype, Int16 orderno ) 
		{
            this._id = id;
            this._funid = funid;
            this._fieldid = fieldid;
            this._sorttype = sorttype;
            this._orderno = orderno;
		}

		/// <summary>
		/// Leaves FunId and FieldId at Guid.Empty; setting them later through the properties marks
		/// the record changed unless the value given is Guid.Empty.
		/// </summary>
		public FunSortInfo( Guid id, Int16 sorttype, Int16 orderno ) 
		{
            this._id = id;
            this._funid = Guid.Empty;
            this._fieldid = Guid.Empty;
            this._sorttype = sorttype;
            this._orderno = orderno;
		}
        #endregion

        #region Public Properties
			[DataMember]
            public virtual Guid Id
            {
                get { return _id; }
                set { _isChanged |= (_id != value); _id = value; }
            }
			[DataMember]
            public virtual Guid FunId
            {
				get{return _funid;}
				set{ _isChanged |= (_funid != value); _funid = value;}
                }
			
				[DataMember]
            public virtual Guid FieldId
            {
				get{return _fieldid;}
				set{ _isChanged |= (_fieldid != value); _fieldid = value;}
                }
			[DataMember]
            public virtual Int16 SortType
            {
				get{return _sorttype;}
				// Int16 comparison: assigning the current SortType again leaves the flag as it
				// was.
				set{ _isChanged |= (_sorttype != value); _sorttype = value;}
                }
			[DataMember]
            public virtual Int16 OrderNo
            {
				get{return _orderno;}
				set{ _isChanged |= (_orderno != value); _orderno = value;}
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
        /// Sets IsDeleted and IsChanged together; neither flag can be cleared afterwards through
        /// this class.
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
            // A null or differently typed argument returns false before the cast.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (FunSortInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            // Returns 1539 times the Id hash; equal Ids give equal hashes, as Equals requires.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

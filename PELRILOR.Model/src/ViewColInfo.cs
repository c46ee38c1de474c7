/*
 * Serializable record that links a Viewid with two field Guids, Sfieldid and Dfieldid, and tracks
 * edits and deletion through flags. Each setter raises _isChanged only when the assigned Guid
 * differs from the stored one. Equality and hashing use only Id and the exact runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region ViewColInfo

    /// <summary>
    /// ViewColInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class ViewColInfo 
	{
        #region Member Variables
        /// <summary>
        /// Only rises: the setters OR into it and MarkAsDeleted sets it true; no member here clears
        /// it.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _viewid;
        private Guid _sfieldid;
        private Guid _dfieldid;


        #endregion

        #region Constructors
        public ViewColInfo() 
        {
            _id = Guid.Empty;
            _viewid = Guid.Empty;
            _sfieldid = Guid.Empty;
            _dfieldid = Guid.Empty;
        }

		public ViewColInfo( Guid id, Guid viewid, Guid sfieldid, Guid dfieldid ) 
		{
            this._id = id;
            this._viewid = viewid;
            this._sfieldid = sfieldid;
            this._dfieldid = dfieldid;
		}

		/// <summary>
		/// Overload without Sfieldid, which is left as Guid.Empty; the other three arguments are
		/// copied in.
		/// </summary>
		public ViewColInfo( Guid id, Guid viewid, Guid dfieldid ) 
		{
            this._id = id;
            this._viewid = viewid;
            this._sfieldid = Guid.Empty;
            this._dfieldid = dfieldid;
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
            public virtual Guid Viewid
            {
				get{return _viewid;}
				set{ _isChanged |= (_viewid != value); _viewid = value;}
                }
			[DataMember]
            public virtual Guid Sfieldid
            {
				get{return _sfieldid;}
				// Guid comparison is by value, so assigning an equal Guid does not mark the record
				// changed.
				set{ _isChanged |= (_sfieldid != value); _sfieldid = value;}
                }
			[DataMember]
            public virtual Guid Dfieldid
            {
				get{return _dfieldid;}
				set{ _isChanged |= (_dfieldid != value); _dfieldid = value;}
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
        /// Sets both flags; the record keeps its values and its Id-based equality.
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
            // An exact type match is required, so a null or differently typed argument is unequal.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (ViewColInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            // 1539 times the Id hash, so changing Sfieldid, Dfieldid or Viewid leaves the hash
            // unchanged.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

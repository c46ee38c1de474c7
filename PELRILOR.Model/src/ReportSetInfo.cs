/*
 * Holds one serializable settings record keyed by Id, carrying Formid and Bpid references and five
 * Int16 codes: SubTotal, Total, Layout, BlankLine and DisplayWay. Property setters compare the old
 * and new values and OR the result into _isChanged, so the flag only rises. MarkAsDeleted raises
 * it together with _isDeleted. Equals and GetHashCode treat two records as the same when their
 * runtime types match and their Ids are equal.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region ReportSetInfo

    /// <summary>
    /// ReportSetInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class ReportSetInfo 
	{
        #region Member Variables
        /// <summary>
        /// IsChanged exposes this flag read-only; it is set by the setters or MarkAsDeleted and is
        /// not reset anywhere in this class.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _formid;
        private Guid _bpid;
        private Int16 _subtotal;
        private Int16 _total;
        private Int16 _layout;
        private Int16 _blankline;
        private Int16 _displayway;


        #endregion

        #region Constructors
        /// <summary>
        /// All references start as Guid.Empty and every Int16 code as 0.
        /// </summary>
        public ReportSetInfo() 
        {
            _id = Guid.Empty;
            _formid = Guid.Empty;
            _bpid = Guid.Empty;
            _subtotal = 0;
            _total = 0;
            _layout = 0;
            _blankline = 0;
            _displayway = 0;
        }

		public ReportSetInfo( Guid id, Guid formid, Guid bpid, Int16 subtotal, Int16 total, Int16 layout, Int16 blankline, Int16 displayway ) 
		{
            this._id = id;
            this._formid = formid;
            this._bpid = bpid;
            this._subtotal = subtotal;
            this._total = total;
            this._layout = layout;
            this._blankline = blankline;
            this._displayway = displayway;
		}

		/// <summary>
		/// Builds a record from its three Guids only; the five codes start at 0, as in the
		/// parameterless constructor, and IsChanged stays false.
		/// </summary>
		public ReportSetInfo( Guid id, Guid formid, Guid bpid ) 
		{
            this._id = id;
            this._formid = formid;
            this._bpid = bpid;
            this._subtotal = 0;
            this._total = 0;
            this._layout = 0;
            this._blankline = 0;
            this._displayway = 0;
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
            public virtual Guid Bpid
            {
				get{return _bpid;}
				set{ _isChanged |= (_bpid != value); _bpid = value;}
                }
			/// <summary>
			/// Example: SubTotal is 0, assigning 1 sets the dirty flag, and assigning 0 again later
			/// leaves the flag set.
			/// </summary>
			[DataMember]
            public virtual Int16 SubTotal
            {
				get{return _subtotal;}
				set{ _isChanged |= (_subtotal != value); _subtotal = value;}
                }
			[DataMember]
            public virtual Int16 Total
            {
				get{return _total;}
				set{ _isChanged |= (_total != value); _total = value;}
                }
			[DataMember]
            public virtual Int16 Layout
            {
				get{return _layout;}
				set{ _isChanged |= (_layout != value); _layout = value;}
                }
			[DataMember]
            public virtual Int16 BlankLine
            {
				get{return _blankline;}
				set{ _isChanged |= (_blankline != value); _blankline = value;}
                }
			[DataMember]
            public virtual Int16 DisplayWay
            {
				get{return _displayway;}
				set{ _isChanged |= (_displayway != value); _displayway = value;}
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
        /// The record keeps its data after this call; only the two flags change.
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
            // The GetType comparison rejects derived types, so a ReportSetInfo and a subclass
            // instance with the same Id are unequal.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (ReportSetInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            // 1539 multiplied by the Id hash, wrapping on overflow in an unchecked context; the
            // other properties do not affect it.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

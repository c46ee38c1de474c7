/*
 * Serializable record that names a Viewid, two table Guids (Tableid1 and Tableid2) and an Int16
 * JoinSign code between them. As in the sibling records, setters raise a dirty flag only on a real
 * change, and MarkAsDeleted sets the deleted and changed flags together. Equals and GetHashCode
 * depend only on Id plus the exact runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region ViewJoinInfo

    /// <summary>
    /// ViewJoinInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class ViewJoinInfo 
	{
        #region Member Variables
        /// <summary>
        /// Starts false; once any setter sees a different value, it stays true for the object's
        /// lifetime within this class.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _viewid;
        private Guid _tableid1;
        private Int16 _joinsign;
        private Guid _tableid2;


        #endregion

        #region Constructors
        public ViewJoinInfo() 
        {
            _id = Guid.Empty;
            _viewid = Guid.Empty;
            _tableid1 = Guid.Empty;
            _joinsign = 0;
            _tableid2 = Guid.Empty;
        }

		/// <summary>
		/// Stores all five values directly, so the record begins with IsChanged false.
		/// </summary>
		public ViewJoinInfo( Guid id, Guid viewid, Guid tableid1, Int16 joinsign, Guid tableid2 ) 
		{
            this._id = id;
            this._viewid = viewid;
            this._tableid1 = tableid1;
            this._joinsign = joinsign;
            this._tableid2 = tableid2;
		}

		/// <summary>
		/// Only the identity and the view are given; both table Guids stay Guid.Empty and JoinSign
		/// stays 0.
		/// </summary>
		public ViewJoinInfo( Guid id, Guid viewid ) 
		{
            this._id = id;
            this._viewid = viewid;
            this._tableid1 = Guid.Empty;
            this._joinsign = 0;
            this._tableid2 = Guid.Empty;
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
            public virtual Guid Tableid1
            {
				get{return _tableid1;}
				set{ _isChanged |= (_tableid1 != value); _tableid1 = value;}
                }
			[DataMember]
            public virtual Int16 JoinSign
            {
				get{return _joinsign;}
				// Example: JoinSign is 0 and is set to 2, so _isChanged becomes true; setting 2
				// again changes nothing.
				set{ _isChanged |= (_joinsign != value); _joinsign = value;}
                }
			[DataMember]
            public virtual Guid Tableid2
            {
				get{return _tableid2;}
				set{ _isChanged |= (_tableid2 != value); _tableid2 = value;}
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
            // Rejects null and any other runtime type, including subclasses, before the cast.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (ViewJoinInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            // The product is 1539 times the Id hash; only Id contributes.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

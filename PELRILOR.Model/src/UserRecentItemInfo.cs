/*
 * Serializable record whose identity is a composite IdUserRecentItem object rather than a Guid;
 * two Guid properties, IdComposite_Userid and IdComposite_Formid, are stored separately beside it.
 * Equals compares the Userid and Formid members of both Id objects and needs both Ids to be
 * non-null. GetHashCode mixes the same two members, or falls back to the type name's hash when Id
 * is null.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region UserRecentItemInfo

    /// <summary>
    /// UserRecentItemInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class UserRecentItemInfo 
	{
        #region Member Variables
        private bool _isChanged;
        private bool _isDeleted;
        private IdUserRecentItem _id;
        /// <summary>
        /// Neither constructor sets these, so both start as Guid.Empty until assigned.
        /// </summary>
        private Guid _idComposite_userid;
        private Guid _idComposite_formid;


        #endregion

        #region Constructors
        public UserRecentItemInfo() 
        {
            // Creates a fresh Id object, so a default instance has a non-null Id for Equals and
            // GetHashCode.
            _id = new IdUserRecentItem();
        }

		public UserRecentItemInfo( IdUserRecentItem id ) 
		{
            this._id = id;
		}
        #endregion

        #region Public Properties
			[DataMember]
            public virtual IdUserRecentItem Id
            {
                get { return _id; }
                set { _isChanged |= (_id != value); _id = value; }
            }

			[DataMember]
            public virtual Guid IdComposite_Userid
            {
				get{return _idComposite_userid;}
				set{ _isChanged |= (_idComposite_userid != value); _idComposite_userid = value;}
                }
			[DataMember]
            public virtual Guid IdComposite_Formid
            {
				get{return _idComposite_formid;}
				set{ _isChanged |= (_idComposite_formid != value); _idComposite_formid = value;}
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
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (UserRecentItemInfo) obj;
            // If either Id is null the result is false, even for two instances that both have a
            // null Id; only the same reference returns true, via the check above.
            return (other != null &&
                    Id != null && other.Id != null &&
                    Id.Userid.Equals(other.Id.Userid) &&
                    Id.Formid.Equals(other.Id.Formid)
                   );
        }

        public override int GetHashCode()
        {
            if (Id == null)
            {
                // Every instance with a null Id shares this one hash value.
                return GetType().FullName.GetHashCode();
            }
            var hashCode = 57;
            // Starting from 57, hashCode becomes 27*57*h(Userid) and then 27 times that times
            // h(Formid), wrapping on overflow in an unchecked context.
            hashCode = 27 * hashCode * Id.Userid.GetHashCode();
            hashCode = 27 * hashCode * Id.Formid.GetHashCode();

            return hashCode;
        }

        #endregion
	}
	#endregion
}

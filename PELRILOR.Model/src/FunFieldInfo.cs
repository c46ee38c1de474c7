/*
 * Stores a serializable record that links the Guids FunId, FieldId, SourceId and ParamId with two
 * Int16 codes, Source and Operate. Every setter ORs a change test into _isChanged. The flag
 * therefore reports whether any property moved away from its value since construction, not whether
 * it differs now. Equals and GetHashCode depend only on Id and the exact runtime type.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region FunFieldInfo

    /// <summary>
    /// FunFieldInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class FunFieldInfo 
	{
        #region Member Variables
        /// <summary>
        /// Private here, so only this class's setters and MarkAsDeleted can raise it.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _funid;
        private Guid _fieldid;
        private Guid _sourceid;
        private Int16 _source;
        private Int16 _operate;
        private Guid _paramid;


        #endregion

        #region Constructors
        public FunFieldInfo() 
        {
            _id = Guid.Empty;
            _funid = Guid.Empty;
            _fieldid = Guid.Empty;
            _sourceid = Guid.Empty;
            _source = 0;
            _operate = 0;
            _paramid = Guid.Empty;
        }

		public FunFieldInfo( Guid id, Guid funid, Guid fieldid, Guid sourceid, Int16 source, Int16 operate, Guid paramid ) 
		{
            this._id = id;
            this._funid = funid;
            this._fieldid = fieldid;
            this._sourceid = sourceid;
            this._source = source;
            this._operate = operate;
            this._paramid = paramid;
		}

		/// <summary>
		/// Keeps only the identity and the Operate code; the four link Guids become Guid.Empty and
		/// Source becomes 0.
		/// </summary>
		public FunFieldInfo( Guid id, Int16 operate ) 
		{
            this._id = id;
            this._funid = Guid.Empty;
            this._fieldid = Guid.Empty;
            this._sourceid = Guid.Empty;
            this._source = 0;
            this._operate = operate;
            this._paramid = Guid.Empty;
		}
        #endregion

        #region Public Properties

			[DataMember]
            public virtual Guid Id
            {
				get{return _id;}
				// Example: setting Id to a new Guid and then back to the original one leaves
				// IsChanged true, because the OR never lowers the flag.
				set{ _isChanged |= (_id != value); _id = value;}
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
            public virtual Guid SourceId
            {
				get{return _sourceid;}
				set{ _isChanged |= (_sourceid != value); _sourceid = value;}
                }
			[DataMember]
            public virtual Int16 Source
            {
				get{return _source;}
				set{ _isChanged |= (_source != value); _source = value;}
                }
			[DataMember]
            public virtual Int16 Operate
            {
				get{return _operate;}
				set{ _isChanged |= (_operate != value); _operate = value;}
                }
			[DataMember]
            public virtual Guid ParamId
            {
				get{return _paramid;}
				set{ _isChanged |= (_paramid != value); _paramid = value;}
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
        /// Marks the record as changed too, so any check of IsChanged also sees deleted records.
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
            // Different runtime types are never equal; two instances that both still hold
            // Guid.Empty as Id are equal.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (FunFieldInfo) obj;
            return (other != null && _id.Equals(other.Id));
        }

        public override int GetHashCode()
        {
            // 1539 times the Guid hash; only Id feeds it, so changing other properties keeps the
            // hash stable, while changing Id changes it.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}

/*
 * Data record linking a field, an operator code, a value and a parameter id. Its setters raise a
 * one-way change flag whenever they receive a different value. Only FieldValue has a length limit,
 * checked in its setter before any state changes. Equality and the hash both use only Id. The
 * constructors assign fields directly, so a new instance reports IsChanged false.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// Function filter record, with Id-only equality and sticky change tracking.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FunFilterInfo
    {
        #region declare of Values
        /// <summary>
        /// Only the setters and MarkAsDeleted raise this flag; nothing here lowers it.
        /// </summary>
        private bool _isChanged = false;
        private bool _isDeleted = false;
        private Guid _id = new Guid();
        private Guid _funid = new Guid();
        private Guid _fieldid = new Guid();
        private short _operate = 0;
        private string _fieldvalue = string.Empty;
        private Guid _paramid = new Guid();
        private short _v1type = 0;
        #endregion
    
        #region Constructors		
        /// <summary>
        /// A default instance has empty Guids, Operate and V1Type of 0, and an empty FieldValue.
        /// </summary>
        public FunFilterInfo()
        {
            _id = new Guid();
            _funid = new Guid();
            _fieldid = new Guid();
            _operate = 0;
            _fieldvalue = string.Empty;
            _paramid = new Guid();
            _v1type = 0;
        }

        /// <summary>
        /// Direct assignment skips the 100-character FieldValue check.
        /// </summary>
        public FunFilterInfo(Guid id,Guid funid,Guid fieldid,short operate,string fieldvalue,Guid paramid,short v1type)
        {
            this._id = id;
            this._funid = funid;
            this._fieldid = fieldid;
            this._operate = operate;
            this._fieldvalue = fieldvalue;
            this._paramid = paramid;
            this._v1type = v1type;
        }

        /// <summary>
        /// 不填入funid、fieldid、fieldvalue、paramid、v1type的构造函数
        /// </summary>

        public FunFilterInfo(Guid id, short operate)
        {
            // Takes only Id and Operate; every other field gets the defaults of the parameterless
            // constructor.
            this._id = id;
            this._funid = new Guid();
            this._fieldid = new Guid();
            this._operate = operate;
            this._fieldvalue = string.Empty;
            this._paramid = new Guid();
            this._v1type = 0;
        }

        #endregion

        [DataMemberAttribute()]
        public virtual Guid Id
        {
            get { return _id; }
            set 
            { 
                // Id feeds Equals and GetHashCode, so changing it while the object sits in a
                // hashed collection leaves it under the old hash.
                _isChanged |= (_id != value);
                _id = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid FunId
        {
            get { return _funid; }
            set 
            { 
                _isChanged |= (_funid != value);
                _funid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Fieldid
        {
            get { return _fieldid; }
            set 
            { 
                _isChanged |= (_fieldid != value);
                _fieldid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short Operate
        {
            get { return _operate; }
            set 
            { 
                // Operate is stored as given with no range check, so any value from -32768 to
                // 32767 is accepted.
                _isChanged |= !(_operate == value);
                _operate = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string FieldValue
        {
            get { return _fieldvalue; }
            set 
            { 
                // FieldValue allows up to 100 characters; longer input throws and leaves the field
                // unchanged.
                if( value != null && value.Length > 100)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： FieldValue", value, value.ToString() );

                // string != compares contents, so assigning equal text leaves IsChanged as it was.
                _isChanged |= (_fieldvalue != value);
                _fieldvalue = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid ParamId
        {
            get { return _paramid; }
            set 
            { 
                _isChanged |= (_paramid != value);
                _paramid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short V1Type
        {
            get { return _v1type; }
            set 
            { 
                // V1Type also accepts any short without a check.
                _isChanged |= !(_v1type == value);
                _v1type = value;
            }
        }
        
        
        #region Equals and GetHashCode

        #region Base Property
        public virtual bool IsChanged
        {
            get { return _isChanged; } 
        }
        
        public virtual bool IsDeleted
        {
            get { return _isDeleted; }
        }

        /// <summary>
        /// Sets deleted and changed together.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // The reference test comes first, so an object always equals itself.
            if (this == obj)
                return true;

            // Requires the exact same runtime type.
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            FunFilterInfo tmp = (FunFilterInfo) obj;
            // Only Id is compared.
            return (tmp != null && this._id == tmp.Id);
        }

        public override int GetHashCode()
        {
            // The hash depends on Id only, so it stays consistent with Equals.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}

/*
 * Holds one filter condition tied to a refer record and a field: an operate code, two value
 * strings and a type code for each value, plus an Id that alone decides equality and hashing.
 * Setters compare the incoming value with the stored one and OR the result into a changed flag
 * that nothing in the class resets. MarkAsDeleted sets that flag together with the deleted flag.
 * The three constructors write fields directly, so none of them marks the object changed or
 * applies the 100-character limits that the Value1 and Value2 setters enforce.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    [Serializable]
    [DataContract]
    public class ReferFilterInfo
    {
        #region declare of Values
        /// <summary>
        /// Only the setters and MarkAsDeleted write these flags; neither carries DataMember, so
        /// neither is part of the data contract.
        /// </summary>
        private bool _isChanged = false;
        private bool _isDeleted = false;
        private Guid _id = new Guid();
        private Guid _referid = new Guid();
        private Guid _fieldid = new Guid();
        private short _operate = 0;
        private string _value1 = string.Empty;
        private string _value2 = string.Empty;
        private short _v1type = 0;
        private short _v2type = 0;
        #endregion
    
        #region Constructors		
        public ReferFilterInfo()
        {
            _id = new Guid();
            _referid = new Guid();
            _fieldid = new Guid();
            _operate = 0;
            _value1 = string.Empty;
            _value2 = string.Empty;
            _v1type = 0;
            _v2type = 0;
        }

        public ReferFilterInfo(Guid id,Guid referid,Guid fieldid,short operate,string value1,string value2,short v1type,short v2type)
        {
            this._id = id;
            this._referid = referid;
            this._fieldid = fieldid;
            this._operate = operate;
            this._value1 = value1;
            this._value2 = value2;
            this._v1type = v1type;
            this._v2type = v2type;
        }

        /// <summary>
        /// 字段为system的构造函数
        /// </summary>

        public ReferFilterInfo(Guid id, short operate, short v1type, short v2type)
        {
            this._id = id;
            // Referid and Fieldid get the same new Guid() value the default constructor uses, and
            // both value strings are empty, so only Id, the operate code and the two type codes
            // come from the caller.
            this._referid = new Guid();
            this._fieldid = new Guid();
            this._operate = operate;
            this._value1 = string.Empty;
            this._value2 = string.Empty;
            this._v1type = v1type;
            this._v2type = v2type;
        }

        #endregion

        [DataMemberAttribute()]
        public virtual Guid Id
        {
            get { return _id; }
            set 
            { 
                _isChanged |= (_id != value);
                _id = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Referid
        {
            get { return _referid; }
            set 
            { 
                _isChanged |= (_referid != value);
                _referid = value;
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
                _isChanged |= !(_operate == value);
                _operate = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Value1
        {
            get { return _value1; }
            set 
            { 
                // Null is allowed and exactly 100 characters passes; the throw comes before the
                // flag update, so a rejected value changes nothing.
                if( value != null && value.Length > 100)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Value1", value, value.ToString() );

                // String != compares contents ordinally, so assigning an equal copy does not set
                // the flag, while null and an empty string count as different.
                _isChanged |= (_value1 != value);
                _value1 = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Value2
        {
            get { return _value2; }
            set 
            { 
                if( value != null && value.Length > 100)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Value2", value, value.ToString() );

                _isChanged |= (_value2 != value);
                _value2 = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short V1Type
        {
            get { return _v1type; }
            set 
            { 
                _isChanged |= !(_v1type == value);
                _v1type = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short V2Type
        {
            get { return _v2type; }
            set 
            { 
                _isChanged |= !(_v2type == value);
                _v2type = value;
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

        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        /// <summary>
        /// The same reference returns true at once, and an object whose runtime type is not exactly
        /// this one returns false, so a derived instance never equals a base instance even with the
        /// same Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != this.GetType())
                return false;

            ReferFilterInfo tmp = (ReferFilterInfo) obj;
            return (tmp != null && this._id == tmp.Id);
        }

        /// <summary>
        /// Depends only on Id, matching Equals; because Id is settable, changing it while the
        /// object sits in a hash set or dictionary leaves it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}

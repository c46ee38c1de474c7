/*
 * Holds one lookup definition record as plain fields behind change-tracking properties. Every
 * setter ORs a difference test into a private changed flag, so the flag turns true on the first
 * real change and nothing in the class turns it back off. MarkAsDeleted sets both flags. The
 * constructors write the fields directly and leave both flags false. Equality and hashing use only
 * Id, so two records with different names but the same Id are interchangeable in sets and
 * dictionaries.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// Lookup definition record, with Id-only equality and sticky change tracking.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReferInfo
    {
        #region declare of Values
        /// <summary>
        /// Neither flag carries a DataMember attribute, so data-contract serialization does not
        /// send them; only the properties below travel in that form.
        /// </summary>
        private bool _isChanged = false;
        private bool _isDeleted = false;
        private Guid _id = new Guid();
        private string _name = string.Empty;
        private short _definetype = 0;
        private short _sourcetype = 0;
        private short _isdefine = 0;
        private string _expression = string.Empty;
        private short _idtype = 0;
        private Guid _oid = new Guid();
        private Guid _formid = new Guid();
        private short _state = 0;
        #endregion
    
        #region Constructors		
        /// <summary>
        /// Sets every field to the same values the field initializers already gave, so the result
        /// matches an untouched instance.
        /// </summary>
        public ReferInfo()
        {
            _id = new Guid();
            _name = string.Empty;
            _definetype = 0;
            _sourcetype = 0;
            _isdefine = 0;
            _expression = string.Empty;
            _idtype = 0;
            _oid = new Guid();
            _formid = new Guid();
            _state = 0;
        }

        /// <summary>
        /// Bypasses the setters; Name length is not validated and IsChanged starts false.
        /// </summary>
        public ReferInfo(Guid id,string name,short definetype,short sourcetype,short isdefine,string expression,short idtype,Guid oid,Guid formid,short state)
        {
            this._id = id;
            this._name = name;
            this._definetype = definetype;
            this._sourcetype = sourcetype;
            this._isdefine = isdefine;
            this._expression = expression;
            this._idtype = idtype;
            this._oid = oid;
            this._formid = formid;
            this._state = state;
        }

        /// <summary>
        /// 不可编辑字段的构造函数
        /// </summary>

        public ReferInfo(Guid id, string name, short definetype, short sourcetype, Guid oid, short state)
        {
            this._id = id;
            this._name = name;
            this._definetype = definetype;
            this._sourcetype = sourcetype;
            // IsDefine, Expression, IdType and Formid are not parameters here; they take the same
            // defaults as in the parameterless constructor.
            this._isdefine = 0;
            this._expression = string.Empty;
            this._idtype = 0;
            this._oid = oid;
            this._formid = new Guid();
            this._state = state;
        }

        #endregion

        [DataMemberAttribute()]
        public virtual Guid Id
        {
            get { return _id; }
            set 
            { 
                // OR-assignment keeps the flag true once it is set: changing Id from A to B and
                // back to A still leaves IsChanged true. Because Equals and GetHashCode read Id,
                // changing it while the record sits in a hashed collection leaves the record filed
                // under its old hash.
                _isChanged |= (_id != value);
                _id = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Name
        {
            get { return _name; }
            set 
            { 
                // Name allows at most 50 characters.
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Name", value, value.ToString() );

                // Null passes the length check above and is stored. A 50-character name is
                // accepted, while a 51-character one throws before the flag or the field changes.
                _isChanged |= (_name != value);
                _name = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short DefineType
        {
            get { return _definetype; }
            set 
            { 
                // Writing the same short value again leaves the flag as it was, so re-applying
                // unchanged values does not mark the record changed.
                _isChanged |= !(_definetype == value);
                _definetype = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short SourceType
        {
            get { return _sourcetype; }
            set 
            { 
                _isChanged |= !(_sourcetype == value);
                _sourcetype = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short IsDefine
        {
            get { return _isdefine; }
            set 
            { 
                _isChanged |= !(_isdefine == value);
                _isdefine = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Expression
        {
            get { return _expression; }
            set 
            { 
                // 1073741823 is 2^30 - 1; this limit is effectively unbounded for ordinary input.
                if( value != null && value.Length > 1073741823)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Expression", value, value.ToString() );

                // String != compares by value, so assigning an identical expression does not set
                // the flag.
                _isChanged |= (_expression != value);
                _expression = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short IdType
        {
            get { return _idtype; }
            set 
            { 
                _isChanged |= !(_idtype == value);
                _idtype = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Oid
        {
            get { return _oid; }
            set 
            { 
                _isChanged |= (_oid != value);
                _oid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Formid
        {
            get { return _formid; }
            set 
            { 
                _isChanged |= (_formid != value);
                _formid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short State
        {
            get { return _state; }
            set 
            { 
                _isChanged |= !(_state == value);
                _state = value;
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
        /// There is no undelete; both flags stay set.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Deletion also counts as a change, so a check of IsChanged alone also reports a
            // deleted record.
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // This class has no == overload, so this is a reference check; it returns early when
            // obj is the same instance.
            if (this == obj)
                return true;

            // A subclass never equals a base instance.
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            // The exact-type check above guarantees that this cast succeeds.
            ReferInfo tmp = (ReferInfo) obj;
            // Id alone defines identity.
            return (tmp != null && this._id == tmp.Id);
        }

        /// <summary>
        /// The hash depends only on Id, so records that are Equal always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Same 1539 multiplier as the other records; it wraps on overflow.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}

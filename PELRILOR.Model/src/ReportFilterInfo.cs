/*
 * Holds one report filter condition for a form and field: an operator code, two value strings with
 * their type codes, an order number and an alias, keyed by Id. Each setter ORs into a changed flag
 * whenever the value differs, and MarkAsDeleted sets that flag along with the deleted flag;
 * nothing in the class clears either. Equals and GetHashCode look only at Id. The three
 * constructors fill fields directly, skipping the 50-character limits and leaving IsChanged false.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    [Serializable]
    [DataContract]
    public class ReportFilterInfo
    {
        #region declare of Values
        /// <summary>
        /// These flags are not DataMember fields and have no setters, so only this class's setters
        /// and MarkAsDeleted change them, and they stay outside the data contract.
        /// </summary>
        private bool _isChanged = false;
        private bool _isDeleted = false;
        private Guid _id = new Guid();
        private Guid _formid = new Guid();
        private Guid _fieldid = new Guid();
        private short _opersign = 0;
        private string _value1 = string.Empty;
        private string _value2 = string.Empty;
        private short _v1type = 0;
        private short _v2type = 0;
        private short _orderno = 0;
        private string _alias = string.Empty;
        #endregion
    
        #region Constructors		
        public ReportFilterInfo()
        {
            _id = new Guid();
            _formid = new Guid();
            _fieldid = new Guid();
            _opersign = 0;
            _value1 = string.Empty;
            _value2 = string.Empty;
            _v1type = 0;
            _v2type = 0;
            _orderno = 0;
            _alias = string.Empty;
        }

        /// <summary>
        /// Strings pass straight into the fields, so a null or an over-50-character Value1, Value2
        /// or Alias is kept here even though the matching setter would reject it.
        /// </summary>
        public ReportFilterInfo(Guid id,Guid formid,Guid fieldid,short opersign,string value1,string value2,short v1type,short v2type,short orderno,string alias)
        {
            this._id = id;
            this._formid = formid;
            this._fieldid = fieldid;
            this._opersign = opersign;
            this._value1 = value1;
            this._value2 = value2;
            this._v1type = v1type;
            this._v2type = v2type;
            this._orderno = orderno;
            this._alias = alias;
        }

        /// <summary>
        /// 字段为system的构造函数
        /// </summary>

        public ReportFilterInfo(Guid id, Guid formid, short opersign, short orderno)
        {
            this._id = id;
            this._formid = formid;
            // This constructor takes only Id, form, operator and order; the field Id is the new
            // Guid() value, both type codes are 0 and the three strings are empty.
            this._fieldid = new Guid();
            this._opersign = opersign;
            this._value1 = string.Empty;
            this._value2 = string.Empty;
            this._v1type = 0;
            this._v2type = 0;
            this._orderno = orderno;
            this._alias = string.Empty;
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
        public virtual short OperSign
        {
            get { return _opersign; }
            set 
            { 
                _isChanged |= !(_opersign == value);
                _opersign = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Value1
        {
            get { return _value1; }
            set 
            { 
                // Checked before the flag update, so a value longer than 50 characters throws with
                // nothing changed; the exception's actual-value and message arguments are the
                // rejected value itself.
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Value1", value, value.ToString() );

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
                if( value != null && value.Length > 50)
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
        
        [DataMemberAttribute()]
        public virtual short OrderNo
        {
            get { return _orderno; }
            set 
            { 
                _isChanged |= !(_orderno == value);
                _orderno = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Alias
        {
            get { return _alias; }
            set 
            { 
                // Alias uses the same 50-character rule as the two value strings; exactly 50
                // passes and null is accepted.
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Alias", value, value.ToString() );

                _isChanged |= (_alias != value);
                _alias = value;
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
        /// Sets both flags in one step, and nothing undoes it, so a deleted object always reports
        /// IsChanged true afterwards.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // Reference-equal objects match at once; otherwise the runtime types must match
            // exactly, so a derived instance never equals a base one, and only then are the Ids
            // compared.
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != this.GetType())
                return false;

            ReportFilterInfo tmp = (ReportFilterInfo) obj;
            return (tmp != null && this._id == tmp.Id);
        }

        public override int GetHashCode()
        {
            // 27 * 57 is 1539; multiplying the Guid's hash by it can overflow and wraps under C#'s
            // default unchecked arithmetic. Since Id is settable, changing it after adding the
            // object to a hash set or dictionary leaves it stored under the old hash.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}

/*
 * Data record for a numbering rule. Each property raises a one-way change flag when it receives a
 * different value. The text setters check maximum lengths before touching any state, so a rejected
 * assignment leaves both the field and IsChanged as they were. Only Id decides Equals and the
 * hash, so sets and dictionaries treat two rules with the same Id as one. The constructors bypass
 * the setters.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// Serializable record for one document numbering rule, with Id-only equality and sticky change
    /// tracking.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CodeRuleInfo
    {
        #region declare of Values
        /// <summary>
        /// Nothing in this class lowers _isChanged, so after any setter call that changes a value
        /// it reports true for the rest of the object's life.
        /// </summary>
        private bool _isChanged = false;
        /// <summary>
        /// Only MarkAsDeleted sets this flag.
        /// </summary>
        private bool _isDeleted = false;
        /// <summary>
        /// Every numeric setting defaults to 0 and every text setting defaults to the empty string.
        /// </summary>
        private Guid _id = new Guid();
        private string _rulename = string.Empty;
        private string _pre = string.Empty;
        private short _ymdstyle = 0;
        private short _orderno = 0;
        private short _reusestyle = 0;
        private short _userule = 0;
        private short _initnum = 0;
        private short _steplength = 0;
        private short _isdefine = 0;
        private short _newnum = 0;
        private Guid _bpid = new Guid();
        private string _remark = string.Empty;
        private short _state = 0;
        #endregion
    
        #region Constructors		
        /// <summary>
        /// Re-applies the initializer values, so two default instances hold the same default Id and
        /// Equals reports them equal.
        /// </summary>
        public CodeRuleInfo()
        {
            _id = new Guid();
            _rulename = string.Empty;
            _pre = string.Empty;
            _ymdstyle = 0;
            _orderno = 0;
            _reusestyle = 0;
            _userule = 0;
            _initnum = 0;
            _steplength = 0;
            _isdefine = 0;
            _newnum = 0;
            _bpid = new Guid();
            _remark = string.Empty;
            _state = 0;
        }

        /// <summary>
        /// Sets fields without the setters, so RuleName, Pre and Remark lengths are not checked
        /// here and IsChanged starts false.
        /// </summary>
        public CodeRuleInfo(Guid id,string rulename,string pre,short ymdstyle,short orderno,short reusestyle,short userule,short initnum,short steplength,short isdefine,short newnum,Guid bpid,string remark,short state)
        {
            this._id = id;
            this._rulename = rulename;
            this._pre = pre;
            this._ymdstyle = ymdstyle;
            this._orderno = orderno;
            this._reusestyle = reusestyle;
            this._userule = userule;
            this._initnum = initnum;
            this._steplength = steplength;
            this._isdefine = isdefine;
            this._newnum = newnum;
            this._bpid = bpid;
            this._remark = remark;
            this._state = state;
        }

        /// <summary>
        /// 不可编辑字段的构造函数
        /// </summary>

        public CodeRuleInfo(Guid id, string rulename, string pre, short ymdstyle, short orderno, short reusestyle, short newnum, Guid bpid, short state)
        {
            // Fills only the descriptive fields. UseRule, InitNum, StepLength and IsDefine become
            // 0 and Remark becomes empty, as in the parameterless constructor.
            this._id = id;
            this._rulename = rulename;
            this._pre = pre;
            this._ymdstyle = ymdstyle;
            this._orderno = orderno;
            this._reusestyle = reusestyle;
            this._userule = 0;
            this._initnum = 0;
            this._steplength = 0;
            this._isdefine = 0;
            this._newnum = newnum;
            this._bpid = bpid;
            this._remark = string.Empty;
            this._state = state;
        }

        #endregion

        [DataMemberAttribute()]
        public virtual Guid Id
        {
            get { return _id; }
            set 
            { 
                // Id feeds Equals and GetHashCode, so changing it while the instance is a
                // dictionary key or in a HashSet leaves the instance filed under its old hash.
                _isChanged |= (_id != value);
                _id = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string RuleName
        {
            get { return _rulename; }
            set 
            { 
                // RuleName allows at most 20 characters; a 21-character name throws
                // ArgumentOutOfRangeException and the old value stays.
                if( value != null && value.Length > 20)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： RuleName", value, value.ToString() );

                // Comparison is by contents, so assigning "A" over another "A" keeps IsChanged
                // false, while changing from empty to null counts as a change.
                _isChanged |= (_rulename != value);
                _rulename = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Pre
        {
            get { return _pre; }
            set 
            { 
                // Pre is the tightest text limit in this record, at 10 characters.
                if( value != null && value.Length > 10)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Pre", value, value.ToString() );

                // A 10-character prefix passes; an 11-character one throws before the flag is
                // updated.
                _isChanged |= (_pre != value);
                _pre = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short YmdStyle
        {
            get { return _ymdstyle; }
            set 
            { 
                // Short fields compare by value, so assigning the current value leaves IsChanged
                // as it was.
                _isChanged |= !(_ymdstyle == value);
                _ymdstyle = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short OrderNo
        {
            get { return _orderno; }
            set 
            { 
                // OrderNo follows the same value-compare pattern, and no range is enforced on any
                // short field.
                _isChanged |= !(_orderno == value);
                _orderno = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short ReuseStyle
        {
            get { return _reusestyle; }
            set 
            { 
                _isChanged |= !(_reusestyle == value);
                _reusestyle = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short UseRule
        {
            get { return _userule; }
            set 
            { 
                _isChanged |= !(_userule == value);
                _userule = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short InitNum
        {
            get { return _initnum; }
            set 
            { 
                // InitNum, StepLength and NewNum are shorts, so they top out at 32767; an int such
                // as 40000 cast to short in an unchecked context arrives here as -25536.
                _isChanged |= !(_initnum == value);
                _initnum = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short StepLength
        {
            get { return _steplength; }
            set 
            { 
                _isChanged |= !(_steplength == value);
                _steplength = value;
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
        public virtual short NewNum
        {
            get { return _newnum; }
            set 
            { 
                _isChanged |= !(_newnum == value);
                _newnum = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Bpid
        {
            get { return _bpid; }
            set 
            { 
                // Bpid compares Guids by value, like Id.
                _isChanged |= (_bpid != value);
                _bpid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string Remark
        {
            get { return _remark; }
            set 
            { 
                // Remark allows up to 100 characters; null passes unchecked.
                if( value != null && value.Length > 100)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Remark", value, value.ToString() );

                // The length check comes first, so a 101-character remark throws and the previous
                // remark and flag remain.
                _isChanged |= (_remark != value);
                _remark = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short State
        {
            get { return _state; }
            set 
            { 
                // State takes any short with no check, raising the flag only when the value
                // differs.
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
        /// Sets both flags; callers that check only IsChanged also see deleted rows.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // On object operands == compares references, so an instance always equals itself.
            if (this == obj)
                return true;

            // GetType comparison, not an `is` test, so derived types never compare equal to this
            // class.
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            CodeRuleInfo tmp = (CodeRuleInfo) obj;
            // Only Id decides equality, matching GetHashCode below.
            return (tmp != null && this._id == tmp.Id);
        }

        public override int GetHashCode()
        {
            // Unchecked multiply of 1539 by the Guid hash; the result can wrap to a negative
            // value, which is still valid for hashing.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}

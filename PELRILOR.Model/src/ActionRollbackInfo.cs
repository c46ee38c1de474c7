/*
 * Data record whose setters raise a one-way change flag whenever they receive a different value;
 * MarkAsDeleted raises both flags. Equals and GetHashCode use only Id, so two instances with the
 * same Id act as one in sets and dictionary keys, whatever their other fields hold. The two text
 * fields enforce a length limit only in their setters. The constructors assign fields directly and
 * leave IsChanged false.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// Undo record holding one field value for an action; unlike the other records here, its Id is
    /// an int.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ActionRollbackInfo
    {
        #region declare of Values
        /// <summary>
        /// No member of this class clears _isChanged, so once a setter changes a value, IsChanged
        /// stays true.
        /// </summary>
        private bool _isChanged = false;
        private bool _isDeleted = false;
        /// <summary>
        /// An Id of 0 is the default, so unsaved records all compare equal to one another.
        /// </summary>
        private int _id = 0;
        /// <summary>
        /// new Guid() gives Guid.Empty, not a generated id, so every Guid field starts at the same
        /// empty value until it is set.
        /// </summary>
        private Guid _actionid = new Guid();
        private Guid _tableid = new Guid();
        private Guid _keyid1 = new Guid();
        private string _keyid2 = string.Empty;
        private Guid _fieldid = new Guid();
        private string _fieldvalue = string.Empty;
        #endregion
    
        #region Constructors		
        /// <summary>
        /// Repeats the field initializers, so a default instance has Id 0, empty Guids, empty
        /// strings and IsChanged false.
        /// </summary>
        public ActionRollbackInfo()
        {
            _id = 0;
            _actionid = new Guid();
            _tableid = new Guid();
            _keyid1 = new Guid();
            _keyid2 = string.Empty;
            _fieldid = new Guid();
            _fieldvalue = string.Empty;
        }

        /// <summary>
        /// Assigns fields directly, so a keyid2 or fieldvalue longer than 50 characters is accepted
        /// here, and IsChanged stays false.
        /// </summary>
        public ActionRollbackInfo(int id,Guid actionid,Guid tableid,Guid keyid1,string keyid2,Guid fieldid,string fieldvalue)
        {
            this._id = id;
            this._actionid = actionid;
            this._tableid = tableid;
            this._keyid1 = keyid1;
            this._keyid2 = keyid2;
            this._fieldid = fieldid;
            this._fieldvalue = fieldvalue;
        }

        /// <summary>
        /// 不填入KeyId1、KeyId2的构造函数
        /// </summary>

        public ActionRollbackInfo(int id, Guid actionid, Guid tableid, Guid fieldid, string fieldvalue)
        {
            this._id = id;
            this._actionid = actionid;
            this._tableid = tableid;
            // The key fields get the same defaults as in the parameterless constructor.
            this._keyid1 = new Guid();
            this._keyid2 = string.Empty;
            this._fieldid = fieldid;
            this._fieldvalue = fieldvalue;
        }

        #endregion

        [DataMemberAttribute()]
        public virtual int Id
        {
            get { return _id; }
            set 
            { 
                // Starting from Id 0, setting 0 leaves IsChanged false, setting 3 makes it true,
                // and setting 0 again keeps it true because |= never clears the flag.
                _isChanged |= !(_id == value);
                _id = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Actionid
        {
            get { return _actionid; }
            set 
            { 
                // Guid != compares by value, so assigning an equal Guid does not mark the record
                // changed.
                _isChanged |= (_actionid != value);
                _actionid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid Tableid
        {
            get { return _tableid; }
            set 
            { 
                _isChanged |= (_tableid != value);
                _tableid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual Guid KeyId1
        {
            get { return _keyid1; }
            set 
            { 
                _isChanged |= (_keyid1 != value);
                _keyid1 = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string KeyId2
        {
            get { return _keyid2; }
            set 
            { 
                // KeyId2 and FieldValue are limited to 50 characters each; null skips the check.
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： KeyId2", value, value.ToString() );

                // string != compares contents, so an equal string held in another instance does
                // not raise the flag, while changing from empty to null does.
                _isChanged |= (_keyid2 != value);
                _keyid2 = value;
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
        public virtual string FieldValue
        {
            get { return _fieldvalue; }
            set 
            { 
                // The check runs before the flag update, so a rejected value leaves both the field
                // and IsChanged untouched.
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： FieldValue", value, value.ToString() );

                _isChanged |= (_fieldvalue != value);
                _fieldvalue = value;
            }
        }
        
        
        #region Equals and GetHashCode

        #region Base Property
        /// <summary>
        /// Read-only; it changes only through the setters and MarkAsDeleted.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return _isChanged; } 
        }
        
        public virtual bool IsDeleted
        {
            get { return _isDeleted; }
        }

        /// <summary>
        /// Sets deleted and changed together; neither flag can be reset from this class.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            // On object operands == is a reference test, so an instance matches itself before any
            // type check.
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != this.GetType())
                return false;

            ActionRollbackInfo tmp = (ActionRollbackInfo) obj;
            // Equality compares only the int Id.
            return (tmp != null && this._id == tmp.Id);
        }

        public override int GetHashCode()
        {
            // int.GetHashCode returns the value itself, so an Id of 2 hashes to 1539 * 2 = 3078.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}

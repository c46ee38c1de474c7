/*
 * Holds one record keyed by a Guid Id, with two Guid references, a short OpeType string and a long
 * Fieldid2 string, and tracks in memory whether it has pending edits or is marked for deletion.
 * Every property setter raises the shared change flag only when the new value differs from the
 * stored one. The two string setters reject over-long values before touching any state. Equality
 * and hashing rest on Id alone, so two instances with the same Id compare equal whatever their
 * other fields hold.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data-contract serialization carries only the [DataMember] properties. IsChanged and
    /// IsDeleted have no such attribute, so the two flags do not travel that way.
    /// </summary>
    [Serializable, DataContract]
    public class ActionFillInfo
    {
        /// <summary>
        /// Set by any setter that stores a different value and by MarkAsDeleted. No shown code
        /// resets it, so once true it stays true for the life of the instance.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _actionid;
        private Guid _fieldid1;
        private string _opetype;
        private string _fieldid2;

        /// <summary>
        /// 初始化 ActionFill 类的一个新实例。
        /// </summary>
        public ActionFillInfo()
        {
            // Constructors assign fields directly rather than through the setters, so a freshly
            // built instance reports IsChanged as false.
            _id = Guid.Empty;
            _actionid = Guid.Empty;
            _fieldid1 = Guid.Empty;
            _opetype = string.Empty;
            _fieldid2 = string.Empty;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 ActionFill 类的一个新实例。
        /// </summary>
        public ActionFillInfo(Guid id, Guid actionid, Guid fieldid1, string opetype, string fieldid2)
        {
            // Strings passed here skip the length checks in OpeType and Fieldid2, and a null is
            // stored as given.
            _id = id;
            _actionid = actionid;
            _fieldid1 = fieldid1;
            _opetype = opetype;
            _fieldid2 = fieldid2;
        }

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public virtual Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                // The compound OR keeps the flag true once raised. Setting Id from A to B and back
                // to A still leaves IsChanged true.
                _isChanged |= (_id != value);
                _id = value;
            }
        }

        /// <summary>
        /// Actionid
        /// </summary>
        [DataMember]
        public virtual Guid Actionid
        {
            get
            {
                return _actionid;
            }
            set
            {
                _isChanged |= (_actionid != value);
                _actionid = value;
            }
        }

        /// <summary>
        /// Fieldid1
        /// </summary>
        [DataMember]
        public virtual Guid Fieldid1
        {
            get
            {
                return _fieldid1;
            }
            set
            {
                _isChanged |= (_fieldid1 != value);
                _fieldid1 = value;
            }
        }

        /// <summary>
        /// OpeType
        /// </summary>
        [DataMember]
        public virtual string OpeType
        {
            get
            {
                return _opetype;
            }
            set
            {
                // A null value passes the check and is stored. An 11-character string throws
                // before the flag or field changes, leaving the instance as it was.
                if (value != null && value.Length > 10)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： OpeType", value, value.ToString());
                }
                _isChanged |= (_opetype != value);
                _opetype = value;
            }
        }

        /// <summary>
        /// Fieldid2
        /// </summary>
        [DataMember]
        public virtual string Fieldid2
        {
            get
            {
                return _fieldid2;
            }
            set
            {
                // Same guard with a ceiling of 1073741823 characters; any string up to that length
                // is accepted.
                if (value != null && value.Length > 1073741823)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： Fieldid2", value, value.ToString());
                }
                _isChanged |= (_fieldid2 != value);
                _fieldid2 = value;
            }
        }

        /// <summary>
        /// 表示某个实体是否包含挂起的更改。
        /// </summary>
        public virtual bool IsChanged
        {
            get
            {
                return _isChanged;
            }
        }

        /// <summary>
        /// 表示某个实体是否已标记为删除。
        /// </summary>
        public virtual bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
        }

        /// <summary>
        /// 将某个实体标记为删除。
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            // Deletion also raises the change flag, so IsChanged is true for every deleted
            // instance.
            _isDeleted = true;
            _isChanged = true;
        }

        /// <summary>
        /// 判断指定对象是否与当前实体相等。
        /// </summary>
        /// <returns>
        /// 如果两者的标识相同则为 true，否则为 false。
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            // The exact GetType comparison means an instance of a derived type never equals an
            // ActionFillInfo with the same Id.
            if ((obj == null) || (obj.GetType() != this.GetType()))
            {
                return false;
            }
            ActionFillInfo other = (ActionFillInfo)obj;
            // other cannot be null here, since obj already passed the null check; the result
            // depends only on the Guid Id.
            return (other != null)
                    && (_id == other.Id);
        }

        /// <summary>
        /// 获取与某个实体相关的散列值。
        /// </summary>
        /// <returns>
        /// 一个适合在哈希算法和数据结构（如哈希表）中使用的哈希代码。
        /// </returns>
        public override int GetHashCode()
        {
            // Multiplying by the constant 1539 keeps equal Ids on equal hashes, matching Equals.
            // Reassigning Id after the object goes into a hashed collection changes its hash.
            return 27 * 57 * _id.GetHashCode();
        }
    }
}

/*
 * Holds one Guid-keyed record with three further Guid references (Referid, Rtid, Fieldid) and two
 * shorts, SignKey and OrderNo, plus in-memory change and deletion flags. Setters raise the shared
 * change flag only on a differing value, and none of them range-checks its input. Equality and
 * hashing depend on Id only, so OrderNo, although the two-argument constructor takes it, has no
 * effect on them.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class ReferDataSchemaInfo
    {
        /// <summary>
        /// Raised only by a setter given a differing value or by MarkAsDeleted, and never cleared
        /// by shown code.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _referid;
        private Guid _rtid;
        private Guid _fieldid;
        private short _signkey;
        private short _orderno;

        /// <summary>
        /// 初始化 ReferDataSchema 类的一个新实例。
        /// </summary>
        public ReferDataSchemaInfo()
        {
            // All Guids start as Guid.Empty and both shorts at 0, so two default instances are
            // equal.
            _id = Guid.Empty;
            _referid = Guid.Empty;
            _rtid = Guid.Empty;
            _fieldid = Guid.Empty;
            _signkey = 0;
            _orderno = 0;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 ReferDataSchema 类的一个新实例。
        /// </summary>
        public ReferDataSchemaInfo(Guid id, Guid referid, Guid rtid, Guid fieldid, short signkey, short orderno)
        {
            // No setter is called, so the new instance reports IsChanged as false whatever
            // arguments it receives.
            _id = id;
            _referid = referid;
            _rtid = rtid;
            _fieldid = fieldid;
            _signkey = signkey;
            _orderno = orderno;
        }

        /// <summary>
        /// 利用对象的键数据初始化 ReferDataSchema 类的一个新实例。
        /// </summary>
        public ReferDataSchemaInfo(Guid id, short orderno)
        {
            // Sets Id and OrderNo from the caller and zeroes the rest; equality still rests on Id
            // alone.
            _id = id;
            _referid = Guid.Empty;
            _rtid = Guid.Empty;
            _fieldid = Guid.Empty;
            _signkey = 0;
            _orderno = orderno;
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
                // Because of the |=, a later assignment of the original value cannot clear the
                // flag.
                _isChanged |= (_id != value);
                _id = value;
            }
        }

        /// <summary>
        /// Referid
        /// </summary>
        [DataMember]
        public virtual Guid Referid
        {
            get
            {
                return _referid;
            }
            set
            {
                _isChanged |= (_referid != value);
                _referid = value;
            }
        }

        /// <summary>
        /// Rtid
        /// </summary>
        [DataMember]
        public virtual Guid Rtid
        {
            get
            {
                return _rtid;
            }
            set
            {
                // Guid comparison is by value, so assigning an equal Guid built separately does
                // not raise the flag.
                _isChanged |= (_rtid != value);
                _rtid = value;
            }
        }

        /// <summary>
        /// Fieldid
        /// </summary>
        [DataMember]
        public virtual Guid Fieldid
        {
            get
            {
                return _fieldid;
            }
            set
            {
                _isChanged |= (_fieldid != value);
                _fieldid = value;
            }
        }

        /// <summary>
        /// SignKey
        /// </summary>
        [DataMember]
        public virtual short SignKey
        {
            get
            {
                return _signkey;
            }
            set
            {
                // SignKey accepts any short, negative values included, with no check.
                _isChanged |= (_signkey != value);
                _signkey = value;
            }
        }

        /// <summary>
        /// OrderNo
        /// </summary>
        [DataMember]
        public virtual short OrderNo
        {
            get
            {
                return _orderno;
            }
            set
            {
                // OrderNo changes only the change flag; it affects neither Equals nor GetHashCode.
                _isChanged |= (_orderno != value);
                _orderno = value;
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
            // Marks the instance deleted and changed together; this class has no way to reset
            // either flag.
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
            // GetType must match exactly, so instances of a derived type never equal this type.
            if ((obj == null) || (obj.GetType() != this.GetType()))
            {
                return false;
            }
            ReferDataSchemaInfo other = (ReferDataSchemaInfo)obj;
            // The cast cannot produce null after the checks above, so the outcome is decided by
            // the Id comparison.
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
            // The hash is 1539 times the Id's hash and wraps on overflow in the default unchecked
            // context. It changes if Id is reassigned.
            return 27 * 57 * _id.GetHashCode();
        }
    }
}

/*
 * Holds a record keyed by a string Id of up to 20 characters, with a short ChargeCount and a
 * ChargeDate kept as a string of up to 20 characters, plus change and deletion flags. Setters
 * raise the flag only on a differing value, and the string setters throw on over-long input before
 * changing state. Equals and GetHashCode both rest on the string Id.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class SmsChargeInfo
    {
        private bool _isChanged;
        private bool _isDeleted;
        /// <summary>
        /// The key is a string, so equality uses string ==, which compares characters ordinally and
        /// is case-sensitive.
        /// </summary>
        private string _id;
        private short _chargecount;
        private string _chargedate;

        /// <summary>
        /// 初始化 SmsCharge 类的一个新实例。
        /// </summary>
        public SmsChargeInfo()
        {
            // Strings start empty rather than null, so a default instance can be hashed without
            // error.
            _id = string.Empty;
            _chargecount = 0;
            _chargedate = string.Empty;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 SmsCharge 类的一个新实例。
        /// </summary>
        public SmsChargeInfo(string id, short chargecount, string chargedate)
        {
            // Strings are stored as given, so a null id or an over-long date bypasses the setter
            // checks.
            _id = id;
            _chargecount = chargecount;
            _chargedate = chargedate;
        }

        /// <summary>
        /// 利用对象的键数据初始化 SmsCharge 类的一个新实例。
        /// </summary>
        public SmsChargeInfo(string id)
        {
            // Only the key is supplied; ChargeCount starts at 0 and ChargeDate as an empty string.
            _id = id;
            _chargecount = 0;
            _chargedate = string.Empty;
        }

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public virtual string Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Null passes. A 21-character Id throws before the flag or field changes.
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： Id", value, value.ToString());
                }
                _isChanged |= (_id != value);
                _id = value;
            }
        }

        /// <summary>
        /// ChargeCount
        /// </summary>
        [DataMember]
        public virtual short ChargeCount
        {
            get
            {
                return _chargecount;
            }
            set
            {
                // ChargeCount accepts any short, including negatives, without checks.
                _isChanged |= (_chargecount != value);
                _chargecount = value;
            }
        }

        /// <summary>
        /// ChargeDate
        /// </summary>
        [DataMember]
        public virtual string ChargeDate
        {
            get
            {
                return _chargedate;
            }
            set
            {
                // The date is only length-checked, not parsed, so any text of up to 20 characters
                // is accepted.
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： ChargeDate", value, value.ToString());
                }
                _isChanged |= (_chargedate != value);
                _chargedate = value;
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
            // Deletion also raises the change flag; neither flag is ever cleared in this class.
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
            if ((obj == null) || (obj.GetType() != this.GetType()))
            {
                return false;
            }
            SmsChargeInfo other = (SmsChargeInfo)obj;
            // String == compares content, so two instances whose Ids are separate but identical
            // strings are equal.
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
            // If _id is null this call throws NullReferenceException. Otherwise equal Ids yield
            // equal hashes, scaled by 1539.
            return 27 * 57 * _id.GetHashCode();
        }
    }
}

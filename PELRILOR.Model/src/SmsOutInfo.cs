/*
 * Holds one record keyed by a string Id of up to 20 characters, plus change and deletion flags. It
 * carries a Userid Guid, a MobilePhone string of up to 15 characters, an InputTime string, a
 * CreateTime DateTime, an OutMessage of up to 300 characters and an IsSuccess short. Setters raise
 * a shared change flag only on a differing value. Each string setter throws before changing
 * anything when its limit is exceeded. Equality and hashing use only the string Id.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class SmsOutInfo
    {
        /// <summary>
        /// Raised by any setter storing a differing value and by MarkAsDeleted; no shown member
        /// lowers it.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private string _id;
        private Guid _userid;
        private string _mobilephone;
        /// <summary>
        /// InputTime is kept as text and CreateTime as a DateTime; only the string is
        /// length-limited.
        /// </summary>
        private string _inputtime;
        private DateTime _createtime;
        private string _outmessage;
        private short _issuccess;

        /// <summary>
        /// 初始化 SmsOut 类的一个新实例。
        /// </summary>
        public SmsOutInfo()
        {
            _id = string.Empty;
            _userid = Guid.Empty;
            _mobilephone = string.Empty;
            _inputtime = string.Empty;
            // Read from the local clock when the instance is built, so two default instances carry
            // different CreateTime values. This does not affect equality.
            _createtime = DateTime.Now;
            _outmessage = string.Empty;
            _issuccess = 0;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 SmsOut 类的一个新实例。
        /// </summary>
        public SmsOutInfo(string id, Guid userid, string mobilephone, string inputtime, DateTime createtime, string outmessage, short issuccess)
        {
            // Arguments are stored as given, bypassing the length checks on Id, MobilePhone,
            // InputTime and OutMessage.
            _id = id;
            _userid = userid;
            _mobilephone = mobilephone;
            _inputtime = inputtime;
            _createtime = createtime;
            _outmessage = outmessage;
            _issuccess = issuccess;
        }

        /// <summary>
        /// 利用对象的键数据初始化 SmsOut 类的一个新实例。
        /// </summary>
        public SmsOutInfo(string id)
        {
            _id = id;
            _userid = Guid.Empty;
            _mobilephone = string.Empty;
            _inputtime = string.Empty;
            // As in the parameterless constructor, CreateTime is the local time at construction
            // rather than a fixed default.
            _createtime = DateTime.Now;
            _outmessage = string.Empty;
            _issuccess = 0;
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
                // A null Id is accepted here, but GetHashCode then throws NullReferenceException.
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： Id", value, value.ToString());
                }
                _isChanged |= (_id != value);
                _id = value;
            }
        }

        /// <summary>
        /// Userid
        /// </summary>
        [DataMember]
        public virtual Guid Userid
        {
            get
            {
                return _userid;
            }
            set
            {
                // Guid comparison is by value, so reassigning an equal Guid leaves IsChanged
                // untouched.
                _isChanged |= (_userid != value);
                _userid = value;
            }
        }

        /// <summary>
        /// MobilePhone
        /// </summary>
        [DataMember]
        public virtual string MobilePhone
        {
            get
            {
                return _mobilephone;
            }
            set
            {
                // Fifteen characters pass and sixteen throw. The check counts characters only and
                // does not inspect their content.
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： MobilePhone", value, value.ToString());
                }
                _isChanged |= (_mobilephone != value);
                _mobilephone = value;
            }
        }

        /// <summary>
        /// InputTime
        /// </summary>
        [DataMember]
        public virtual string InputTime
        {
            get
            {
                return _inputtime;
            }
            set
            {
                // InputTime is length-checked but not parsed, so any text up to 20 characters is
                // stored.
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： InputTime", value, value.ToString());
                }
                _isChanged |= (_inputtime != value);
                _inputtime = value;
            }
        }

        /// <summary>
        /// CreateTime
        /// </summary>
        [DataMember]
        public virtual DateTime CreateTime
        {
            get
            {
                return _createtime;
            }
            set
            {
                // DateTime != compares ticks only, so a value differing only in Kind counts as
                // equal and leaves the flag as it was.
                _isChanged |= (_createtime != value);
                _createtime = value;
            }
        }

        /// <summary>
        /// OutMessage
        /// </summary>
        [DataMember]
        public virtual string OutMessage
        {
            get
            {
                return _outmessage;
            }
            set
            {
                // OutMessage has a 300-character ceiling and accepts null.
                if (value != null && value.Length > 300)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： OutMessage", value, value.ToString());
                }
                _isChanged |= (_outmessage != value);
                _outmessage = value;
            }
        }

        /// <summary>
        /// IsSuccess
        /// </summary>
        [DataMember]
        public virtual short IsSuccess
        {
            get
            {
                return _issuccess;
            }
            set
            {
                // IsSuccess accepts any short, with no restriction to particular values.
                _isChanged |= (_issuccess != value);
                _issuccess = value;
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
            // Deletion also raises the change flag; nothing shown clears either one.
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
            // Runtime types must match exactly, so instances of a derived type never compare equal
            // to this type.
            if ((obj == null) || (obj.GetType() != this.GetType()))
            {
                return false;
            }
            SmsOutInfo other = (SmsOutInfo)obj;
            // Compares Ids with string ==, so content decides; the other fields play no part.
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
            // Scales the string's hash by 1539, so equal Ids give equal hashes. A null Id makes
            // this call throw.
            return 27 * 57 * _id.GetHashCode();
        }
    }
}

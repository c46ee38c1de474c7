/*
 * Holds a two-part key made of the Userid and Formid Guids, with change and deletion flags like
 * the other entities here. Equality requires both Guids to match, and the hash is built by
 * multiplying both parts together.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class IdUserRecentItem
    {
        /// <summary>
        /// Raised by either setter on a differing value and by MarkAsDeleted, and never lowered by
        /// shown code.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _userid;
        private Guid _formid;

        /// <summary>
        /// 初始化 IdUserRecentItem 类的一个新实例。
        /// </summary>
        public IdUserRecentItem()
        {
            // Both parts start as Guid.Empty, so two default instances are equal and share a hash.
            _userid = Guid.Empty;
            _formid = Guid.Empty;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 IdUserRecentItem 类的一个新实例。
        /// </summary>
        public IdUserRecentItem(Guid userid, Guid formid)
        {
            _userid = userid;
            _formid = formid;
        }

        /// <summary>
        /// 复合主键的部分标识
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
                // Changing either key part while the instance sits in a hashed collection changes
                // its hash code.
                _isChanged |= (_userid != value);
                _userid = value;
            }
        }

        /// <summary>
        /// Formid
        /// </summary>
        [DataMember]
        public virtual Guid Formid
        {
            get
            {
                return _formid;
            }
            set
            {
                _isChanged |= (_formid != value);
                _formid = value;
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
            // Marks the instance deleted and changed together.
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
            IdUserRecentItem other = (IdUserRecentItem)obj;
            // Both Guids must match, and the order of the two checks does not affect the result.
            return (other != null)
                    && (_userid == other.Userid) && (_formid == other.Formid);
        }

        /// <summary>
        /// 获取与某个实体相关的散列值。
        /// </summary>
        /// <returns>
        /// 一个适合在哈希算法和数据结构（如哈希表）中使用的哈希代码。
        /// </returns>
        public override int GetHashCode()
        {
            int hash = 57;
            // The result equals 27*27*57 times the product of the two part hashes, so swapping
            // Userid and Formid gives the same hash; Equals still tells such pairs apart. Example:
            // part hashes 3 and 5 give 4617, then 27*4617*5 = 623295.
            hash = 27 * hash * _userid.GetHashCode();
            hash = 27 * hash * _formid.GetHashCode();
            return hash;
        }
    }
}

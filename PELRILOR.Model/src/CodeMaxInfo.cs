/*
 * Holds a record whose identity is an IdCodeMax key, read through its Ruleid and Useymd members,
 * plus a MaxCode string of at most 20 characters. It carries the same change and deletion flags as
 * the other entities here. Setters raise the change flag only when a value differs. Equals and
 * GetHashCode both read the two key parts through Id, and each handles a null Id on its own. The
 * separate IdComposite_Ruleid and IdComposite_Useymd properties are stored alongside Id but take
 * no part in equality or hashing.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class CodeMaxInfo
    {
        private bool _isChanged;
        private bool _isDeleted;
        private IdCodeMax _id;
        /// <summary>
        /// Neither constructor sets this field or the next one. This one starts as Guid.Empty and
        /// the next starts as DateTime.MinValue.
        /// </summary>
        private Guid _idComposite_ruleid;
        private DateTime _idComposite_useymd;
        private string _maxcode;

        /// <summary>
        /// 初始化 CodeMax 类的一个新实例。
        /// </summary>
        public CodeMaxInfo()
        {
            // The default key object is created here, so a parameterless instance starts with a
            // non-null Id.
            _id = new IdCodeMax();
            _maxcode = string.Empty;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 CodeMax 类的一个新实例。
        /// </summary>
        public CodeMaxInfo(IdCodeMax id, string maxcode)
        {
            // id may be null here. Such an instance equals only itself and hashes by the class
            // name.
            _id = id;
            _maxcode = maxcode;
        }

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public virtual IdCodeMax Id
        {
            get
            {
                return _id;
            }
            set
            {
                _isChanged |= _id != value;
                _id = value;
            }
        }

        /// <summary>
        /// IdComposite_Ruleid
        /// </summary>
        [DataMember]
        public virtual Guid IdComposite_Ruleid
        {
            get
            {
                return _idComposite_ruleid;
            }
            set
            {
                _isChanged |= _idComposite_ruleid != value;
                _idComposite_ruleid = value;
            }
        }

        /// <summary>
        /// IdComposite_useymd
        /// </summary>
        [DataMember]
        public virtual DateTime IdComposite_Useymd
        {
            get
            {
                return _idComposite_useymd;
            }
            set
            {
                _isChanged |= _idComposite_useymd != value;
                _idComposite_useymd = value;
            }
        }

        /// <summary>
        /// MaxCode
        /// </summary>
        [DataMember]
        public virtual string MaxCode
        {
            get
            {
                return _maxcode;
            }
            set
            {
                // Null is allowed. A 21-character string throws and leaves MaxCode and the change
                // flag untouched.
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： MaxCode", value, value.ToString());
                }
                _isChanged |= (_maxcode != value);
                _maxcode = value;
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
            // Sets deletion and change together; neither flag is cleared by any shown member.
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
            CodeMaxInfo other = (CodeMaxInfo)obj;
            // Both sides need a non-null Id. Two separate instances that both have a null Id are
            // unequal even though they hash alike.
            return (other != null)
                    && (Id != null)
                    && (other.Id != null)
                    && (Id.Ruleid == other.Id.Ruleid) && (Id.Useymd == other.Id.Useymd);
        }

        /// <summary>
        /// 获取与某个实体相关的散列值。
        /// </summary>
        /// <returns>
        /// 一个适合在哈希算法和数据结构（如哈希表）中使用的哈希代码。
        /// </returns>
        public override int GetHashCode()
        {
            if (this.Id == null)
            {
                // Every instance with a null Id shares this one hash value, taken from the class's
                // full name.
                return this.GetType().FullName.GetHashCode();
            }
            int hash = 57;
            // Chains the two parts by multiplication. With part hashes 1 and 2, the first step
            // gives 27*57*1 = 1539 and the second 27*1539*2 = 83106. A zero part hash makes the
            // whole result zero, and large products wrap in the default unchecked context.
            hash = 27 * hash * this.Id.Ruleid.GetHashCode();
            hash = 27 * hash * this.Id.Useymd.GetHashCode();
            return hash;
        }
    }
}

/*
 * Holds one Guid-keyed record with Formid, Fieldid, Bpid and BaseField references, a Total string
 * of up to 200 characters, and several shorts. It also has BaseItemd and Alias strings of up to 50
 * characters and a CellType short. Its setters share one change flag that rises only when a value
 * differs, and the three string setters throw on over-long input before changing anything. Three
 * constructors build an empty instance, a full one, and one from Id, Formid, Bpid and OrderNo;
 * none of them sets CellType. Equality and hashing use the Id alone.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class ReportValueInfo
    {
        /// <summary>
        /// Raised by any setter that stores a differing value and by MarkAsDeleted; no shown code
        /// lowers it.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _formid;
        private string _total;
        private Guid _fieldid;
        private Guid _bpid;
        private short _orderno;
        private short _customtype;
        private Guid _basefield;
        private short _baseitem;
        private string _baseitemd;
        private string _alias;
        /// <summary>
        /// Not assigned in any constructor, so it is 0 until CellType is set.
        /// </summary>
        private short _cellType;

        /// <summary>
        /// 初始化 ReportValue 类的一个新实例。
        /// </summary>
        public ReportValueInfo()
        {
            // Strings start empty rather than null, Guids as Guid.Empty and shorts at 0.
            _id = Guid.Empty;
            _formid = Guid.Empty;
            _total = string.Empty;
            _fieldid = Guid.Empty;
            _bpid = Guid.Empty;
            _orderno = 0;
            _customtype = 0;
            _basefield = Guid.Empty;
            _baseitem = 0;
            _baseitemd = string.Empty;
            _alias = string.Empty;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 ReportValue 类的一个新实例。
        /// </summary>
        public ReportValueInfo(Guid id, Guid formid, string total, Guid fieldid, Guid bpid, short orderno, short customtype, Guid basefield, short baseitem, string baseitemd, string alias)
        {
            // Values are stored as given, so null or over-long strings here bypass the setter
            // checks, and IsChanged stays false.
            _id = id;
            _formid = formid;
            _total = total;
            _fieldid = fieldid;
            _bpid = bpid;
            _orderno = orderno;
            _customtype = customtype;
            _basefield = basefield;
            _baseitem = baseitem;
            _baseitemd = baseitemd;
            _alias = alias;
        }

        /// <summary>
        /// 初始化 ReportValue 类的一个新实例。
        /// </summary>
        public ReportValueInfo(Guid id, Guid formid, Guid bpid, short orderno)
        {
            // The four supplied values are stored; all other fields take the same empty or zero
            // values as the parameterless constructor.
            _id = id;
            _formid = formid;
            _total = string.Empty;
            _fieldid = Guid.Empty;
            _bpid = bpid;
            _orderno = orderno;
            _customtype = 0;
            _basefield = Guid.Empty;
            _baseitem = 0;
            _baseitemd = string.Empty;
            _alias = string.Empty;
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
                _isChanged |= (_id != value);
                _id = value;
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
        /// Total
        /// </summary>
        [DataMember]
        public virtual string Total
        {
            get
            {
                return _total;
            }
            set
            {
                // A null Total is stored. A 201-character one throws and leaves both the field and
                // the flag unchanged.
                if (value != null && value.Length > 200)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： Total", value, value.ToString());
                }
                _isChanged |= (_total != value);
                _total = value;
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
        /// Bpid
        /// </summary>
        [DataMember]
        public virtual Guid Bpid
        {
            get
            {
                return _bpid;
            }
            set
            {
                _isChanged |= (_bpid != value);
                _bpid = value;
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
                // OrderNo is stored without range checks and has no part in equality or hashing.
                _isChanged |= (_orderno != value);
                _orderno = value;
            }
        }

        /// <summary>
        /// CustomType
        /// </summary>
        [DataMember]
        public virtual short CustomType
        {
            get
            {
                return _customtype;
            }
            set
            {
                // CustomType accepts any short, as does BaseItem below; neither is validated.
                _isChanged |= (_customtype != value);
                _customtype = value;
            }
        }

        /// <summary>
        /// BaseField
        /// </summary>
        [DataMember]
        public virtual Guid BaseField
        {
            get
            {
                return _basefield;
            }
            set
            {
                // Guid comparison is by value, so reassigning an equal Guid leaves IsChanged as it
                // was.
                _isChanged |= (_basefield != value);
                _basefield = value;
            }
        }

        /// <summary>
        /// BaseItem
        /// </summary>
        [DataMember]
        public virtual short BaseItem
        {
            get
            {
                return _baseitem;
            }
            set
            {
                _isChanged |= (_baseitem != value);
                _baseitem = value;
            }
        }

        /// <summary>
        /// BaseItemd
        /// </summary>
        [DataMember]
        public virtual string BaseItemd
        {
            get
            {
                return _baseitemd;
            }
            set
            {
                // BaseItemd and Alias share a 50-character ceiling: 50 characters pass, 51 throw
                // before any state changes.
                if (value != null && value.Length > 50)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： BaseItemd", value, value.ToString());
                }
                _isChanged |= (_baseitemd != value);
                _baseitemd = value;
            }
        }

        /// <summary>
        /// Alias
        /// </summary>
        [DataMember]
        public virtual string Alias
        {
            get
            {
                return _alias;
            }
            set
            {
                if (value != null && value.Length > 50)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： Alias", value, value.ToString());
                }
                _isChanged |= (_alias != value);
                _alias = value;
            }
        }

        /// <summary>
        /// CellType is a data member like the others, and its setter raises the change flag only
        /// when the new short differs from the stored one.
        /// </summary>
        [DataMember]
        public virtual short CellType
        {
            get
            {
                return _cellType;
            }
            set
            {
                _isChanged |= (_cellType != value);
                _cellType = value;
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
            // Sets deleted and changed together, so a deleted instance always reports pending
            // changes.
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
            // Runtime types must match exactly, so instances of a derived type are never equal to
            // this one.
            if ((obj == null) || (obj.GetType() != this.GetType()))
            {
                return false;
            }
            ReportValueInfo other = (ReportValueInfo)obj;
            // Only Id is compared; two records with different Total or Alias but the same Id are
            // equal.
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
            // Matches Equals by hashing Id alone, scaled by 1539; equal Ids always give equal
            // hashes.
            return 27 * 57 * _id.GetHashCode();
        }
    }
}

/*
 * Holds one Guid-keyed row with UserId and FormId references, a column name, ordering, width, sort
 * and filter settings, and a visibility value, and tracks pending edits and deletion in memory.
 * Three constructors build an empty instance, a fully specified one, and one carrying only the Id
 * with every other field zeroed or emptied. All setters share one change flag that rises only on a
 * differing value. The three string setters reject values longer than 50 characters. Equality and
 * hashing use the Id alone, so two rows with identical content but different Ids are unequal.
 */
namespace PELRILOR.Model
{
    using System;
    using System.Runtime.Serialization;

    [Serializable, DataContract]
    public class PageLayoutInfo
    {
        /// <summary>
        /// Shared by every setter and by MarkAsDeleted, and only ever moves from false to true.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _userid;
        private Guid _formid;
        private string _colname;
        /// <summary>
        /// OrderNo, SortType, IsFilter, FilterSign and IsShow are shorts with no range checks, so
        /// any value from -32768 to 32767 is accepted.
        /// </summary>
        private short _orderno;
        /// <summary>
        /// ColWidth is an int with no bounds check, so zero and negative widths are stored as
        /// given.
        /// </summary>
        private int _colwidth;
        private short _sorttype;
        private short _isfilter;
        private short _filtersign;
        private string _filtervalue1;
        private string _filtervalue2;
        private short _isshow;

        /// <summary>
        /// 初始化 PageLayout 类的一个新实例。
        /// </summary>
        public PageLayoutInfo()
        {
            // Every field is set explicitly: the shorts and ColWidth start at 0 and the strings as
            // empty rather than null.
            _id = Guid.Empty;
            _userid = Guid.Empty;
            _formid = Guid.Empty;
            _colname = string.Empty;
            _orderno = 0;
            _colwidth = 0;
            _sorttype = 0;
            _isfilter = 0;
            _filtersign = 0;
            _filtervalue1 = string.Empty;
            _filtervalue2 = string.Empty;
            _isshow = 0;
        }

        /// <summary>
        /// 利用所有必需的数据字段初始化 PageLayout 类的一个新实例。
        /// </summary>
        public PageLayoutInfo(Guid id, Guid userid, Guid formid, string colname, short orderno, int colwidth, short sorttype, short isfilter, short filtersign, string filtervalue1, string filtervalue2, short isshow)
        {
            // Arguments are stored as given, bypassing the 50-character checks in ColName,
            // FilterValue1 and FilterValue2. IsChanged stays false.
            _id = id;
            _userid = userid;
            _formid = formid;
            _colname = colname;
            _orderno = orderno;
            _colwidth = colwidth;
            _sorttype = sorttype;
            _isfilter = isfilter;
            _filtersign = filtersign;
            _filtervalue1 = filtervalue1;
            _filtervalue2 = filtervalue2;
            _isshow = isshow;
        }

        /// <summary>
        /// 利用对象的键数据初始化 PageLayout 类的一个新实例。
        /// </summary>
        public PageLayoutInfo(Guid id)
        {
            // Only the Id comes from the caller; the rest matches the parameterless constructor,
            // and IsChanged stays false.
            _id = id;
            _userid = Guid.Empty;
            _formid = Guid.Empty;
            _colname = string.Empty;
            _orderno = 0;
            _colwidth = 0;
            _sorttype = 0;
            _isfilter = 0;
            _filtersign = 0;
            _filtervalue1 = string.Empty;
            _filtervalue2 = string.Empty;
            _isshow = 0;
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
                // Once true, the flag stays true even if a later assignment restores the original
                // Id.
                _isChanged |= (_id != value);
                _id = value;
            }
        }

        /// <summary>
        /// UserId
        /// </summary>
        [DataMember]
        public virtual Guid UserId
        {
            get
            {
                return _userid;
            }
            set
            {
                _isChanged |= (_userid != value);
                _userid = value;
            }
        }

        /// <summary>
        /// FormId
        /// </summary>
        [DataMember]
        public virtual Guid FormId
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
        /// ColName
        /// </summary>
        [DataMember]
        public virtual string ColName
        {
            get
            {
                return _colname;
            }
            set
            {
                // A null name passes. A 51-character name throws ArgumentOutOfRangeException
                // before any state changes.
                if (value != null && value.Length > 50)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： ColName", value, value.ToString());
                }
                _isChanged |= (_colname != value);
                _colname = value;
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
                // Numeric setters compare by value, so reassigning the same number leaves
                // IsChanged as it was.
                _isChanged |= (_orderno != value);
                _orderno = value;
            }
        }

        /// <summary>
        /// ColWidth
        /// </summary>
        [DataMember]
        public virtual int ColWidth
        {
            get
            {
                return _colwidth;
            }
            set
            {
                _isChanged |= (_colwidth != value);
                _colwidth = value;
            }
        }

        /// <summary>
        /// SortType
        /// </summary>
        [DataMember]
        public virtual short SortType
        {
            get
            {
                return _sorttype;
            }
            set
            {
                _isChanged |= (_sorttype != value);
                _sorttype = value;
            }
        }

        /// <summary>
        /// IsFilter
        /// </summary>
        [DataMember]
        public virtual short IsFilter
        {
            get
            {
                return _isfilter;
            }
            set
            {
                _isChanged |= (_isfilter != value);
                _isfilter = value;
            }
        }

        /// <summary>
        /// FilterSign
        /// </summary>
        [DataMember]
        public virtual short FilterSign
        {
            get
            {
                return _filtersign;
            }
            set
            {
                _isChanged |= (_filtersign != value);
                _filtersign = value;
            }
        }

        /// <summary>
        /// FilterValue1
        /// </summary>
        [DataMember]
        public virtual string FilterValue1
        {
            get
            {
                return _filtervalue1;
            }
            set
            {
                // FilterValue1 and FilterValue2 share ColName's 50-character ceiling and its
                // acceptance of null.
                if (value != null && value.Length > 50)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： FilterValue1", value, value.ToString());
                }
                _isChanged |= (_filtervalue1 != value);
                _filtervalue1 = value;
            }
        }

        /// <summary>
        /// FilterValue2
        /// </summary>
        [DataMember]
        public virtual string FilterValue2
        {
            get
            {
                return _filtervalue2;
            }
            set
            {
                if (value != null && value.Length > 50)
                {
                    throw new ArgumentOutOfRangeException("无效的值或不正确： FilterValue2", value, value.ToString());
                }
                _isChanged |= (_filtervalue2 != value);
                _filtervalue2 = value;
            }
        }

        /// <summary>
        /// IsShow
        /// </summary>
        [DataMember]
        public virtual short IsShow
        {
            get
            {
                return _isshow;
            }
            set
            {
                // Any short is stored; the setter does not restrict IsShow to particular values.
                _isChanged |= (_isshow != value);
                _isshow = value;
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
            // Raising the change flag here means every deleted instance also reports IsChanged as
            // true; nothing shown clears either flag.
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
            // The exact type test means an instance of a derived type never equals a
            // PageLayoutInfo with the same Id.
            if ((obj == null) || (obj.GetType() != this.GetType()))
            {
                return false;
            }
            PageLayoutInfo other = (PageLayoutInfo)obj;
            // Only the Guid Id is compared; column name, widths and filter values play no part.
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
            // Only the Id feeds the hash, so instances equal under Equals always share a hash. The
            // constant factor 27*57 is 1539.
            return 27 * 57 * _id.GetHashCode();
        }
    }
}

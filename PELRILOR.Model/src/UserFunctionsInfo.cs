/*
 * Holds one row of the 'userfunctions' table as a serializable data-contract entity keyed by a
 * Guid. It also has form and source Guids, name and remark text, a set of short-valued options and
 * a QueryExpress text. Setters check text length, then OR a comparison of old and new value into
 * _isChanged, which no member here clears. MarkAsDeleted raises that flag together with
 * _isDeleted. Equals and GetHashCode use the Id Guid alone, so two objects with the same Id but
 * different options compare equal.
 */
using System;
using System.Runtime.Serialization;
using PELRILOR.Configuration;

namespace PELRILOR.Model
{
    #region UserFunctionsInfo 类
    /// <summary>
    /// 类 UserFunctionsInfo 对应的实体基类，对应表 'userfunctions'
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserFunctionsInfo
    {
        #region 私有变量
        /// <summary>
        /// Starts false in all three constructors. It becomes true only through a setter that sees
        /// a different value or through MarkAsDeleted.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _formid;
        private string _name;
        private string _remark;
        private short _filltype;
        private Guid _sourceid;
        private short _source;
        private short _isdistinct;
        private short _isquery;
        private short _saveoper;
        private short _autocreate;
        private short _autoreplace;
        private short _topnum;
        /// <summary>
        /// Not an argument of any constructor; it starts empty and is set only through
        /// QueryExpress.
        /// </summary>
        private string _queryexpress;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// UserFunctionsInfo 类的构造函数
        /// </summary>
        public UserFunctionsInfo()
        {	
            // Guids start as Guid.Empty, every short option at 0 and strings empty.
            _id = new Guid();	
			_formid = new Guid(); 
			_name = string.Empty; 
			_remark = string.Empty; 
			_filltype = 0; 
			_sourceid = new Guid(); 
			_source = 0; 
			_isdistinct = 0; 
			_isquery = 0; 
			_saveoper = 0; 
			_autocreate = 0; 
			_autoreplace = 0; 
			_topnum = 0;
            _queryexpress = string.Empty; 
        }

        /// <summary>
        /// UserFunctionsInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public UserFunctionsInfo(Guid id,Guid formid,string name,string remark,short filltype,Guid sourceid,short source,short isdistinct,short isquery,short saveoper,short autocreate,short autoreplace,short topnum)
        {
            // Stores every argument as passed, null included, without the 50- and 500-character
            // limits the Name and Remark setters apply.
            _id = id; 
			_formid = formid; 
			_name = name; 
			_remark = remark; 
			_filltype = filltype; 
			_sourceid = sourceid; 
			_source = source; 
			_isdistinct = isdistinct; 
			_isquery = isquery; 
			_saveoper = saveoper; 
			_autocreate = autocreate; 
			_autoreplace = autoreplace; 
			_topnum = topnum;
            _queryexpress = string.Empty; 
        }

        /// <summary>
        /// UserFunctionsInfo 类的构造函数，用于通过参数创建类的实例，该构造函数可以由代码生成器生成，以支持同步数据和仅插入数据
        /// </summary>
        public UserFunctionsInfo(Guid id){	 
			// Identical to the parameterless constructor except that the key comes from the
			// caller.
			_id = id; 	
			_formid = new Guid(); 
			_name = string.Empty; 
			_remark = string.Empty; 
			_filltype = 0; 
			_sourceid = new Guid(); 
			_source = 0; 
			_isdistinct = 0; 
			_isquery = 0; 
			_saveoper = 0; 
			_autocreate = 0; 
			_autoreplace = 0; 
			_topnum = 0; 
			_queryexpress = string.Empty; 
        }

        #endregion

        #region 公共属性

        /// <summary>
	    /// Id 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'id'
	    /// </summary>
        [DataMember]
        public virtual Guid Id
        {
            get { return _id; }
            set
            {
                // Guid comparison is by value, so assigning the current Id again does not mark a
                // change.
                _isChanged |= (_id != value);
                _id = value; 
            }
        }

        /// <summary>
	    /// FormId 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'formid'
	    /// </summary>
        [DataMember]
        public virtual Guid FormId
        {
            get { return _formid; }
            set
            {
                _isChanged |= (_formid != value);
                _formid = value; 
            }
        }

        /// <summary>
	    /// Name 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'name'
	    /// </summary>
        [DataMember]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // A 51-character name throws ArgumentOutOfRangeException before the field or flag
                // is written; null is stored without a check.
                if(value != null &&  value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Name",value, value.ToString());
                _isChanged |= (_name != value);
                _name = value; 
            }
        }

        /// <summary>
	    /// Remark 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'remark'
	    /// </summary>
        [DataMember]
        public virtual string Remark
        {
            get { return _remark; }
            set
            {
                // Remark allows up to 500 characters: exactly 500 is accepted, 501 throws.
                if(value != null &&  value.Length > 500)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Remark",value, value.ToString());
                _isChanged |= (_remark != value);
                _remark = value; 
            }
        }

        /// <summary>
	    /// FillType 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'filltype'
	    /// </summary>
        [DataMember]
        public virtual short FillType
        {
            get { return _filltype; }
            set
            {
                // No range check applies to FillType or the other short options; any short is
                // stored.
                _isChanged |= (_filltype != value);
                _filltype = value; 
            }
        }

        /// <summary>
	    /// SourceId 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'sourceid'
	    /// </summary>
        [DataMember]
        public virtual Guid SourceId
        {
            get { return _sourceid; }
            set
            {
                // Like Id and FormId, SourceId compares by value, so only a different Guid sets
                // the flag.
                _isChanged |= (_sourceid != value);
                _sourceid = value; 
            }
        }

        /// <summary>
	    /// Source 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'source'
	    /// </summary>
        [DataMember]
        public virtual short Source
        {
            get { return _source; }
            set
            {
                _isChanged |= (_source != value);
                _source = value; 
            }
        }

        /// <summary>
	    /// IsDistinct 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'isdistinct'
	    /// </summary>
        [DataMember]
        public virtual short IsDistinct
        {
            get { return _isdistinct; }
            set
            {
                _isChanged |= (_isdistinct != value);
                _isdistinct = value; 
            }
        }

        /// <summary>
	    /// IsQuery 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'isquery'
	    /// </summary>
        [DataMember]
        public virtual short IsQuery
        {
            get { return _isquery; }
            set
            {
                _isChanged |= (_isquery != value);
                _isquery = value; 
            }
        }

        /// <summary>
	    /// SaveOper 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'saveoper'
	    /// </summary>
        [DataMember]
        public virtual short SaveOper
        {
            get { return _saveoper; }
            set
            {
                _isChanged |= (_saveoper != value);
                _saveoper = value; 
            }
        }

        /// <summary>
	    /// AutoCreate 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'autocreate'
	    /// </summary>
        [DataMember]
        public virtual short AutoCreate
        {
            get { return _autocreate; }
            set
            {
                _isChanged |= (_autocreate != value);
                _autocreate = value; 
            }
        }

        /// <summary>
	    /// AutoReplace 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'autoreplace'
	    /// </summary>
        [DataMember]
        public virtual short AutoReplace
        {
            get { return _autoreplace; }
            set
            {
                _isChanged |= (_autoreplace != value);
                _autoreplace = value; 
            }
        }

        /// <summary>
	    /// TopNum 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'topnum'
	    /// </summary>
        [DataMember]
        public virtual short TopNum
        {
            get { return _topnum; }
            set
            {
                // TopNum is a short like the other options, so a value above 32767 cannot be
                // assigned without an explicit cast.
                _isChanged |= (_topnum != value);
                _topnum = value; 
            }
        }

        /// <summary>
	    /// QueryExpress 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'userfunctions', '字段 'queryexpress'
	    /// </summary>
        [DataMember]
        public virtual string QueryExpress
        {
            get { return _queryexpress; }
            set
            {
                // Same length check as the other large text columns; null is accepted.
                if (value != null && value.Length > 1073741823)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： QueryExpress", value, value.ToString());
                _isChanged |= (_queryexpress != value);
                _queryexpress = value; 
            }
        }

        /// <summary>
        /// 指示对象是否被修改
        /// </summary>
        public virtual bool IsChanged
        {
            get { return _isChanged; }
        }

        /// <summary>
        /// 指示对象是否被标识为删除
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return _isDeleted; }
        }

        #endregion

        #region  方法

        /// <summary>
        /// 标识对象将被删除
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            // A deleted object always reports IsChanged as true, whatever its columns hold.
            _isChanged = true;
        }
        #endregion

        #region 比较大小和HashCode方法
        /// <summary>
        /// 比较对象是否相同
        /// </summary>
        /// <param name="obj">另一个对象</param>
        /// <returns>相同时返回 true</returns>
        public override bool Equals(object obj)
        {
            if (this == obj) return true;
            // The exact runtime type must match, so a derived instance is never equal to a base
            // one.
            if (obj == null || obj.GetType() != this.GetType()) return false;

            UserFunctionsInfo userfunctions = (UserFunctionsInfo)obj;
            // Only Id is compared; the options and QueryExpress do not affect equality.
            return userfunctions != null
                    && _id == userfunctions.Id;

        }

        /// <summary>
        /// 计算对象的 HashCode 值
        /// </summary>
        /// <returns>对象的 HashCode 值</returns>
        public override int GetHashCode()
        {

            // Returns 1539 times the Guid's hash, computed unchecked so overflow wraps. It reads
            // only _id, matching Equals.
            return 27 * 57 * _id.GetHashCode();
        }
        #endregion
    }
    #endregion
}

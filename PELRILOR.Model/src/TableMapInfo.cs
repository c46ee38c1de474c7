/*
 * Holds one row of the 'tablemap' table as a serializable data-contract entity keyed by a Guid.
 * Besides the key it has a form reference, two names, several short-coded type columns, two more
 * Guid references, State and two large text columns. Five constructors fill progressively fewer
 * columns and default the rest. None of them accepts QueryExpress, which always starts empty.
 * Setters validate text lengths, then OR a value comparison into a sticky _isChanged flag, and
 * MarkAsDeleted raises both flags. Equality and hashing use the Id alone.
 */
using System;
using System.Runtime.Serialization;
using PELRILOR.Configuration;

namespace PELRILOR.Model
{
    #region TableMapInfo 类
    /// <summary>
    /// 类 TableMapInfo 对应的实体基类，对应表 'tablemap'
    /// </summary>
    [Serializable]
    [DataContract]
    public class TableMapInfo
    {
        #region 私有变量
        /// <summary>
        /// Becomes true on the first setter call that actually changes a value, or on
        /// MarkAsDeleted; constructors never set it.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _formid;
        private string _name;
        private string _truename;
        private short _tabletype;
        private short _definetype;
        private short _allowextend;
        private short _othertype;
        private string _billonedata;
        private short _idtype;
        private Guid _oid;
        private Guid _parentid;
        private short _state;
        /// <summary>
        /// Reachable only through the QueryExpress setter, since every constructor sets it to an
        /// empty string.
        /// </summary>
        private string _queryexpress;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// TableMapInfo 类的构造函数
        /// </summary>
        public TableMapInfo()
        {	
            // In the parameterless form, Guids are Guid.Empty, shorts are 0 and strings are empty,
            // so no getter returns null on a fresh object.
            _id = new Guid();	
			_formid = new Guid(); 
			_name = string.Empty; 
			_truename = string.Empty; 
			_tabletype = 0; 
			_definetype = 0; 
			_allowextend = 0; 
			_othertype = 0; 
			_billonedata = string.Empty; 
			_idtype = 0; 
			_oid = new Guid(); 
			_parentid = new Guid(); 
			_state = 0;
            _queryexpress = string.Empty; 
        }

        /// <summary>
        /// TableMapInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public TableMapInfo(Guid id,Guid formid,string name,string truename,short tabletype,short definetype,short allowextend,short othertype,string billonedata,short idtype,Guid oid,Guid parentid,short state)
        {
            // Takes every column except QueryExpress and stores the arguments unchecked, bypassing
            // the setters' length limits.
            _id = id; 
			_formid = formid; 
			_name = name; 
			_truename = truename; 
			_tabletype = tabletype; 
			_definetype = definetype; 
			_allowextend = allowextend; 
			_othertype = othertype; 
			_billonedata = billonedata; 
			_idtype = idtype; 
			_oid = oid; 
			_parentid = parentid; 
			_state = state;
            _queryexpress = string.Empty; 
        }

        /// <summary>
        /// TableMapInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public TableMapInfo(Guid id,Guid formid,string name,string truename,short tabletype,short definetype,short othertype,string billonedata,short idtype,Guid oid,Guid parentid,short state)
        {
            // Same as the 13-argument form without allowextend, which is set to 0. The remaining
            // arguments keep their order, so othertype directly follows definetype.
            _id = id; 
			_formid = formid; 
			_name = name; 
			_truename = truename; 
			_tabletype = tabletype; 
			_definetype = definetype; 
			_allowextend=0; 
			_othertype = othertype; 
			_billonedata = billonedata; 
			_idtype = idtype; 
			_oid = oid; 
			_parentid = parentid; 
			_state = state;
            _queryexpress = string.Empty; 
        }

        /// <summary>
        /// TableMapInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public TableMapInfo(Guid id,Guid formid,string name,string truename,short tabletype,short definetype,short othertype,string billonedata,short idtype,Guid oid,short state)
        {
            // Also drops parentid, so ParentId starts as Guid.Empty and AllowExtend as 0.
            _id = id; 
			_formid = formid; 
			_name = name; 
			_truename = truename; 
			_tabletype = tabletype; 
			_definetype = definetype; 
			_allowextend=0; 
			_othertype = othertype; 
			_billonedata = billonedata; 
			_idtype = idtype; 
			_oid = oid; 
			_parentid = new Guid(); 
			_state = state;
            _queryexpress = string.Empty; 
        }

        /// <summary>
        /// TableMapInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public TableMapInfo(Guid id,Guid formid,string name,string truename,short tabletype,short othertype,short state)
        {
            // Shortest form: only id, formid, the two names, tabletype, othertype and state come
            // from the caller. DefineType, AllowExtend and IdType become 0, BillOneData is empty,
            // and Oid and ParentId are Guid.Empty.
            _id = id; 
			_formid = formid; 
			_name = name; 
			_truename = truename; 
			_tabletype = tabletype; 
			_definetype=0; 
			_allowextend=0; 
			_othertype = othertype; 
			_billonedata = string.Empty; 
			_idtype=0; 
			_oid = new Guid(); 
			_parentid = new Guid(); 
			_state = state;
            _queryexpress = string.Empty; 
        }

        #endregion

        #region 公共属性

        /// <summary>
	    /// Id 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'id'
	    /// </summary>
        [DataMember]
        public virtual Guid Id
        {
            get { return _id; }
            set
            {
                // Guids compare by value, so assigning an identical Guid leaves the flag
                // unchanged.
                _isChanged |= (_id != value);
                _id = value; 
            }
        }

        /// <summary>
	    /// Formid 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'formid'
	    /// </summary>
        [DataMember]
        public virtual Guid Formid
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
	    /// 对应数据库中表 'tablemap', '字段 'name'
	    /// </summary>
        [DataMember]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Name allows up to 200 characters and TrueName up to 128. Null skips the check,
                // and an over-long value throws before the field or flag is touched.
                if(value != null &&  value.Length > 200)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Name",value, value.ToString());
                _isChanged |= (_name != value);
                _name = value; 
            }
        }

        /// <summary>
	    /// TrueName 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'truename'
	    /// </summary>
        [DataMember]
        public virtual string TrueName
        {
            get { return _truename; }
            set
            {
                if(value != null &&  value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： TrueName",value, value.ToString());
                _isChanged |= (_truename != value);
                _truename = value; 
            }
        }

        /// <summary>
	    /// TableType 所有字段的属性信息
        /// 1主表，2子表，3列表
	    /// 对应数据库中表 'tablemap', '字段 'tabletype'
	    /// </summary>
        [DataMember]
        public virtual short TableType
        {
            get { return _tabletype; }
            set
            {
                // The codes listed above are not enforced: any short, for example 7, is stored and
                // sets the change flag if it differs.
                _isChanged |= (_tabletype != value);
                _tabletype = value; 
            }
        }

        /// <summary>
	    /// DefineType 所有字段的属性信息
        /// 0扩展字段，1数据单元
	    /// 对应数据库中表 'tablemap', '字段 'definetype'
	    /// </summary>
        [DataMember]
        public virtual short DefineType
        {
            get { return _definetype; }
            set
            {
                // Likewise any short is accepted for DefineType, AllowExtend, OtherType and
                // IdType.
                _isChanged |= (_definetype != value);
                _definetype = value; 
            }
        }

        /// <summary>
	    /// AllowExtend 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'allowextend'
	    /// </summary>
        [DataMember]
        public virtual short AllowExtend
        {
            get { return _allowextend; }
            set
            {
                _isChanged |= (_allowextend != value);
                _allowextend = value; 
            }
        }

        /// <summary>
	    /// OtherType 所有字段的属性信息
        /// 0非业务表，1业务表
	    /// 对应数据库中表 'tablemap', '字段 'othertype'
	    /// </summary>
        [DataMember]
        public virtual short OtherType
        {
            get { return _othertype; }
            set
            {
                _isChanged |= (_othertype != value);
                _othertype = value; 
            }
        }

        /// <summary>
	    /// BillOneData 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'billonedata'
	    /// </summary>
        [DataMember]
        public virtual string BillOneData
        {
            get { return _billonedata; }
            set
            {
                if (value != null && value.Length > 1073741823)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： BillOneData", value, value.ToString());
                // Text comparison is by content, so setting identical text again does not mark a
                // change.
                _isChanged |= (_billonedata != value);
                _billonedata = value; 
            }
        }

        /// <summary>
	    /// IdType 所有字段的属性信息
        /// 1guid，2自动编号
	    /// 对应数据库中表 'tablemap', '字段 'idtype'
	    /// </summary>
        [DataMember]
        public virtual short IdType
        {
            get { return _idtype; }
            set
            {
                _isChanged |= (_idtype != value);
                _idtype = value; 
            }
        }

        /// <summary>
	    /// Oid 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'oid'
	    /// </summary>
        [DataMember]
        public virtual Guid Oid
        {
            get { return _oid; }
            set
            {
                _isChanged |= (_oid != value);
                _oid = value; 
            }
        }

        /// <summary>
	    /// ParentId 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'parentid'
	    /// </summary>
        [DataMember]
        public virtual Guid ParentId
        {
            get { return _parentid; }
            set
            {
                // The shorter constructors leave this at Guid.Empty; only this setter or the two
                // longest constructors give it another value.
                _isChanged |= (_parentid != value);
                _parentid = value; 
            }
        }

        /// <summary>
	    /// State 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'state'
	    /// </summary>
        [DataMember]
        public virtual short State
        {
            get { return _state; }
            set
            {
                _isChanged |= (_state != value);
                _state = value; 
            }
        }

        /// <summary>
	    /// QueryExpress 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'tablemap', '字段 'queryexpress'
	    /// </summary>
        [DataMember]
        public virtual string QueryExpress
        {
            get { return _queryexpress; }
            set
            {
                // Only the text passed as the exception's first argument differs from the other
                // text setters.
                if (value != null && value.Length > 1073741823)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确：表达式", value, value.ToString());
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
            // Deletion counts as a change, so IsChanged is true after this call even when no
            // column was edited.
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
            // Requires the exact runtime type, so a subclass never equals a plain TableMapInfo.
            if (obj == null || obj.GetType() != this.GetType()) return false;

            TableMapInfo tablemap = (TableMapInfo)obj;
            // Only the Id Guid decides equality; two rows with the same Id but different names are
            // equal.
            return tablemap != null
                    && _id == tablemap.Id;

        }

        /// <summary>
        /// 计算对象的 HashCode 值
        /// </summary>
        /// <returns>对象的 HashCode 值</returns>
        public override int GetHashCode()
        {

            // 1539 times the Guid hash, unchecked so overflow wraps. It matches Equals because it
            // reads only _id.
            return 27 * 57 * _id.GetHashCode();
        }
        #endregion
    }
    #endregion
}

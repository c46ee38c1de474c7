/*
 * Holds one row of the 'cellfunction' table as a serializable data-contract entity whose key is an
 * IdCellFunction object. Every public setter compares the incoming value with the stored one and
 * ORs the result into _isChanged. The flag turns true on the first real change, and no member here
 * turns it back off. String setters reject values longer than a fixed column length before
 * anything is stored. MarkAsDeleted raises both the delete and change flags. Equality and hashing
 * look only at the key object's Name and ParamOrder, not at any other column.
 */
using System;
using System.Runtime.Serialization;
using PELRILOR.Configuration;

namespace PELRILOR.Model
{
    #region CellFunctionInfo 类
    /// <summary>
    /// 类 CellFunctionInfo 对应的实体基类，对应表 'cellfunction'
    /// </summary>
    [Serializable]
    [DataContract]
    public class CellFunctionInfo
    {
        #region 私有变量
        /// <summary>
        /// Sticky dirty flag, set by any setter that sees a different value and by MarkAsDeleted.
        /// Constructors leave it false, so an object built with arguments still reports IsChanged
        /// as false.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        /// <summary>
        /// Key object read by Equals and GetHashCode; the IdComposite_* fields below are kept
        /// separately and are not consulted there.
        /// </summary>
        private IdCellFunction _id;
        /// <summary>
        /// No constructor assigns this field or _idComposite_paramorder, so they start as null and
        /// 0 until their setters run.
        /// </summary>
        private string _idComposite_name;
        private short _idComposite_paramorder;
        private string _remark;
        private string _funclass;
        private short _paramcount;
        private short _returntype;
        private string _paramname;
        private short _paramtype;
        private string _paramremark;
        private short _ismust;
        private string _helplink;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// CellFunctionInfo 类的构造函数
        /// </summary>
        public CellFunctionInfo()
        {	
            // Every column field except the two IdComposite_* fields gets a starting value, so the
            // string getters return empty strings rather than null on a fresh object.
            _id = new IdCellFunction();	
			_remark = string.Empty; 
			_funclass = string.Empty; 
			_paramcount = 0; 
			_returntype = 0; 
			_paramname = string.Empty; 
			_paramtype = 0; 
			_paramremark = string.Empty; 
			_ismust = 0; 
			_helplink = string.Empty; 
        }

        /// <summary>
        /// CellFunctionInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public CellFunctionInfo(IdCellFunction id,string remark,string funclass,short paramcount,short returntype,string paramname,short paramtype,string paramremark,short ismust,string helplink)
        {
            // Arguments are stored as given, null included, without the length checks the setters
            // apply; _isChanged stays false.
            _id = id; 
			_remark = remark; 
			_funclass = funclass; 
			_paramcount = paramcount; 
			_returntype = returntype; 
			_paramname = paramname; 
			_paramtype = paramtype; 
			_paramremark = paramremark; 
			_ismust = ismust; 
			_helplink = helplink; 
        }

        /// <summary>
        /// CellFunctionInfo 类的构造函数，用于通过参数创建类的实例，该构造函数可以由代码生成器生成，以支持同步数据和仅插入数据
        /// </summary>
        public CellFunctionInfo(IdCellFunction id){	 
			// Same defaults as the parameterless constructor, except that the key object comes
			// from the caller.
			_id = id; 	
			_remark = string.Empty; 
			_funclass = string.Empty; 
			_paramcount = 0; 
			_returntype = 0; 
			_paramname = string.Empty; 
			_paramtype = 0; 
			_paramremark = string.Empty; 
			_ismust = 0; 
			_helplink = string.Empty; 
        }

        #endregion

        #region 公共属性

        /// <summary>
	    /// Id 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'id'
	    /// </summary>
        [DataMember]
        public virtual IdCellFunction Id
        {
            get { return _id; }
            set
            {
                // Compares references, not contents. Assigning a different IdCellFunction instance
                // that holds the same Name and ParamOrder still marks the object changed, while
                // reassigning the same instance does not.
                _isChanged |= ((object)_id != (object)value);
                _id = value; 
            }
        }

        /// <summary>
	    /// IdComposite_Name 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'name'
	    /// </summary>
        [DataMember]
        public virtual string IdComposite_Name
        {
            get { return _idComposite_name; }
            set
            {
                // Null passes the check. A 21-character name throws and leaves both the field and
                // _isChanged untouched, because the throw comes before either is written.
                if(value != null &&  value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： IdComposite_Name",value, value.ToString());
                // String != compares contents, so setting "SUM" over an existing "SUM" leaves the
                // flag as it was.
                _isChanged |= (_idComposite_name != value);
                _idComposite_name = value; 
            }
        }

        /// <summary>
	    /// IdComposite_ParamOrder 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'paramorder'
	    /// </summary>
        [DataMember]
        public virtual short IdComposite_ParamOrder
        {
            get { return _idComposite_paramorder; }
            set
            {
                _isChanged |= (_idComposite_paramorder != value);
                _idComposite_paramorder = value; 
            }
        }

        /// <summary>
	    /// Remark 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'remark'
	    /// </summary>
        [DataMember]
        public virtual string Remark
        {
            get { return _remark; }
            set
            {
                // Same rule as the name setter with a 500-character limit: a 500-character remark
                // is accepted, 501 characters throw.
                if(value != null &&  value.Length > 500)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Remark",value, value.ToString());
                _isChanged |= (_remark != value);
                _remark = value; 
            }
        }

        /// <summary>
	    /// FunClass 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'funclass'
	    /// </summary>
        [DataMember]
        public virtual string FunClass
        {
            get { return _funclass; }
            set
            {
                if(value != null &&  value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： FunClass",value, value.ToString());
                _isChanged |= (_funclass != value);
                _funclass = value; 
            }
        }

        /// <summary>
	    /// ParamCount 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'paramcount'
	    /// </summary>
        [DataMember]
        public virtual short ParamCount
        {
            get { return _paramcount; }
            set
            {
                // Numeric properties have no range check; any short is stored, and only a
                // differing value sets the flag.
                _isChanged |= (_paramcount != value);
                _paramcount = value; 
            }
        }

        /// <summary>
	    /// ReturnType 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'returntype'
	    /// </summary>
        [DataMember]
        public virtual short ReturnType
        {
            get { return _returntype; }
            set
            {
                _isChanged |= (_returntype != value);
                _returntype = value; 
            }
        }

        /// <summary>
	    /// ParamName 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'paramname'
	    /// </summary>
        [DataMember]
        public virtual string ParamName
        {
            get { return _paramname; }
            set
            {
                if(value != null &&  value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： ParamName",value, value.ToString());
                _isChanged |= (_paramname != value);
                _paramname = value; 
            }
        }

        /// <summary>
	    /// ParamType 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'paramtype'
	    /// </summary>
        [DataMember]
        public virtual short ParamType
        {
            get { return _paramtype; }
            set
            {
                _isChanged |= (_paramtype != value);
                _paramtype = value; 
            }
        }

        /// <summary>
	    /// ParamRemark 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'paramremark'
	    /// </summary>
        [DataMember]
        public virtual string ParamRemark
        {
            get { return _paramremark; }
            set
            {
                if(value != null &&  value.Length > 500)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： ParamRemark",value, value.ToString());
                _isChanged |= (_paramremark != value);
                _paramremark = value; 
            }
        }

        /// <summary>
	    /// IsMust 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'ismust'
	    /// </summary>
        [DataMember]
        public virtual short IsMust
        {
            get { return _ismust; }
            set
            {
                _isChanged |= (_ismust != value);
                _ismust = value; 
            }
        }

        /// <summary>
	    /// HelpLink 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'cellfunction', '字段 'helplink'
	    /// </summary>
        [DataMember]
        public virtual string HelpLink
        {
            get { return _helplink; }
            set
            {
                // HelpLink allows up to 255 characters, with the same null and throw behaviour as
                // the other text setters.
                if(value != null &&  value.Length > 255)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： HelpLink",value, value.ToString());
                _isChanged |= (_helplink != value);
                _helplink = value; 
            }
        }

        
        /// <summary>
        /// 指示对象是否被修改
        /// </summary>
        public virtual bool IsChanged
        {
            // IsChanged and IsDeleted carry no DataMember attribute, so a data-contract round trip
            // carries the column values but not these two flags.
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
            // Deleting also counts as a change, so IsChanged is true for any object marked for
            // deletion even if no column was edited.
            _isDeleted = true;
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
            // Because obj is typed as object, == here is a reference comparison.
            if (this == obj) return true;
            // Requires an exact runtime type match, so a subclass instance never equals a
            // CellFunctionInfo even when the keys agree.
            if (obj == null || obj.GetType() != this.GetType()) return false;

            CellFunctionInfo cellfunction = (CellFunctionInfo)obj;
            // Both keys must be non-null, so two objects whose Id is null are unequal unless they
            // are the same reference. Beyond that, only the keys' Name and ParamOrder decide the
            // result.
            return (cellfunction != null && this.Id != null && cellfunction.Id != null)
                    && this.Id.Name == cellfunction.Id.Name && this.Id.ParamOrder == cellfunction.Id.ParamOrder;
            

        }

        /// <summary>
        /// 计算对象的 HashCode 值
        /// </summary>
        /// <returns>对象的 HashCode 值</returns>
        public override int GetHashCode()
        {
            // A null key falls back to the hash of the type's full name, so all such objects share
            // one hash code.
            if (this.Id == null)
                return GetType().FullName.GetHashCode();

            // Combines by multiplication. With a name hash n and an order hash p, the result is 27
            // * (27 * 57 * n) * p, which wraps on overflow in the default unchecked context.
            int hash = 57;
            hash = 27 * hash * Id.Name.GetHashCode();
            hash = 27 * hash * Id.ParamOrder.GetHashCode();
            return hash;
        }
        #endregion
    }
    #endregion
}

/*
 * Extends CellTypeInfo with three reference columns of the 'formradio' table. Id, formid and the x
 * and y values are passed to the base constructor, and the rest is kept here. The setters write
 * the _isChanged field declared by CellTypeInfo.
 */
using System;
using System.Runtime.Serialization;
using PELRILOR.Configuration;

namespace PELRILOR.Model
{
    #region FormRadioInfo 类
    /// <summary>
    /// 类 FormRadioInfo 对应的实体类，对应表 'formradio'
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormRadioInfo : CellTypeInfo
    {
        #region 私有变量
        private Guid _refercolumn;
        private short _refersource ;
        private Guid _refersourceid ;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// FormRadioInfo 类的构造函数
        /// </summary>
        public FormRadioInfo()
            : base()
        {	
            // Runs after base(). The two Guids start as Guid.Empty and ReferSource as 0.
            _refercolumn = new Guid();
			_refersource =  0; 
			_refersourceid = new Guid(); 
        }

        /// <summary>
        /// FormRadioInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public FormRadioInfo(Guid id,Guid formid,int x,int y,Guid refercolumn,short refersource,Guid refersourceid)
            : base(id,formid,x,y)
        {
            // The base part is filled by the base constructor before these three assignments run.
            _refercolumn = refercolumn; 
			_refersource = refersource; 
			_refersourceid = refersourceid; 
        }

        /// <summary>
        /// FormRadioInfo 类的构造函数，用于通过参数创建类的实例，该构造函数可以由代码生成器生成，以支持同步数据和仅插入数据
        /// </summary>
        public FormRadioInfo(Guid id, Guid formid, int x, int y, Guid refercolumn)
            : base(id, formid, x, y)
        {	 
			// Only ReferColumn comes from the caller; the two source fields default as in the
			// parameterless constructor.
			_refercolumn = refercolumn; 	
			_refersource =  0; 
			_refersourceid = new Guid(); 
        }

        #endregion

        #region 公共属性

        /// <summary>
	    /// ReferColumn 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formradio', '字段 'refercolumn'
	    /// </summary>
        [DataMember]
        public virtual Guid ReferColumn
        {
            get { return _refercolumn; }
            set
            {
                // ORs into the inherited _isChanged field. Reassigning an equal Guid leaves it as
                // it was, and once true it stays true.
                _isChanged |= (_refercolumn != value);
                _refercolumn = value; 
            }
        }

        /// <summary>
	    /// ReferSource 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formradio', '字段 'refersource'
	    /// </summary>
        [DataMember]
        public virtual short ReferSource
        {
            get { return _refersource; }
            set
            {
                // Any short is stored; no range check is applied.
                _isChanged |= (_refersource != value);
                _refersource = value; 
            }
        }

        /// <summary>
	    /// ReferSourceid 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formradio', '字段 'refersourceid'
	    /// </summary>
        [DataMember]
        public virtual Guid ReferSourceid
        {
            get { return _refersourceid; }
            set
            {
                // Same by-value Guid comparison as ReferColumn.
                _isChanged |= (_refersourceid != value);
                _refersourceid = value; 
            }
        }

        #endregion
    }
    #endregion
}

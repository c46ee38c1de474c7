/*
 * Holds one row of the 'formcell' table as a serializable data-contract entity keyed by a Guid,
 * with two further Guid references, two byte arrays, two large text columns and a short State.
 * Every setter ORs a comparison of old and new value into _isChanged, which stays true once set.
 * The byte-array and text setters run a length check before storing. Equality and hashing use the
 * Id Guid alone.
 */
using System;
using System.Runtime.Serialization;
using PELRILOR.Configuration;

namespace PELRILOR.Model
{
    #region FormCellInfo 类
    /// <summary>
    /// 类 FormCellInfo 对应的实体基类，对应表 'formcell'
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormCellInfo
    {
        #region 私有变量
        /// <summary>
        /// Set only by a setter that sees a different value or by MarkAsDeleted; the constructors
        /// leave it false.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        /// <summary>
        /// Guid key used by Equals and GetHashCode. Guids compare by value, so copies of the same
        /// Guid count as equal.
        /// </summary>
        private Guid _id;
        private Guid _formid;
        private byte[] _tempfile;
        private string _workflow;
        private string _billone;
        private byte[] _inittemp;
        private Guid _bpid;
        private short _state;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// FormCellInfo 类的构造函数
        /// </summary>
        public FormCellInfo()
        {	
            // new Guid() gives Guid.Empty for all three Guid fields. The byte arrays start as
            // empty arrays, not null, so TempFile.Length reads 0 on a fresh object.
            _id = new Guid();	
			_formid = new Guid(); 
			_tempfile = new byte[]{}; 
			_workflow = string.Empty; 
			_billone = string.Empty; 
			_inittemp = new byte[]{}; 
			_bpid = new Guid(); 
			_state = 0; 
        }

        /// <summary>
        /// FormCellInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public FormCellInfo(Guid id,Guid formid,byte[] tempfile,string workflow,string billone,byte[] inittemp,Guid bpid,short state)
        {
            // The arrays are stored as the same references the caller passed. Later edits to those
            // arrays show through TempFile and InitTemp without setting _isChanged.
            _id = id; 
			_formid = formid; 
			_tempfile = tempfile; 
			_workflow = workflow; 
			_billone = billone; 
			_inittemp = inittemp; 
			_bpid = bpid; 
			_state = state; 
        }

        /// <summary>
        /// FormCellInfo 类的构造函数，用于通过参数创建类的实例，该构造函数可以由代码生成器生成，以支持同步数据和仅插入数据
        /// </summary>
        public FormCellInfo(Guid id, Guid formid, Guid bpid, short state)
        {	 
			// Leaves both arrays empty and both text columns blank; only the Guids and State come
			// from the caller.
			_id = id; 	
			_formid = formid; 
			_tempfile = new byte[]{}; 
			_workflow = string.Empty; 
			_billone = string.Empty; 
			_inittemp = new byte[]{}; 
			_bpid = bpid; 
			_state = state; 
        }

        #endregion

        #region 公共属性

        /// <summary>
	    /// Id 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'id'
	    /// </summary>
        [DataMember]
        public virtual Guid Id
        {
            get { return _id; }
            set
            {
                // Assigning an equal Guid leaves the flag untouched; only a different value sets
                // it.
                _isChanged |= (_id != value);
                _id = value; 
            }
        }

        /// <summary>
	    /// Formid 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'formid'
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
	    /// TempFile 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'tempfile'
	    /// </summary>
        [DataMember]
        public virtual byte[] TempFile
        {
            get { return _tempfile; }
            set
            {
                if (value != null && value.Length > 2147483647)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： TempFile", value, value.ToString());
                // Array != compares references. Replacing the array with a new one holding
                // identical bytes marks a change, while editing bytes inside the stored array does
                // not.
                _isChanged |= (_tempfile != value);
                _tempfile = value; 
            }
        }

        /// <summary>
	    /// WorkFlow 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'workflow'
	    /// </summary>
        [DataMember]
        public virtual string WorkFlow
        {
            get { return _workflow; }
            set
            {
                if (value != null && value.Length > 1073741823)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： WorkFlow", value, value.ToString());
                // Text comparison is by content, so setting the same workflow text again leaves
                // the flag as it was; null is accepted and stored.
                _isChanged |= (_workflow != value);
                _workflow = value; 
            }
        }

        /// <summary>
	    /// BillOne 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'billone'
	    /// </summary>
        [DataMember]
        public virtual string BillOne
        {
            get { return _billone; }
            set
            {
                if (value != null && value.Length > 1073741823)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： BillOne", value, value.ToString());
                _isChanged |= (_billone != value);
                _billone = value; 
            }
        }

        /// <summary>
	    /// InitTemp 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'inittemp'
	    /// </summary>
        [DataMember]
        public virtual byte[] InitTemp
        {
            get { return _inittemp; }
            set
            {
                if (value != null && value.Length > 2147483647)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： InitTemp", value, value.ToString());
                _isChanged |= (_inittemp != value);
                _inittemp = value; 
            }
        }

        /// <summary>
	    /// Bpid 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'bpid'
	    /// </summary>
        [DataMember]
        public virtual Guid Bpid
        {
            get { return _bpid; }
            set
            {
                _isChanged |= (_bpid != value);
                _bpid = value; 
            }
        }

        /// <summary>
	    /// State 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'formcell', '字段 'state'
	    /// </summary>
        [DataMember]
        public virtual short State
        {
            get { return _state; }
            set
            {
                // Any short is accepted for State; no range is enforced here.
                _isChanged |= (_state != value);
                _state = value; 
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
            // A deleted object always reports IsChanged as true.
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
            // Only an object of exactly FormCellInfo's runtime type can be equal.
            if (obj == null || obj.GetType() != this.GetType()) return false;

            FormCellInfo formcell = (FormCellInfo)obj;
            // Guid == compares the 16 bytes by value. The byte arrays and the other columns take
            // no part.
            return formcell != null
                    && _id == formcell.Id;

        }

        /// <summary>
        /// 计算对象的 HashCode 值
        /// </summary>
        /// <returns>对象的 HashCode 值</returns>
        public override int GetHashCode()
        {

            // The hash is 1539 times the Guid's hash, wrapping on overflow, so equal Ids give
            // equal hashes as Equals requires.
            return 27 * 57 * _id.GetHashCode();
        }
        #endregion
    }
    #endregion
}

/*
 * Holds one row of the 'currentactive' table as a serializable data-contract entity keyed by a
 * string Id, with four further text columns and two timestamps. Setters validate string lengths,
 * then OR a comparison of old and new value into a sticky _isChanged flag. MarkAsDeleted raises
 * both flags. Equality and hashing use the Id alone.
 */
using System;
using System.Runtime.Serialization;
using PELRILOR.Configuration;

namespace PELRILOR.Model
{
    #region CurrentActiveInfo 类
    /// <summary>
    /// 类 CurrentActiveInfo 对应的实体基类，对应表 'currentactive'
    /// </summary>
    [Serializable]
    [DataContract]
    public class CurrentActiveInfo
    {
        #region 私有变量
        /// <summary>
        /// Turns true on the first setter call that changes a value, or on MarkAsDeleted; nothing
        /// here clears it again.
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private string _id;
        private string _userlogin;
        private string _activeip;
        private string _computer;
        private string _dbname;
        private DateTime _begintime;
        private DateTime _lastacttime;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// CurrentActiveInfo 类的构造函数
        /// </summary>
        public CurrentActiveInfo()
        {	
            // Both timestamps read the local clock at construction. A fresh object therefore
            // reports BeginTime and LastActTime at about the moment it was built, not
            // DateTime.MinValue.
            _id = string.Empty;	
			_userlogin = string.Empty; 
			_activeip = string.Empty; 
			_computer = string.Empty; 
			_dbname = string.Empty; 
			_begintime = System.DateTime.Now; 
			_lastacttime = System.DateTime.Now; 
        }

        /// <summary>
        /// CurrentActiveInfo 类的构造函数，用于通过参数创建类的实例
        /// </summary>
        public CurrentActiveInfo(string id,string userlogin,string activeip,string computer,string dbname,DateTime begintime,DateTime lastacttime)
        {
            // Values are stored without the setters' length checks and without touching
            // _isChanged.
            _id = id; 
			_userlogin = userlogin; 
			_activeip = activeip; 
			_computer = computer; 
			_dbname = dbname; 
			_begintime = begintime; 
			_lastacttime = lastacttime; 
        }

        /// <summary>
        /// CurrentActiveInfo 类的构造函数，用于通过参数创建类的实例，该构造函数可以由代码生成器生成，以支持同步数据和仅插入数据
        /// </summary>
        public CurrentActiveInfo(string id, string userlogin, string computer, string dbname, DateTime begintime, DateTime lastacttime)
        {	 
			// Same as the full constructor except that Activeip starts as an empty string.
			_id = id; 	
			_userlogin = userlogin; 
			_activeip = string.Empty; 
			_computer = computer; 
			_dbname = dbname; 
			_begintime = begintime; 
			_lastacttime = lastacttime; 
        }

        #endregion

        #region 公共属性

        /// <summary>
	    /// Id 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'id'
	    /// </summary>
        [DataMember]
        public virtual string Id
        {
            get { return _id; }
            set
            {
                // Null skips the 20-character check and is stored. A 21-character Id throws before
                // the field or the flag changes.
                if(value != null &&  value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Id",value, value.ToString());
                _isChanged |= (_id != value);
                _id = value; 
            }
        }

        /// <summary>
	    /// UserLogin 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'userlogin'
	    /// </summary>
        [DataMember]
        public virtual string UserLogin
        {
            get { return _userlogin; }
            set
            {
                // The other four text columns share a 50-character limit with the same null and
                // throw behaviour.
                if(value != null &&  value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： UserLogin",value, value.ToString());
                _isChanged |= (_userlogin != value);
                _userlogin = value; 
            }
        }

        /// <summary>
	    /// Activeip 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'activeip'
	    /// </summary>
        [DataMember]
        public virtual string Activeip
        {
            get { return _activeip; }
            set
            {
                if(value != null &&  value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Activeip",value, value.ToString());
                _isChanged |= (_activeip != value);
                _activeip = value; 
            }
        }

        /// <summary>
	    /// Computer 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'computer'
	    /// </summary>
        [DataMember]
        public virtual string Computer
        {
            get { return _computer; }
            set
            {
                if(value != null &&  value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： Computer",value, value.ToString());
                _isChanged |= (_computer != value);
                _computer = value; 
            }
        }

        /// <summary>
	    /// DbName 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'dbname'
	    /// </summary>
        [DataMember]
        public virtual string DbName
        {
            get { return _dbname; }
            set
            {
                if(value != null &&  value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("无效的值或不正确： DbName",value, value.ToString());
                _isChanged |= (_dbname != value);
                _dbname = value; 
            }
        }

        /// <summary>
	    /// BeginTime 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'begintime'
	    /// </summary>
        [DataMember]
        public virtual DateTime BeginTime
        {
            get { return _begintime; }
            set
            {
                // DateTime != compares ticks only, so assigning the same instant with a different
                // Kind does not mark the object changed.
                _isChanged |= (_begintime != value);
                _begintime = value; 
            }
        }

        /// <summary>
	    /// LastActTime 所有字段的属性信息
	    /// 
	    /// 对应数据库中表 'currentactive', '字段 'lastacttime'
	    /// </summary>
        [DataMember]
        public virtual DateTime LastActTime
        {
            get { return _lastacttime; }
            set
            {
                // Like BeginTime, any DateTime value is accepted; only a change in ticks sets the
                // flag.
                _isChanged |= (_lastacttime != value);
                _lastacttime = value; 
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
            // Marking for deletion also sets IsChanged, even when no column differs.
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
            if (this == obj) return true;
            // Requires an exact type match, so a derived instance never equals a base one.
            if (obj == null || obj.GetType() != this.GetType()) return false;

            CurrentActiveInfo currentactive = (CurrentActiveInfo)obj;
            // String == compares contents ordinally. Ids "a" and "a" are equal while "a" and "A"
            // are not, and two null Ids also compare equal.
            return currentactive != null
                    && _id == currentactive.Id;

        }

        /// <summary>
        /// 计算对象的 HashCode 值
        /// </summary>
        /// <returns>对象的 HashCode 值</returns>
        public override int GetHashCode()
        {

            // 27 * 57 is the constant 1539, so the result is 1539 times the Id's string hash,
            // wrapping on overflow. Equal Ids therefore give equal hashes, matching Equals. The Id
            // must be non-null, because its hash is read directly.
            return 27 * 57 * _id.GetHashCode();
        }
        #endregion
    }
    #endregion
}

/*
 * Holds the connection settings of one data source: name, server, database type, login, password,
 * port, database name, Windows-login choice and state. The text setters reject overlong input by
 * throwing before anything is stored. Every setter ORs its change test into _isChanged, which
 * otherwise only MarkAsDeleted sets. Two instances are equal when they share a runtime type and an
 * Id, and the hash is built from the Id alone to match.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:DataSourceInfo
	/// desc:数据源管理
	/// create date:2007-07-02 12:34:35
	/// </summary>
	[Serializable()]
	[DataContract]
	public class DataSourceInfo
	{
		#region Private Members
		/// <summary>
		/// No constructor assigns these flags, so a new object reports unchanged and not deleted,
		/// and no shown member clears them.
		/// </summary>
		private bool _isChanged, _isDeleted;
		private Guid _id;
		private string _dsname;
		private string _server;
		private short _dbtype;
		private string _loginid;
		private string _loginpwd;
		private int _port;
		private string _db;
		private short _iswin;
		private short _state;
		
		#endregion
		
		#region Constructors
		public DataSourceInfo()
		{
			_id = default(Guid);
			_dsname = string.Empty;
			_server = string.Empty;
			_dbtype = 0;
			_loginid = string.Empty;
			_loginpwd = string.Empty;
			_port = 0;
			_db = string.Empty;
			_iswin = 0;
			_state = 0;
		}
		
		/// <summary>
		/// Assigns the fields directly rather than through the setters, so the length limits are
		/// not applied here and IsChanged stays false.
		/// </summary>
		public DataSourceInfo(
			Guid id,
			string dsname,
			string server,
			short dbtype,
			string loginid,
			string loginpwd,
			int port,
			string db,
			short iswin,
			short state
		)
		{
			_id = id;
			_dsname = dsname;
			_server = server;
			_dbtype = dbtype;
			_loginid = loginid;
			_loginpwd = loginpwd;
			_port = port;
			_db = db;
			_iswin = iswin;
			_state = state;
		}
		
		/// <summary>
		/// Short form for key, name, server, type and port. The login, password and database name
		/// start empty, and both short flags start at 0.
		/// </summary>
		public DataSourceInfo(
			Guid id,
			string dsname,
			string server,
			short dbtype,
			int port
		)
		{
			_id = id;
			_dsname = dsname;
			_server = server;
			_dbtype = dbtype;
			_loginid = string.Empty;
			_loginpwd = string.Empty;
			_port = port;
			_db = string.Empty;
			_iswin = 0;
			_state = 0;
		}
		
		#endregion
		
		
		#region Public Properties
		/// <summary>
		/// 主键
		/// </summary>
		[DataMember]
		public virtual Guid Id
		{
			get { return _id; }
			set
			{
				_isChanged |= (_id != value); 
				_id = value;
			}
		}
		
		/// <summary>
		/// 数据库名称
		/// </summary>
		[DataMember]
		public virtual string DsName
		{
			get { return _dsname; }
			set
			{
				// A null value passes this check and is stored. Exactly 50 characters is accepted,
				// but 51 throws. Because the throw comes first, a rejected value leaves both the
				// field and the change flag as they were.
				if( value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： DsName", value, value.ToString());
				// Once true, the flag stays true: renaming 'A' to 'B' and back to 'A' still
				// reports a change.
				_isChanged |= (_dsname != value); _dsname = value;
			}
		}
		
		/// <summary>
		/// 数据库地址
		/// </summary>
		[DataMember]
		public virtual string Server
		{
			get { return _server; }
			set
			{
				if( value != null && value.Length > 256)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Server", value, value.ToString());
				_isChanged |= (_server != value); _server = value;
			}
		}
		
		/// <summary>
		/// 数据库管理平台类型
		/// </summary>
		[DataMember]
		public virtual short DbType
		{
			get { return _dbtype; }
			set
			{
				_isChanged |= (_dbtype != value); 
				_dbtype = value;
			}
		}
		
		/// <summary>
		/// 以windows方式登录
		/// </summary>
		[DataMember]
		public virtual string Loginid
		{
			get { return _loginid; }
			set
			{
				if( value != null && value.Length > 256)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Loginid", value, value.ToString());
				_isChanged |= (_loginid != value); _loginid = value;
			}
		}
		
		/// <summary>
		/// windows登录 密码
		/// </summary>
		[DataMember]
		public virtual string LoginPwd
		{
			get { return _loginpwd; }
			set
			{
				if( value != null && value.Length > 256)
					throw new ArgumentOutOfRangeException("无效的值或不正确： LoginPwd", value, value.ToString());
				_isChanged |= (_loginpwd != value); _loginpwd = value;
			}
		}
		
		/// <summary>
		/// 数据库访问端口
		/// </summary>
		[DataMember]
		public virtual int Port
		{
			get { return _port; }
			set
			{
				_isChanged |= (_port != value); 
				_port = value;
			}
		}
		
		/// <summary>
		/// 数据库名
		/// </summary>
		[DataMember]
		public virtual string Db
		{
			get { return _db; }
			set
			{
				// The database name allows at most 20 characters, fewer than the 256 allowed for
				// server, login and password.
				if( value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Db", value, value.ToString());
				_isChanged |= (_db != value); _db = value;
			}
		}
		
		/// <summary>
		/// 是否windows方式登录
		/// </summary>
		[DataMember]
		public virtual short IsWin
		{
			get { return _iswin; }
			set
			{
				_isChanged |= (_iswin != value); 
				_iswin = value;
			}
		}
		
		/// <summary>
		/// 状态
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
		
		#endregion
		
		#region Public Methods
		public virtual bool IsChanged
		{
			get { return _isChanged; }
		}
		
		public virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		
		/// <summary>
		/// Sets IsChanged as well, so checking IsChanged alone also picks up objects marked for
		/// deletion.
		/// </summary>
		public virtual void MarkAsDeleted()
		{  
			_isDeleted = true; 
			_isChanged = true;
		}
		
		public override bool Equals(object obj)
		{
			// With no == operator declared here, this compares references, so an object matches
			// itself without the Id test. The GetType test keeps a derived-class instance from
			// equalling this type even with the same Id.
			if (this == obj) return true;
			if (obj == null || obj.GetType() != GetType()) return false;
			
			DataSourceInfo castObj = (DataSourceInfo)obj;
			return (castObj != null) &&
				(this._id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// 27 * 57 is 1539, and multiplying keeps equal Ids on equal hashes. In the default
			// unchecked context, a product past the int range wraps instead of throwing.
			return 27 * 57 * _id.GetHashCode();
		}
		
		#endregion		
	}
}

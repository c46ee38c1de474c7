/*
 * Stores the settings of an SMS modem: port, settings string, handshaking, message centre number,
 * timing values and two on/off flags held as shorts. Edits are tracked in a sticky _isChanged
 * flag, string lengths are checked in the setters, and MarkAsDeleted flags the object for
 * deletion. Identity is the modem name rather than a Guid, so Equals and GetHashCode both rely on
 * ModemName.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:ModemSetInfo
	/// desc:短信modem设置
	/// create date:2007-07-02 12:33:29
	/// </summary>
	[Serializable()]
	[DataContract]
	public class ModemSetInfo
	{
		#region Private Members
		private bool _isChanged, _isDeleted;
		private string _modemname;
		private short _commport;
		private string _settings;
		private short _handshaking;
		private string _smsccode;
		private int _maxlen;
		private short _isapply;
		private short _isuse;
		private int _modeminterval;
		
		#endregion
		
		#region Constructors
		public ModemSetInfo()
		{
			_modemname = string.Empty;
			_commport = 0;
			_settings = string.Empty;
			_handshaking = 0;
			_smsccode = string.Empty;
			_maxlen = 0;
			_isapply = 0;
			_isuse = 0;
			_modeminterval = 0;
		}
		
		/// <summary>
		/// Stores every argument directly, so neither the 20- and 50-character limits nor the
		/// change flag are applied during construction.
		/// </summary>
		public ModemSetInfo(
			string modemname,
			short commport,
			string settings,
			short handshaking,
			string smsccode,
			int maxlen,
			short isapply,
			short isuse,
			int modeminterval
		)
		{
			_modemname = modemname;
			_commport = commport;
			_settings = settings;
			_handshaking = handshaking;
			_smsccode = smsccode;
			_maxlen = maxlen;
			_isapply = isapply;
			_isuse = isuse;
			_modeminterval = modeminterval;
		}
		
		/// <summary>
		/// Builds a modem known only by its name and its two flags. Every other numeric field is 0
		/// and every other string is empty.
		/// </summary>
		public ModemSetInfo(
			string modemname,
			short isapply,
			short isuse
		)
		{
			_modemname = modemname;
			_commport = 0;
			_settings = string.Empty;
			_handshaking = 0;
			_smsccode = string.Empty;
			_maxlen = 0;
			_isapply = isapply;
			_isuse = isuse;
			_modeminterval = 0;
		}
		
		#endregion
		
		
		#region Public Properties
		/// <summary>
		/// Modem名称
		/// </summary>
		[DataMember]
		public virtual string ModemName
		{
			get { return _modemname; }
			set
			{
				// Names up to 20 characters are kept, null included. Longer names throw
				// ArgumentOutOfRangeException, with the offending text passed both as the actual
				// value and as the message.
				if( value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： ModemName", value, value.ToString());
				_isChanged |= (_modemname != value); _modemname = value;
			}
		}
		
		/// <summary>
		/// 端口号
		/// </summary>
		[DataMember]
		public virtual short CommPort
		{
			get { return _commport; }
			set
			{
				_isChanged |= (_commport != value); 
				_commport = value;
			}
		}
		
		/// <summary>
		/// 波特率
		/// </summary>
		[DataMember]
		public virtual string Settings
		{
			get { return _settings; }
			set
			{
				// The settings string has the same 20-character limit, and a rejected value leaves
				// the stored one in place.
				if( value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Settings", value, value.ToString());
				_isChanged |= (_settings != value); _settings = value;
			}
		}
		
		/// <summary>
		/// 配置
		/// </summary>
		[DataMember]
		public virtual short HandShaking
		{
			get { return _handshaking; }
			set
			{
				_isChanged |= (_handshaking != value); 
				_handshaking = value;
			}
		}
		
		/// <summary>
		/// 短信息中心号码
		/// </summary>
		[DataMember]
		public virtual string SmscCode
		{
			get { return _smsccode; }
			set
			{
				// The message centre number allows up to 50 characters under the same rule.
				if( value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： SmscCode", value, value.ToString());
				_isChanged |= (_smsccode != value); _smsccode = value;
			}
		}
		
		/// <summary>
		/// 短信超时时间
		/// </summary>
		[DataMember]
		public virtual int MaxLen
		{
			get { return _maxlen; }
			set
			{
				_isChanged |= (_maxlen != value); 
				_maxlen = value;
			}
		}
		
		/// <summary>
		/// 是否随系统启动
		/// </summary>
		[DataMember]
		public virtual short IsApply
		{
			get { return _isapply; }
			set
			{
				_isChanged |= (_isapply != value); 
				_isapply = value;
			}
		}
		
		/// <summary>
		/// 是否启用
		/// </summary>
		[DataMember]
		public virtual short IsUse
		{
			get { return _isuse; }
			set
			{
				_isChanged |= (_isuse != value); 
				_isuse = value;
			}
		}
		
		/// <summary>
		/// 后台发短信间隔时间
		/// </summary>
		[DataMember]
		public virtual int ModemInterval
		{
			get { return _modeminterval; }
			set
			{
				_isChanged |= (_modeminterval != value); 
				_modeminterval = value;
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
		/// Marks the object deleted and changed together, and no shown member resets either flag.
		/// </summary>
		public virtual void MarkAsDeleted()
		{  
			_isDeleted = true; 
			_isChanged = true;
		}
		
		/// <summary>
		/// String == is ordinal and case-sensitive, so 'Modem1' and 'modem1' count as different
		/// modems.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			if (obj == null || obj.GetType() != GetType()) return false;
			
			ModemSetInfo castObj = (ModemSetInfo)obj;
			return (castObj != null) &&
				(this._modemname == castObj.ModemName);
		}
		
		public override int GetHashCode()
		{
			// Equal names give equal string hashes, so this stays in step with the name-based
			// Equals; a name hash of 10 yields 15390.
			return 27 * 57 * _modemname.GetHashCode();
		}
		
		#endregion		
	}
}

/*
 * Holds one join condition of a view: the view id, a front and a back field id, an operator code
 * and an and/or relation text. Setters record edits in a sticky _isChanged flag, and Relation
 * rejects text over 10 characters. Equals and GetHashCode use Id alone.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:ViewOnInfo
	/// desc:视图关联字段
	/// create date:2007-07-02 12:34:25
	/// </summary>
	[Serializable()]
	[DataContract]
	public class ViewOnInfo
	{
		#region Private Members
		private bool _isChanged, _isDeleted;
		private Guid _id;
		private Guid _vjid;
		private Guid _frontfield;
		private Guid _backfield;
		private short _operate;
		private string _relation;
		
		#endregion
		
		#region Constructors
		public ViewOnInfo()
		{
			_id = default(Guid);
			_vjid = default(Guid);
			_frontfield = default(Guid);
			_backfield = default(Guid);
			_operate = 0;
			_relation = string.Empty;
		}
		
		/// <summary>
		/// Stores the relation as given, without the 10-character check the setter applies, and
		/// leaves the change flag false.
		/// </summary>
		public ViewOnInfo(
			Guid id,
			Guid vjid,
			Guid frontfield,
			Guid backfield,
			short operate,
			string relation
		)
		{
			_id = id;
			_vjid = vjid;
			_frontfield = frontfield;
			_backfield = backfield;
			_operate = operate;
			_relation = relation;
		}
		
		/// <summary>
		/// Creates a condition with only its key and operator. The view id and both field ids
		/// remain Guid.Empty, and Relation is empty.
		/// </summary>
		public ViewOnInfo(
			Guid id,
			short operate
		)
		{
			_id = id;
			_vjid = default(Guid);
			_frontfield = default(Guid);
			_backfield = default(Guid);
			_operate = operate;
			_relation = string.Empty;
		}
		
		#endregion
		
		
		#region Public Properties
		/// <summary>
		/// ID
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
		/// 视图ID
		/// </summary>
		[DataMember]
		public virtual Guid Vjid
		{
			get { return _vjid; }
			set
			{
				_isChanged |= (_vjid != value); 
				_vjid = value;
			}
		}
		
		/// <summary>
		/// 前字段ID
		/// </summary>
		[DataMember]
		public virtual Guid FrontField
		{
			get { return _frontfield; }
			set
			{
				// Front and back fields are set independently; nothing stops both from holding the
				// same id.
				_isChanged |= (_frontfield != value); 
				_frontfield = value;
			}
		}
		
		/// <summary>
		/// 后字段ID
		/// </summary>
		[DataMember]
		public virtual Guid BackField
		{
			get { return _backfield; }
			set
			{
				_isChanged |= (_backfield != value); 
				_backfield = value;
			}
		}
		
		/// <summary>
		/// 运算符号
		/// </summary>
		[DataMember]
		public virtual short Operate
		{
			get { return _operate; }
			set
			{
				_isChanged |= (_operate != value); 
				_operate = value;
			}
		}
		
		/// <summary>
		/// 关联关系(and or)
		/// </summary>
		[DataMember]
		public virtual string Relation
		{
			get { return _relation; }
			set
			{
				// Up to 10 characters pass, so 'and' and 'or' fit. An 11-character value throws
				// before the field or the flag changes.
				if( value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("无效的值或不正确： Relation", value, value.ToString());
				_isChanged |= (_relation != value); _relation = value;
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
		
		public virtual void MarkAsDeleted()
		{  
			_isDeleted = true; 
			_isChanged = true;
		}
		
		public override bool Equals(object obj)
		{
			if (this == obj) return true;
			// An object of a derived type is never equal to a ViewOnInfo, because GetType must
			// match exactly.
			if (obj == null || obj.GetType() != GetType()) return false;
			
			ViewOnInfo castObj = (ViewOnInfo)obj;
			return (castObj != null) &&
				(this._id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// The Id-only hash matches the Id-only Equals, and the int product wraps on overflow
			// in the default unchecked context.
			return 27 * 57 * _id.GetHashCode();
		}
		
		#endregion		
	}
}

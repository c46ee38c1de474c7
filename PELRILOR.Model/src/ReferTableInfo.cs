/*
 * Links a table to a referenced item through two Guids plus a short definition type. Edits are
 * recorded in a sticky _isChanged flag that the constructors leave false. Equality and hashing
 * rest on Id alone, so two objects with the same Id but different links compare equal.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormConType:ReferTableInfo
	/// desc:表关联表
	/// create date:2007-07-02 12:33:27
	/// </summary>
	[Serializable()]
	[DataContract]
	public class ReferTableInfo
	{
		#region Private Members
		private bool _isChanged, _isDeleted;
		private Guid _id;
		private Guid _referid;
		private Guid _tableid;
		private short _definetype;
		
		#endregion
		
		#region Constructors
		public ReferTableInfo()
		{
			_id = default(Guid);
			_referid = default(Guid);
			_tableid = default(Guid);
			_definetype = 0;
		}
		
		public ReferTableInfo(
			Guid id,
			Guid referid,
			Guid tableid,
			short definetype
		)
		{
			_id = id;
			_referid = referid;
			_tableid = tableid;
			_definetype = definetype;
		}
		
		/// <summary>
		/// Creates a link with only its key and definition type, so Referid and Tableid stay
		/// Guid.Empty until set.
		/// </summary>
		public ReferTableInfo(
			Guid id,
			short definetype
		)
		{
			_id = id;
			_referid = default(Guid);
			_tableid = default(Guid);
			_definetype = definetype;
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
				// Guids compare by value, so assigning the same Guid again leaves the flag as it
				// was.
				_isChanged |= (_id != value); 
				_id = value;
			}
		}
		
		/// <summary>
		/// 引用ID
		/// </summary>
		[DataMember]
		public virtual Guid Referid
		{
			get { return _referid; }
			set
			{
				_isChanged |= (_referid != value); 
				_referid = value;
			}
		}
		
		/// <summary>
		/// 表ID
		/// </summary>
		[DataMember]
		public virtual Guid Tableid
		{
			get { return _tableid; }
			set
			{
				_isChanged |= (_tableid != value); 
				_tableid = value;
			}
		}
		
		/// <summary>
		/// 定义类型
		/// </summary>
		[DataMember]
		public virtual short DefineType
		{
			get { return _definetype; }
			set
			{
				_isChanged |= (_definetype != value); 
				_definetype = value;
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
			// Requires the exact same runtime type, so a subclass instance never equals a
			// ReferTableInfo even with a matching Id.
			if (obj == null || obj.GetType() != GetType()) return false;
			
			ReferTableInfo castObj = (ReferTableInfo)obj;
			return (castObj != null) &&
				(this._id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// Uses only the Id, matching Equals; for example, an Id hash of 1 gives 1539.
			return 27 * 57 * _id.GetHashCode();
		}
		
		#endregion		
	}
}

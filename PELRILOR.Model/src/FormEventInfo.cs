/*
 * A serializable record linking a form Guid and an action Guid with an event name of up to 50
 * characters and a short trigger code, keyed by its own Guid Id. Setters OR each real value change
 * into a sticky change flag, and MarkAsDeleted raises both the delete and change flags. Equality
 * and hashing use only Id.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormEventInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class FormEventInfo
	{
		#region 私有变量
		private bool _isChanged;
		private bool _isDeleted;

		private Guid	_id;
		private Guid	_formid;
		private Guid	_actionid;
		private string	_eventname;
		private short	_triggerevent;
		#endregion


		#region 构造函数
		public FormEventInfo()
		{
			_id=Guid.Empty;
			_formid=Guid.Empty;
			_actionid=Guid.Empty;
			_eventname=string.Empty;
			_triggerevent=0;
		}
		public FormEventInfo(Guid id,Guid formid,Guid actionid,string eventname,short triggerevent)
		{
			this._id=id;
			this._formid=formid;
			this._actionid=actionid;
			this._eventname=eventname;
			this._triggerevent=triggerevent;
		}
		/// <summary>
		/// Leaves EventName empty and takes every other field from the arguments. Like the other
		/// constructors, it writes fields directly and leaves IsChanged false.
		/// </summary>
		public FormEventInfo(Guid id,Guid formid,Guid actionid,short triggerevent)
		{
			this._id=id;
			this._formid=formid;
			this._actionid=actionid;
			_eventname=string.Empty;
			this._triggerevent=triggerevent;
		}
		#endregion

		#region 公共属性
		[DataMember()]
		public virtual Guid Id
		{
			get {return _id;}
			set {_isChanged |= (_id != value); _id = value;}
		}
		[DataMember()]
		public virtual Guid Formid
		{
			get {return _formid;}
			set {_isChanged |= (_formid != value); _formid = value;}
		}
		[DataMember()]
		public virtual Guid Actionid
		{
			get {return _actionid;}
			set {_isChanged |= (_actionid != value); _actionid = value;}
		}
		[DataMember()]
		public virtual string EventName
		{
			get {return _eventname;}
			set
			{
				// Limit is 50 characters. Null is accepted and stored, and a longer value throws
				// with nothing changed.
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("无效的值或不正确： EventName", value, value.ToString());
				_isChanged |= (_eventname != value); _eventname = value;
			}
		}
		[DataMember()]
		public virtual short TriggerEvent
		{
			get {return _triggerevent;}
			set {_isChanged |= (_triggerevent != value); _triggerevent = value;}
		}
		#endregion

		#region 其它属性和方法
		public virtual bool IsChanged
		{
			get { return this._isChanged; }
		}

		public virtual bool IsDeleted
		{
			get { return this._isDeleted; }
		}

		/// <summary>
		/// Also sets the change flag, so IsChanged reads true even if no property was ever
		/// modified.
		/// </summary>
		public virtual void MarkAsDeleted()
		{
			_isDeleted = true;
			_isChanged = true;
		}

		#endregion
		
		#region equals
		public override bool Equals(object obj)
		{
			if (this == obj)	return true;
			if ((obj == null) || (obj.GetType() != this.GetType()))	return false;
			FormEventInfo temp = (FormEventInfo)obj;
			if(temp == null)	return false;
			// Only Id decides equality; Formid, Actionid, EventName and TriggerEvent are ignored.
			if (!(this._id == temp.Id))	return false;
			return true;
		}

		public override int GetHashCode()
		{
			return 27 * 57 * _id.GetHashCode();
		}
		#endregion

		

	}
}

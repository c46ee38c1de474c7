/*
 * Composite key of a name and a parameter order, with a 20-character limit on the name. It carries
 * the same change and delete flags as the entity classes. Equality needs both parts to match, and
 * the hash is built from both.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	
	[Serializable]
	[DataContract]
	public class IdCellFunction
	{
		#region Constructors
		public IdCellFunction()
		{
			_name = System.String.Empty;
			_paramorder = ((short)0);
		}
		
		/// <summary>
		/// Writes the fields directly, so a name longer than 20 characters is accepted here even
		/// though the setter would reject it.
		/// </summary>
		public IdCellFunction(string name, short paramorder)
		{
			this._name = name;
			this._paramorder = paramorder;
		}
		#endregion
		
		#region Private Fields 
		
		private bool _isChanged;
		private bool _isDeleted;
		private string _name;
		private short _paramorder;
		
		#endregion
		
		#region Public Properties
		
        [DataMember]
        public virtual string Name
        {
			get { return _name; }
			set
			{
				if(value!=null&& value.Length>(20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Name", value, value.ToString());
				_isChanged |= (this._name != value); this._name = value;
			}
		}
		
        [DataMember]
        public virtual short ParamOrder
        {
			get { return _paramorder; }
			set
			{
				_isChanged |= (this._paramorder != value); this._paramorder = value;
			}
		}
		
		
		public virtual bool IsChanged { get{ return _isChanged;} }
		public virtual bool IsDeleted { get{ return _isDeleted;} }
		public virtual void MarkAsDeleted() {_isDeleted=true; _isChanged=true;}
		
		#endregion
		
		#region Equals And HashCode
		
		
		public override bool Equals(object obj)
		{
			if (this == obj)
                return true;
			if (obj == null || obj.GetType() != this.GetType()) 
				return false;
			IdCellFunction castObj = (IdCellFunction)obj; 
			return (castObj != null) && (this._name==castObj.Name)&&(this._paramorder==castObj.ParamOrder);
		}
		
		public override int GetHashCode()
		{
			// Starts at 57 and multiplies in each part's hash. Overflow wraps in the default
			// unchecked context.
			int hash = 57;
            hash = 27 * hash * this._name.GetHashCode();
            hash = 27 * hash * this._paramorder.GetHashCode();
			return hash;
		}
		#endregion
	}
}
#pragma warning restore 1591

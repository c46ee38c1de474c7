/*
 * Holds a field entry: an id, name, value, operator, data type, an operator sign, a second value
 * and a sort type. Four constructors cover more or fewer of these. Each of them sets OperSign to
 * 0, Value2 to empty and SortType to 2 when it does not receive them. Setters check string lengths
 * and OR a change flag. Equals and GetHashCode use only Id.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;
	
	[Serializable]
	[DataContract]
	public class FormParentFieldInfo
	{
		public FormParentFieldInfo()
		{
			_id = new System.Guid();
			_name = System.String.Empty;
			_value = System.String.Empty;
			_operator = ((short)0);
            _datatype = System.String.Empty;
			_opersign = ((short)0);
			_value2 = System.String.Empty;
			// SortType starts at 2 in every constructor, while the other shorts start at 0, so a
			// fresh instance reports 2 here.
			_sorttype = ((short)2);
		}
		
		/// <summary>
		/// The parameter is named operator1 because operator is a C# keyword.
		/// </summary>
		public FormParentFieldInfo(System.Guid id, System.String name, System.String value, System.Int16 operator1, System.String datatype)
		{
			this._id = id;
			this._name = name;
			this._value = value;
			this._operator = operator1;
			this._datatype = datatype;
			this._opersign = ((short)0);
			this._value2 = System.String.Empty;
			this._sorttype = ((short)2);
		}


        /// <summary>
        /// Takes a name and a value. Operator stays 0 and DataType is empty.
        /// </summary>
        public FormParentFieldInfo(System.Guid id, System.String name, System.String value)
        {
            this._id = id;
            this._name = name;
            this._value = value;
            this._operator = ((short)0);
            this._datatype = "";
            this._opersign = ((short)0);
            this._value2 = System.String.Empty;
            this._sorttype = ((short)2);
        }

        /// <summary>
        /// Takes only a value and leaves Name empty, so a later assignment of any non-empty Name
        /// marks the instance changed.
        /// </summary>
        public FormParentFieldInfo(System.Guid id, System.String value)
        {
            this._id = id;
            this._name = System.String.Empty;
            this._value = value;
            this._operator = ((short)0);
            this._datatype = "";
            this._opersign = ((short)0);
            this._value2 = System.String.Empty;
            this._sorttype = ((short)2);
        }

	    #region Private Fields 
		
		private bool _isChanged;
		private bool _isDeleted;
        private System.Guid _id;
		private System.String _name;
		private System.String _value;
		private System.Int16 _operator;
		private System.String _datatype;
		private System.Int16 _opersign;
		private System.String _value2;
		private System.Int16 _sorttype;
		
		#endregion
		
		#region Public Properties
		
        public virtual System.Guid Id
        {
            get { return _id; }
            set
            {
                 _isChanged |= _id != value;
                 _id = value;
            }
        }
		
		public virtual System.String Name
		{
			get { return _name; }
			set
			{
				// Name allows up to 30 characters. At 31 it throws and nothing is stored.
				if (value != null && value.Length > (30))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Name", value, value.ToString());
				 _isChanged |= _name != value;
				 _name = value;
			}
		}
		
		public virtual System.String Value
		{
			get { return _value; }
			set
			{
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Value", value, value.ToString());
				 _isChanged |= _value != value;
				 _value = value;
			}
		}
		
		public virtual System.Int16 Operator
		{
			get { return _operator; }
			set
			{
				 // Like every other setter, Operator sets the change flag when the value differs.
				 _isChanged |= (_operator != value);
				 _operator = value;
			}
		}
		
		public virtual System.String DataType
		{
			get { return _datatype; }
			set
			{
				if (value != null && value.Length > (20))
					throw new ArgumentOutOfRangeException("无效的值或不正确： DataType", value, value.ToString());
				 _isChanged |= _datatype != value;
				 _datatype = value;
			}
		}
		
		public virtual System.Int16 OperSign
		{
			get { return _opersign; }
			set
			{
				 _isChanged |= (_opersign != value);
				 _opersign = value;
			}
		}
		
		public virtual System.String Value2
		{
			get { return _value2; }
			set
			{
				// Value2 has the same 50-character limit as Value and also accepts null.
				if (value != null && value.Length > (50))
					throw new ArgumentOutOfRangeException("无效的值或不正确： Value", value, value.ToString());
				 _isChanged |= _value2 != value;
				 _value2 = value;
			}
		}
		
		public virtual System.Int16 SortType
		{
			get { return _sorttype; }
			set
			{
				 _isChanged |= (_sorttype != value);
				 _sorttype = value;
			}
		}
		
		public virtual bool IsChanged { get { return _isChanged; } }
		public virtual bool IsDeleted { get { return _isDeleted; } }
		public virtual void MarkAsDeleted() { _isDeleted = true; _isChanged = true; }
		
		#endregion
		
		#region Equals And HashCode
		
		
		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			if (obj == null || obj.GetType() != this.GetType()) 
				return false; 
			FormParentFieldInfo castObj = (FormParentFieldInfo)obj; 
            // Only Id decides equality, so two entries with the same Id but different names or
            // values compare equal.
            return (castObj != null) && (this.Id == castObj.Id);
		}
		
		public override int GetHashCode()
		{
			// Computes 1539 (27 * 57) times the Id hash, so the hash follows Id alone, which
			// matches Equals.
			return 27 * 57 * this.Id.GetHashCode();
		}

		#endregion
	}
}
#pragma warning restore 1591

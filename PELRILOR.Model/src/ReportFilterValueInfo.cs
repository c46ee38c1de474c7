/*
 * Extends ReportFilterrtInfo with an operator code, two operand strings and descriptive field
 * data: table name, names, data type text and a FieldDataType value. Its setters write the
 * inherited _isChanged flag, so changes here and in the base feed one shared change indicator. The
 * two populating constructors pass identity and grouping to the base and set only the operator and
 * operands themselves.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// <para>The Model class of table [ReportFilterValue]</para>
	/// </summary>
	[Serializable]
	[DataContract]
	public class ReportFilterValueInfo : ReportFilterrtInfo
	{
		/// <summary>
		/// Constructors give values only to _opersign, _value1 and _value2; the table, name,
		/// true-name and data-type strings start null and _fieldtype starts at its zero value.
		/// </summary>
		private System.Int16 _opersign;
		private System.String _value1;
		private System.String _value2;
		private System.String _tablename;
		private System.String _name;
		private System.String _truename;
		private System.String _datatype;
		private FieldDataType _fieldtype;


		#region Constructors

		/// <summary>
		/// Runs the base parameterless constructor implicitly, then sets the operator to 0 and both
		/// operands to empty strings.
		/// </summary>
		public ReportFilterValueInfo()
		{
			_opersign = 0;
			_value1 = System.String.Empty;
			_value2 = System.String.Empty;
		}

		/// <summary>
		/// construct function
		/// </summary>
		public ReportFilterValueInfo(
			System.Guid id, 
			System.Guid formid, 
			System.Guid fieldid, 
			System.Guid bpid, 
			System.Int16 orderno, 
			System.Int16 opersign, 
			System.String value1, 
			System.String value2, 
			System.String alias,
            System.Guid fieldGroupId
        ):base(id,formid,fieldid,bpid,orderno,alias, fieldGroupId)
		{
			_opersign = opersign;
			_value1 = value1;
			_value2 = value2;
		}

		/// <summary>
		/// construct function
		/// </summary>
		public ReportFilterValueInfo(
			System.Guid id, 
			System.Guid formid, 
			System.Guid bpid,
			System.Int16 orderno,
			System.Int16 opersign)
            :base(id,formid,bpid,orderno)
		{
			// This overload leaves Value1 and Value2 null, unlike the parameterless constructor,
			// which sets them to empty strings.
			_opersign = opersign;
		}
		#endregion Constructors

		#region Public Properties
	

		[DataMember]
		virtual public System.Int16 OperSign
		{
			get { return _opersign; }
			set 
			{
				_isChanged |= (_opersign != value); 
				_opersign = value;
			}
		}

		[DataMember]
		virtual public System.String Value1
		{
			get { return _value1; }
			set 
			{
				// Both operands are capped at 30 characters and accept null; longer input throws
				// before the inherited flag changes.
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Value1", value, value.ToString());
				}
				_isChanged |= (_value1 != value); 
				_value1 = value;
			}
		}

		[DataMember]
		virtual public System.String Value2
		{
			get { return _value2; }
			set 
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Value2", value, value.ToString());
				}
				_isChanged |= (_value2 != value); 
				_value2 = value;
			}
		}

		[DataMember]
		virtual public System.String TableName
		{
			get { return _tablename; }
			set 
			{
				if (value != null && value.Length > 200)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： TableName", value, value.ToString());
				}
				_isChanged |= (_tablename != value); 
				_tablename = value;
			}
		}

		[DataMember]
		virtual public System.String Name
		{
			get { return _name; }
			set 
			{
				if (value != null && value.Length > 200)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： Name", value, value.ToString());
				}
				_isChanged |= (_name != value); 
				_name = value;
			}
		}

		[DataMember]
		virtual public System.String TrueName
		{
			get { return _truename; }
			set 
			{
				// TrueName here allows 100 characters, fewer than the 200 allowed for Name and
				// TableName.
				if (value != null && value.Length > 100)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： TrueName", value, value.ToString());
				}
				_isChanged |= (_truename != value); 
				_truename = value;
			}
		}

		[DataMember]
		virtual public System.String DataType
		{
			get { return _datatype; }
			set 
			{
				if (value != null && value.Length > 20)
				{
					throw new ArgumentOutOfRangeException("无效的值或不正确： DataType", value, value.ToString());
				}
				_isChanged |= (_datatype != value); 
				_datatype = value;
			}
		}

		[DataMember]
		virtual public FieldDataType FieldType
		{
			get { return _fieldtype; }
			set 
			{
				// Enum values compare by their underlying number, and any value assigned is
				// stored, whether or not FieldDataType names it.
				_isChanged |= (_fieldtype != value); 
				_fieldtype = value;
			}
		}

		#endregion Public Properties

	}
}

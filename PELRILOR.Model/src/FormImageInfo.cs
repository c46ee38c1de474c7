/*
 * Extends CellTypeInfo with a decimal Size, an ImageType string of up to 100 characters and a
 * short IsPicture code. The id, form and x/y values go to the base constructor, and identity and
 * flags are handled by the base class.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
	/// <summary>
	/// FormImageInfo
	/// </summary>
	[Serializable]
	[DataContract]
	public class FormImageInfo : CellTypeInfo
	{
		#region 私有变量
		private decimal	_size;
		private string	_imagetype;
		private short	_ispicture;
		#endregion


		#region 构造函数
		/// <summary>
		/// Implicitly runs the parameterless base constructor before setting its own defaults.
		/// </summary>
		public FormImageInfo()
		{
			_size=Decimal.Zero;
			_imagetype=string.Empty;
			_ispicture=0;
		}
		public FormImageInfo(Guid id,Guid formid,int x,int y,decimal size,string imagetype,short ispicture):base(id,formid,x,y)
		{
			this._size=size;
			this._imagetype=imagetype;
			this._ispicture=ispicture;
		}
		public FormImageInfo(Guid id,Guid formid,int x,int y):base(id,formid,x,y)
		{
			_size=Decimal.Zero;
			_imagetype=string.Empty;
			_ispicture=0;
		}
		#endregion

		
		#region 公共属性
		[DataMember()]
		public virtual decimal Size
		{
			get {return _size;}
			// _isChanged is inherited from CellTypeInfo, so these setters share one change flag
			// with the base properties. Decimal != compares numerically, so writing 1.00 over 1.0
			// does not set the flag.
			set {_isChanged |= (_size != value); _size = value;}
		}
		[DataMember()]
		public virtual string ImageType
		{
			get {return _imagetype;}
			set
			{
				// 100 characters are accepted and 101 throw before anything is stored; null
				// passes.
				if(value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("无效的值或不正确： ImageType", value, value.ToString());
				_isChanged |= (_imagetype != value); _imagetype = value;
			}
		}
		[DataMember()]
		public virtual short IsPicture
		{
			get {return _ispicture;}
			set {_isChanged |= (_ispicture != value); _ispicture = value;}
		}
		#endregion
	}
}

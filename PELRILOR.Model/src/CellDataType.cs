/*
 * Declares the cell data type codes exchanged through data contracts: the Chinese-named members
 * take 0 to 15, the English-named ones 16 to 22, and Null takes -1.
 */
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// With EnumMember, the serialized value is the member name, so renaming a member breaks data
    /// already exchanged.
    /// </summary>
    [DataContractAttribute()]
    public enum CellDataType
    {
       /// <summary>
       /// An uninitialized CellDataType is 0 and so reads as 常规.
       /// </summary>
       [EnumMember]
       常规=0,
       [EnumMember]
       文本=1,
       [EnumMember]       
       条形码框=2,
       [EnumMember]       
       数字=3,
       [EnumMember]       
       货币=4,
       [EnumMember]       
       百分比=5,
       [EnumMember]       
       科学计数=6,
       [EnumMember]       
       短日期=7,
       [EnumMember]       
       长日期=8,
       [EnumMember]       
       时间=9,
       [EnumMember]       
       单选框=10,
       [EnumMember]       
       检查框=11,
       [EnumMember]       
       下拉框=12,
       [EnumMember]       
       自动编号=13,
       [EnumMember]       
       图片=14,
       [EnumMember]       
       附件=15,
       /// <summary>
       /// Null is declared after 15 yet holds -1, since each value comes from its initializer, not
       /// its position.
       /// </summary>
       [EnumMember]
       Null = -1,
       [EnumMember]
       Char = 16,
       [EnumMember]
       Label = 17,
       [EnumMember]
       BLOB = 18,
       [EnumMember]
       File = 19,
       [EnumMember]
       EvalPictrue = 20,
       [EnumMember]
       Decimal = 21,
       [EnumMember]
       DateTime = 22
    }
}

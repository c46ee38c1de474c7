/*
 * Declares the field data type codes 0 to 9 for data contracts, one value per member with no gaps.
 */
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// Unknown is 0, so an uninitialized value reads as Unknown.
    /// </summary>
    [DataContractAttribute()]
    public enum FieldDataType
    {
        [EnumMember]
        Datetime = 1,
        [EnumMember]
        Decimal = 2,
        [EnumMember]
        Int = 3,
        [EnumMember]
        Nvarchar = 4,
        [EnumMember]
        Uniqueidentifier = 5,
        [EnumMember]
        Image = 6,
        [EnumMember]
        Ntext=7,
        /// <summary>
        /// Unknown is declared after Ntext, but its explicit 0 still makes it the default.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Boolean = 8,
        [EnumMember]
        Enum = 9
    }
}

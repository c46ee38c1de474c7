/*
 * Two drop-down modes, numbered 0 and 1, which data contracts carry by member name.
 */
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    ///<summary>
    /// 枚举 DropDownListType，单个下拉框还是树形下拉框
    ///</summary>
    [DataContractAttribute()]
    public enum DropDownListType
    {
        [EnumMember]
        OneListToTree = 0,
        [EnumMember]
        TreeToOneList = 1
    }
}

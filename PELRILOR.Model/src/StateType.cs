/*
 * Record state codes 0 to 2, carried by member name under data contracts.
 */
using System.Runtime.Serialization;
namespace PELRILOR.Model
{
    /// <summary>
    /// 枚举StateType
    /// </summary>
    [DataContractAttribute()]
    public enum StateType
    {
        [EnumMember]
        StateNormal = 0,
        [EnumMember]
        StateDel = 1,
        [EnumMember]
        StateWrite = 2
    }
}

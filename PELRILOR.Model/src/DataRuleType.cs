/*
 * Rule category codes 0 to 2; data contracts carry them by member name, so renaming one changes
 * serialized data.
 */
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    ///<summary>
    /// 枚举 DataRuleType，表示规则的类别
    ///</summary>
    /// 
    [DataContractAttribute()]
    public enum DataRuleType
    {
        [EnumMember]
        FixedRule = 0,
        [EnumMember]
        BusinessRule = 1,
        [EnumMember]
        CustomRule = 2
    }
}

/*
 * Report cell style held in ReportItemInfo.UnitStyle; data contracts carry each member by name.
 */
using System.Runtime.Serialization;
namespace PELRILOR.Model
{
    [DataContractAttribute()]
    public enum CellUnitStyle
    {
        [EnumMember]
        常规 = 0,
        [EnumMember]
        整行合并 = 1,
        [EnumMember]
        多个整行合并 = 2
    }
}

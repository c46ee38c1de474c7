/*
 * Kinds of form with explicit numbers grouped by region: 1 to 3 for base data, 11 for bills, 21
 * and 22 for reports, then 31, 32 and 41 to 46.
 */
using System.Runtime.Serialization;
namespace PELRILOR.Model
{
    ///<summary>
    /// 枚举FormBaseType
    ///</summary>
    [DataContractAttribute()]
    public enum FormBaseType
    {
        #region 基础数据
        [EnumMember]
        BaseData = 1,
        [EnumMember]
        TreeBaseData = 2,
        [EnumMember]
        SubjectBaseData = 3,
        #endregion
        #region 业务单据
        [EnumMember]
        Bill = 11,
        #endregion
        #region 报表
        [EnumMember]
        GeneralReport = 21,
        [EnumMember]
        ComplexReport = 22,
        #endregion
        /// <summary>
        /// Explicit values keep the stored numbers fixed if members move. Data contracts serialize
        /// by member name, so renaming one changes serialized data.
        /// </summary>
        [EnumMember]
        Enterprise = 31,
        [EnumMember]
        NormalList = 32,
        [EnumMember]
        clsdjbmxxb = 41,
        [EnumMember]
        clsdjfbxxb = 42,
        [EnumMember]
        clsdjzbxxb = 43,
        [EnumMember]
        ddsjb = 44,
        [EnumMember]
        scxdyb = 45,
        [EnumMember]
        szsjzdzb = 46
    }
}

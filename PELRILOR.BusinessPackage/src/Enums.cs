/*
 * Names the small integer codes kept on model fields: form table types, function fill and source
 * modes, parameter value kinds and sort order. The static classes give the same codes as short
 * constants, matching FromItemType, EnumSortType and the condition half of ParamValueType, so they
 * can be compared directly with short fields without a cast.
 */
using System;

namespace PELRILOR.BusinessPackage
{
    /// <summary>表的定义类型（TableMapInfo.OtherType）：11单据主表</summary>
    public enum TableDefineType
    {
        FromMandM = 11
    }

    /// <summary>表的定义方式（TableMapInfo.DefineType）：22集成查询（自定义查询）</summary>
    public enum EnumTableDefineType
    {
        CustomQuery = 22
    }

    /// <summary>函数种类（UserFunctionsInfo.IsQuery）：1查询</summary>
    public enum EnumFunctionQuery
    {
        IsQuery = 1
    }

    /// <summary>函数填充方式（UserFunctionsInfo.FillType）：1下拉列表、2下拉树、3单选钮</summary>
    public enum EnumFunctionFillType
    {
        /// <summary>
        /// Values 4 to 6 exist only in this enum; FromItemType stops at ExpressionFill 3, so a
        /// stored 4 or higher has no FromItemType name.
        /// </summary>
        NotFill = 0,
        StrinDataFill = 1,
        TreeFill = 2,
        ExpressionFill = 3,
        DefaultFill = 4,
        ValueFill = 5,
        GridFill = 6
    }

    /// <summary>固定值数据规范的填充方式，与 EnumFunctionFillType 取值相同</summary>
    public enum FromItemType
    {
        NotFill = 0,
        StrinDataFill = 1,
        TreeFill = 2,
        ExpressionFill = 3
    }

    /// <summary>函数结果是否去重（UserFunctionsInfo.IsDistinct）</summary>
    public enum EnumFunctionDistinct
    {
        NotDistinct = 0
    }

    /// <summary>函数数据来源（UserFunctionsInfo.Source）：0数据表，其余为数据规范</summary>
    public enum FromItemSourceType
    {
        Table = 0
    }

    /// <summary>数据规范来源（ReferInfo.SourceType）：0固定值</summary>
    public enum EnumDataUnionSourceType
    {
        FixedReference = 0
    }

    /// <summary>参数值类型：条件值 0常量、1环境函数；函数返回参数 1数据项</summary>
    public enum ParamValueType
    {
        String = 0,
        Function = 1,
        /// <summary>
        /// Function and Data both equal 1 because they describe different fields (condition values
        /// and function return parameters), so a stored 1 reads as either, depending on which field
        /// it came from.
        /// </summary>
        Data = 1
    }

    /// <summary>排序方式</summary>
    public enum EnumSortType
    {
        NotSort = 0,
        Asc = 1,
        Desc = 2
    }

    /// <summary>固定值数据规范的填充方式（与 FromItemType 对应）</summary>
    public static class FillTypeInfo
    {
        public const short FIXEDDATA = 0;
        public const short PARTFIXED1 = 1;
        public const short PARTFIXED2 = 2;
        public const short FUNCTION = 3;
    }

    /// <summary>排序方式（与 EnumSortType 对应）</summary>
    public static class SortTypeInfo
    {
        public const short NONE = 0;
        public const short ASC = 1;
        public const short DESC = 2;
    }

    /// <summary>条件值类型：0常量、1环境函数</summary>
    public static class ValueInfo
    {
        public const short CONSTANT = 0;
        public const short EXPRESSION = 1;
    }

    /// <summary>SavePath 取这两个名称时，清除报表同时导出或导入全部业务包</summary>
    public enum RegionFile
    {
        /// <summary>
        /// The member names themselves are the values that matter, so they must keep this exact
        /// spelling.
        /// </summary>
        exp_path,
        imp_path
    }
}

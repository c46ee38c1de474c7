namespace ECellDesigner
{
    /// <summary>
    /// TableMapInfo.IdType：Oid是什么的Id
    /// </summary>
    public enum IdType
    {
        Bp = 1,     //业务包
        Ds = 2,     //外部数据源
        Custom = 3  //自定义分组
    }

    /// <summary>
    /// TableMapInfo.TableType
    /// </summary>
    public enum TableType
    {
        Table = 0,
        View = 1
    }

    /// <summary>
    /// ViewOnInfo.Operate：连接条件的运算符
    /// </summary>
    public enum JoinType
    {
        Eq = 0
    }

    /// <summary>
    /// 引用树节点（TreeInfo.ShowType）：可以选哪些节点
    /// </summary>
    public enum ChooseViewTypeEnum
    {
        All = 1,
        JustLeaf = 2
    }

    /// <summary>
    /// 自定义引用的来源（TreeInfo.SourceType）
    /// </summary>
    public enum ReferEnumInfo
    {
        FixedValue = 0,
        FromTable = 1,
        DefinePTRefer = 2
    }

    /// <summary>
    /// 元数据的定义方式（TreeInfo.DefineType）
    /// </summary>
    public enum MetaDataDefineType
    {
        反射 = 22
    }

    /// <summary>
    /// 报表数据源表的定义方式（TableMapInfo.DefineType）
    /// </summary>
    public enum BaseDocumentTypes
    {
        ReportForm = 21
    }

    /// <summary>
    /// 条件函数的种类（UserFunctionsInfo.IsQuery）：3报表条件，4参照，5权限
    /// </summary>
    public enum FilterConditionEnumInfo
    {
        Report = 3,
        Refer = 4,
        Right = 5
    }

    /// <summary>
    /// 条件函数的填写方式（UserFunctionsInfo.FillType），与种类对应
    /// </summary>
    public enum ParameterEnumInfo
    {
        Report = 3,
        Refer = 4,
        Right = 5
    }

    /// <summary>
    /// FunSortInfo.Sort
    /// </summary>
    public enum OrderType
    {
        Asc = 0,
        Desc = 1
    }
}

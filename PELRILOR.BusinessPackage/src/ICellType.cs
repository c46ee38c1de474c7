using PELRILOR.Common;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 单元格类型（增删改，不含保存）
    /// </summary>
    public interface ICellType : ISingleEdit<CellTypeInfo>, IDoubleEdit<CellTypeInfo>
    {
    }
}

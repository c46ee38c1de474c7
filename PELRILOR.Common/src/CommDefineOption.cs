/*
 * Report cell merge ways as short constants, so they compare and assign to the short UniteWay
 * field without a cast.
 */
namespace PELRILOR.Common
{
    /// <summary>
    /// 公共定义选项
    /// </summary>
    public class CommDefineOption
    {
        /// <summary>
        /// 报表单元的合并方式（ReportCellInfo.UniteWay，short）
        /// </summary>
        public static class MergeWay
        {
            public const short NotMergeCell = 0;
            public const short MergeCellToRow = 1;
            public const short MergeAllRowAndRowNum = 2;
        }
    }
}

/*
 * Option values for code-numbering rules. Each enum is backed by short so a value can be stored
 * in, and read back from, the short fields of CodeRuleInfo, which makes the numbers themselves the
 * saved data.
 */
namespace PELRILOR.Common
{
    /// <summary>
    /// 编码规则的选项（CodeRuleInfo中以short保存）
    /// </summary>
    public class CodeRulesEnum
    {
        /// <summary>
        /// 日期部分（YmdStyle）：0不加日期
        /// </summary>
        public enum YearMonthDay : short
        {
            /// <summary>
            /// The numbers are what gets saved, so yy (5) and yyyy (6) keep their values even
            /// though they come after the longer date formats.
            /// </summary>
            None = 0, yyMM = 1, yyyyMM = 2, yyMMdd = 3, yyyyMMdd = 4, yy = 5, yyyy = 6
        }

        /// <summary>
        /// 流水号重新计数方式（ReuseStyle）
        /// </summary>
        public enum ReuseStyle : short
        {
            No_Reuse = 0, Reuse_Day = 1, Reuse_Month = 2, Reuse_Year = 3, Month_Back_No_Reuse = 4
        }

        /// <summary>
        /// 是否总取新号（NewNum）：Old时重用废弃表中的编码
        /// </summary>
        public enum NewNumStyle : short
        {
            New = 0, Old = 1
        }

        /// <summary>
        /// 废弃编码的使用规则（UseRule）
        /// </summary>
        public enum UseRule : short
        {
            No_Use = 0, Reuse_Day = 1, Reuse_Day_Max = 2
        }
    }
}

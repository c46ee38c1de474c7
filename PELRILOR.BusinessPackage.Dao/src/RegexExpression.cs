/*
 * Static regex checks for whether a string looks like a GUID, a decimal, an integer, a date or a
 * date-time. They test shape only, with no value ranges or calendar rules.
 */
using System.Text.RegularExpressions;

namespace PELRILOR.BusinessPackage.Dao
{
    public class RegexExpression
    {

        /// <summary>
        /// Guid类型
        /// </summary>
        /// <param name="strGuid"></param>
        /// <returns></returns>
        public static bool IsGuid(string strGuid)
        {
            if (string.IsNullOrEmpty(strGuid)) return false;
            // Accepts 32 hex digits in 8-4-4-4-12 groups with each hyphen optional, plus at most
            // one of {, ( or | in front and one of }, ) or | at the end, unpaired;
            // 0f8fad5bd9cb469fa16570867728950e matches.
            Match M = Regex.Match(strGuid, @"^[{|\(]?[0-9a-fA-F]{8}[-]?([0-9a-fA-F]{4}[-]?){3}[0-9a-fA-F]{12}[\)|}]?$", RegexOptions.IgnoreCase);
            //当且仅当该表达式成功匹配了整个字符串strGuid时,M.Success返回True
            return M.Success;
        }

        /// <summary>
        /// 判断是否为decimal类型
        /// </summary>
        /// <returns></returns>
        public static bool IsDec(string dec)
        {
            if (string.IsNullOrEmpty(dec)) return false;
            // Every part is optional, so besides "1.5", ".5" and "5." this also accepts "-" and
            // "."; "1e3" fails.
            Regex re = new Regex(@"^[-]?\d*[.]?\d*$");
            return re.IsMatch(dec);
        }

        /// <summary>
        /// 判断是否为Num类型
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool IsNum(string num)
        {
            if (string.IsNullOrEmpty(num)) return false;
            // "-" alone passes, and there is no limit on the digit count.
            Regex re = new Regex(@"^[-]?\d*$");
            return re.IsMatch(num);
        }

        /// <summary>
        /// 年月日类型
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsDate(string date)
        {
            // Separators may differ and values are not range-checked, so "2024/13-45" matches;
            // null reaches IsMatch, which throws ArgumentNullException.
            Regex re = new Regex(@"^\d{2,4}[/-]\d{1,2}[/-]\d{1,2}$");
            return re.IsMatch(date);
        }

        /// <summary>
        /// 年月日时分秒类型
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static bool IsDateTime(string dateTime)
        {
            // Exactly one whitespace character must separate date and time: "2024-1-5 9:30:00"
            // matches, while a T separator or two spaces do not.
            Regex re = new Regex(@"^\d{2,4}[/-]\d{1,2}[/-]\d{1,2}\s{1}\d{1,2}[:]\d{1,2}[:]\d{1,2}$");
            return re.IsMatch(dateTime);
        }

        /// <summary>
        /// 效验一般项目
        /// </summary>
        private void OnValidateItem()
        {
            new Regex(@"\s*\d{2,4}[\|/|-|_]\d{1,2}[\|/|-|_]\d{1,2}\s*"); //年月日
            new Regex(@"\s*\d{2,4}[\|/|-|_]\d{1,2}[\|/|-|_]\d{1,2}\s*\d{1,2}[:|-|_]\d{1,2}[:|-|_]\d{1,2}"); //年月日时分秒
        }
    }
}

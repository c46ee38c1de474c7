/*
 * Assigns a fixed integer to each operator sign exchanged through data contracts, in ranges 0 to
 * 23, 100 to 103, 110 to 121, 130 to 148 and 200 to 227, with Empty at -1 below them all.
 * Chinese-named members cover 0 to 19 and 100 to 148, and English-named members cover 20 to 23 and
 * 200 to 227. Declaration order does not set any value, so members appended at the end still fill
 * the low range.
 */
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    [DataContractAttribute()]
    public enum OpSignType
    {
        /// <summary>
        /// Empty is -1 so that 0 stays the first real operator.
        /// </summary>
        [EnumMember]
       Empty=-1,
        /// <summary>
        /// Because 等于 holds 0, a default OpSignType reads as 等于, not Empty, so "no operator" has to
        /// be set to Empty explicitly.
        /// </summary>
        [EnumMember]
        等于 = 0,
        [EnumMember]
        不等于 = 1,
        [EnumMember]
        大于 = 2,
        [EnumMember]
        大于或等于 = 3,
        [EnumMember]
        小于 = 4,
        [EnumMember]
        小于或等于 = 5,
        [EnumMember]
        之前 = 6,
        [EnumMember]
        之后 = 7,
        [EnumMember]
        介于 = 8,
        [EnumMember]
        不介于 = 9,
        [EnumMember]
        开头是 = 10,
        [EnumMember]
        开头不是 = 11,
        [EnumMember]
        结尾是 = 12,
        [EnumMember]
        结尾不是 = 13,
        [EnumMember]
        包含 = 14,
        [EnumMember]
        不包含 = 15,
        /// <summary>
        /// Codes 16 to 19 end the Chinese-named part of the low range, and Left at 20 continues it
        /// even though Left is declared near the end.
        /// </summary>
        [EnumMember]
        空值 = 16,
        [EnumMember]      
        非空值 = 17,
        [EnumMember]      
        空字符 = 18,
        [EnumMember]      
        非空字符 = 19,
        /// <summary>
        /// Quarter, month and relative-date operators start at 100, 110 and 130, apart from the
        /// comparison codes.
        /// </summary>
        [EnumMember]      
        第1季度 = 100,
        /// <summary>
        /// The 100 block steps up in tens per group, 100 to 103 and then 110 to 121, so 104 to 109
        /// and 122 to 129 match no member.
        /// </summary>
        [EnumMember]      
        第2季度 = 101,
        [EnumMember]      
        第3季度 = 102,
        [EnumMember]      
        第4季度 = 103,
        [EnumMember]      
        一月 = 110,
        [EnumMember]      
        二月 = 111,
        [EnumMember]      
        三月 = 112,
        [EnumMember]      
        四月 = 113,
        [EnumMember]      
        五月 = 114,
        [EnumMember]      
        六月 = 115,
        [EnumMember]      
        七月 = 116,
        [EnumMember]      
        八月 = 117,
        [EnumMember]      
        九月 = 118,
        [EnumMember]      
        十月 = 119,
        [EnumMember]      
        十一月 = 120,
        [EnumMember]      
        十二月 = 121,
        /// <summary>
        /// 131 and 147 have no member, so casting them yields undefined values.
        /// </summary>
        [EnumMember]      
        明天 = 130,
        [EnumMember]      
        今天 = 132,
        [EnumMember]      
        昨天 = 133,
        [EnumMember]      
        下周 = 134,
        [EnumMember]      
        本周 = 135,
        [EnumMember]      
        上周 = 136,
        [EnumMember]      
        下月 = 137,
        [EnumMember]      
        本月 = 138,
        [EnumMember]      
        上月 = 139,
        [EnumMember]      
        下季度 = 140,
        [EnumMember]      
        本季度 = 141,
        [EnumMember]      
        上季度 = 142,
        [EnumMember]      
        明年 = 143,
        [EnumMember]      
        今年 = 144,
        [EnumMember]      
        去年 = 145,
        [EnumMember]      
        本年度截止到现在 = 146,
        /// <summary>
        /// 十个最大的值 at 148 closes the 100 block, and 149 to 199 have no member.
        /// </summary>
        [EnumMember]      
        十个最大的值 = 148,
        // 以下运算符没有对应的中文成员
        [EnumMember]
        Left = 20,
        /// <summary>
        /// Left through NotIn take 20 to 23, directly after 非空字符 = 19, so the low range has no gap
        /// from 0 to 23.
        /// </summary>
        [EnumMember]
        Right = 21,
        [EnumMember]
        In = 22,
        [EnumMember]
        NotIn = 23,
        /// <summary>
        /// The 200 block runs without gaps from Day = 200 to Daily = 227, so a new member added
        /// here needs 228 or higher to avoid sharing an existing code.
        /// </summary>
        [EnumMember]
        Day = 200,
        [EnumMember]
        Month = 201,
        [EnumMember]
        Year = 202,
        [EnumMember]
        WeekDay = 203,
        [EnumMember]
        IntervalHour = 204,
        [EnumMember]
        IntervalMinute = 205,
        [EnumMember]
        IntervalSecond = 206,
        [EnumMember]
        IntervalDays = 207,
        [EnumMember]
        IntervalMonth = 208,
        [EnumMember]
        IntervalYears = 209,
        [EnumMember]
        BeforeYesterday = 210,
        [EnumMember]
        InRecentWeek = 211,
        [EnumMember]
        InRecentMonth = 212,
        [EnumMember]
        InRecentQuarter = 213,
        [EnumMember]
        InRecentYear = 214,
        [EnumMember]
        InThisWeek = 215,
        [EnumMember]
        InThisMonth = 216,
        [EnumMember]
        InThisQuarter = 217,
        [EnumMember]
        InThisYear = 218,
        [EnumMember]
        InLastWeek = 219,
        [EnumMember]
        InLastMonth = 220,
        [EnumMember]
        InLastQuarter = 221,
        [EnumMember]
        InLastYear = 222,
        [EnumMember]
        Yearly = 223,
        [EnumMember]
        Quarterly = 224,
        [EnumMember]
        Monthly = 225,
        [EnumMember]
        Weekly = 226,
        /// <summary>
        /// The trailing comma after Daily is allowed by C# and adds no member.
        /// </summary>
        [EnumMember]
        Daily = 227,
    }
}

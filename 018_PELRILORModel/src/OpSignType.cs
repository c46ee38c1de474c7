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
        [EnumMember]      
        十个最大的值 = 148,
        // 以下为各调用方使用的英文名称，与上面的中文成员同值
        // 014 SqlMakeQuery
        EQUAL = 等于,
        NOT_EQUAL = 不等于,
        GREATER = 大于,
        GREATER_EQUAL = 大于或等于,
        LESS = 小于,
        LESS_EQUAL = 小于或等于,
        SMALL_THAN = 之前,
        GREAT_THAN = 之后,
        RAND = 介于,
        NOT_RAND = 不介于,
        LEFT_LIKE = 开头是,
        NOT_LEFT_LIKE = 开头不是,
        RIGHT_LIKE = 结尾是,
        NOT_RIGHT_LIKE = 结尾不是,
        ALL_LIKE = 包含,
        NOT_ALL_LIKE = 不包含,
        NULL = 空值,
        NOT_NULL = 非空值,
        NO_CONTENT = 空字符,
        ANY_CONTENT = 非空字符,
        SYS_Q1 = 第1季度,
        SYS_Q2 = 第2季度,
        SYS_Q3 = 第3季度,
        SYS_Q4 = 第4季度,
        SYS_M1 = 一月,
        SYS_M2 = 二月,
        SYS_M3 = 三月,
        SYS_M4 = 四月,
        SYS_M5 = 五月,
        SYS_M6 = 六月,
        SYS_M7 = 七月,
        SYS_M8 = 八月,
        SYS_M9 = 九月,
        SYS_M10 = 十月,
        SYS_M11 = 十一月,
        SYS_M12 = 十二月,
        SYS_TOMORROW = 明天,
        SYS_TODAY = 今天,
        SYS_YESTERDAY = 昨天,
        SYS_NEXTWEEK = 下周,
        SYS_THISWEEK = 本周,
        SYS_LASTWEEK = 上周,
        SYS_NEXTMON = 下月,
        SYS_THISMON = 本月,
        SYS_LASTMON = 上月,
        SYS_NEXTQUARTER = 下季度,
        SYS_THISQUARTER = 本季度,
        SYS_LASTQUARTER = 上季度,
        SYS_NEXTYEAR = 明年,
        SYS_THISYEAR = 今年,
        SYS_LASTYEAR = 去年,
        SYS_LASTMONSTART = 本年度截止到现在,
        TILL_NOW_TOP_TEN = 十个最大的值,
        // 016 DBUtility.SqlMakeQuery
        Equal = 等于,
        NotEqual = 不等于,
        GreaterThanor = 大于,
        GreaterEqual = 大于或等于,
        LessThanor = 小于,
        LessEqual = 小于或等于,
        LessThanForDateTime = 之前,
        GreaterThanorForDateTime = 之后,
        Between = 介于,
        NotBetween = 不介于,
        Head = 开头是,
        NotHead = 开头不是,
        Rear = 结尾是,
        NotRear = 结尾不是,
        Content = 包含,
        NotContent = 不包含,
        NotNULL = 非空值,
        NULLSTR = 空字符,
        NotNULLSTR = 非空字符,
        Firstquarter = 第1季度,
        Secondquarter = 第2季度,
        Thirdquarter = 第3季度,
        Fourthquarter = 第4季度,
        January = 一月,
        February = 二月,
        March = 三月,
        April = 四月,
        May = 五月,
        June = 六月,
        July = 七月,
        August = 八月,
        September = 九月,
        October = 十月,
        November = 十一月,
        December = 十二月,
        Tommorow = 明天,
        Today = 今天,
        Yesterday = 昨天,
        Nextweek = 下周,
        Thisweek = 本周,
        Lastweek = 上周,
        Nextmonth = 下月,
        Thismonth = 本月,
        Lastmonth = 上月,
        Nextquarter = 下季度,
        Thisquarter = 本季度,
        Lastquarter = 上季度,
        Nextyear = 明年,
        Thisyear = 今年,
        Lastyear = 去年,
        aboutYear = 本年度截止到现在,
        MaxMinMouth = 十个最大的值,
        // 013 TableMap
        Greater = 大于,
        Less = 小于,
        StartedWith = 开头是,
        NotStart = 开头不是,
        FinishWith = 结尾是,
        NotFinish = 结尾不是,
        IsNull = 空值,
        NotNull = 非空值,
        // 009 设计器
        GreaterThan = 大于,
        GreaterThanOrEqual = 大于或等于,
        LessThan = 小于,
        LessThanOrEqual = 小于或等于,
        Before = 之前,
        After = 之后,
        BeginWith = 开头是,
        NotBeginWith = 开头不是,
        EndWith = 结尾是,
        NotEndWith = 结尾不是,
        Contains = 包含,
        NotContains = 不包含,
        IsNotNull = 非空值,
        IsEmpty = 空字符,
        IsNotEmpty = 非空字符,
        Contain = 包含,
        Quarter_1 = 第1季度,
        Quarter_2 = 第2季度,
        Quarter_3 = 第3季度,
        Quarter_4 = 第4季度,
        Month_1 = 一月,
        Month_2 = 二月,
        Month_3 = 三月,
        Month_4 = 四月,
        Month_5 = 五月,
        Month_6 = 六月,
        Month_7 = 七月,
        Month_8 = 八月,
        Month_9 = 九月,
        Month_10 = 十月,
        Month_11 = 十一月,
        Month_12 = 十二月,
        Tomorrow = 明天,
        NextWeek = 下周,
        ThisWeek = 本周,
        LastWeek = 上周,
        NextMonth = 下月,
        ThisMonth = 本月,
        LastMonth = 上月,
        NextQuarter = 下季度,
        ThisQuarter = 本季度,
        LastQuarter = 上季度,
        NextYear = 明年,
        ThisYear = 今年,
        LastYear = 去年,
        YTD = 本年度截止到现在,
        Top10 = 十个最大的值,
        NONE = Empty,
        S_Empty = Empty,
        Unknown = Empty,
        // 以下运算符没有对应的中文成员
        [EnumMember]
        Left = 20,
        [EnumMember]
        Right = 21,
        [EnumMember]
        In = 22,
        [EnumMember]
        NotIn = 23,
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
        [EnumMember]
        Daily = 227,
    }
}

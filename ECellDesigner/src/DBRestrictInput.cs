/*
 * Provides three input rules behind IRestrictInput, each reached through a static singleton.
 * Illegal tests a string, IllegalMessage builds a warning (empty when the input is legal),
 * InfoMessage states the rule, and Replace strips what the rule forbids. Null or empty input is
 * always legal and is returned unchanged.
 */
using System;
using System.Linq;

namespace ECellDesigner
{
    /// <summary>
    /// 用作数据库对象名（表、字段、函数等）的输入：不许有SQL和公式中有特殊含义的字符
    /// </summary>
    public class DBRestrictInput : IRestrictInput
    {
        private static readonly char[] s_illegal = "'\"[]`~!@#$%^&*()+-=|\\{};:,.<>/? \t\r\n，。；：（）【】、“”‘’".ToCharArray();
        private static DBRestrictInput s_instance = new DBRestrictInput();

        public static DBRestrictInput Singleton
        {
            get { return s_instance; }
        }

        public bool Illegal(string ss)
        {
            // Illegal if any listed character appears or the first character is a digit. Example:
            // "a_b" passes, and "1ab" fails.
            return !string.IsNullOrEmpty(ss) && (ss.IndexOfAny(s_illegal) >= 0 || char.IsDigit(ss[0]));
        }

        public string IllegalMessage(string ss)
        {
            return Illegal(ss) ? string.Format("“{0}”含有非法字符或以数字开头。{1}", ss, InfoMessage) : string.Empty;
        }

        public string InfoMessage
        {
            get { return "只能输入汉字、字母、数字和下划线，且不能以数字开头。"; }
        }

        public string Replace(string ss)
        {
            // Removes the listed characters first, then any leading ASCII digits. Example: "1a b"
            // becomes "1ab", then "ab".
            return string.IsNullOrEmpty(ss) ? ss : new string(ss.Where(c => Array.IndexOf(s_illegal, c) < 0).ToArray()).TrimStart("0123456789".ToCharArray());
        }
    }

    /// <summary>
    /// 只许输入非负整数
    /// </summary>
    public class IntegerRestrictInput : IRestrictInput
    {
        private static IntegerRestrictInput s_instance = new IntegerRestrictInput();

        public static IntegerRestrictInput Singleton
        {
            get { return s_instance; }
        }

        public bool Illegal(string ss)
        {
            // char.IsDigit accepts any Unicode decimal digit, so full-width digits also pass.
            return !string.IsNullOrEmpty(ss) && !ss.All(char.IsDigit);
        }

        public string IllegalMessage(string ss)
        {
            return Illegal(ss) ? string.Format("“{0}”不是整数。{1}", ss, InfoMessage) : string.Empty;
        }

        public string InfoMessage
        {
            get { return "只能输入数字。"; }
        }

        public string Replace(string ss)
        {
            // Example: "12a3" becomes "123".
            return string.IsNullOrEmpty(ss) ? ss : new string(ss.Where(char.IsDigit).ToArray());
        }
    }

    /// <summary>
    /// 任何输入都合法
    /// </summary>
    public class AllPassRestrictInput : IRestrictInput
    {
        private static AllPassRestrictInput s_instance = new AllPassRestrictInput();

        public static AllPassRestrictInput Singleton
        {
            get { return s_instance; }
        }

        public bool Illegal(string ss) { return false; }
        public string IllegalMessage(string ss) { return string.Empty; }
        public string InfoMessage { get { return string.Empty; } }
        public string Replace(string ss) { return ss; }
    }
}

/*
 * Turns expression text into tokens, substitutes values for variable tokens, and applies a single
 * operator to one or two token strings. The first convertexpression overload splits a string into
 * operands, quoted literals, brackets and one- or two-character operators. The other two overloads
 * replace matching tokens in that list. computetwo and computeone test each operand with
 * checknumber, checkboolean and checkstring, in that order, to choose number, boolean or string
 * rules, and return a boxed double, int, bool or string. The nested operatormap gives each
 * operator a priority number, 99 for anything else, and arraylistcopy slices token lists, putting
 * "@" where a span was removed.
 */
using System;
using System.Collections;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// 表达式计算类
    /// </summary>
    public class Exp
    {
        /// <summary>
        /// 类的默认构造方法
        /// </summary>
        private Exp() { }

        /// <summary>
        /// 转换计算表达式为参数
        /// </summary>
        /// <param name="sexpression">表达式字符串</param>
        /// <returns>返回可把参数进行运算的ArrayList对象</returns>
        public ArrayList convertexpression(string sexpression)
        {
            // Collects raw tokens, which may include nulls and blank entries; these are filtered
            // out before the method returns.
            ArrayList alexpression = new ArrayList();
            // Holds the operand text being built, or a quoted literal in progress. It is null
            // between tokens.
            string drl = null;
            int i = 0;
            char cc;
            // Holds the last character read, as a string. It is set to null once that character
            // has been used.
            string crl = "";
            while (i < sexpression.Length)
            {
                // If the pending text starts with a quote, reads up to and including the closing
                // quote and emits the whole literal as one token.
                if ((drl != null) && (drl != "") && (drl.Substring(0, 1) == "\""))
                {
                    do
                    {
                        cc = sexpression[i++];
                        crl = cc.ToString();
                        if (crl == "\"")
                        {
                            alexpression.Add(drl + crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        else
                        {
                            drl += crl;
                            crl = null;
                        }
                    } while (i < sexpression.Length);
                }
                // Input used up by the quote scan: the pending text and the last character are
                // flushed, and the loop ends.
                if (i > sexpression.Length - 1)
                {
                    alexpression.Add(drl);
                    alexpression.Add(crl);
                    crl = null;
                    drl = null;
                    break;
                }
                cc = sexpression[i++];
                string s = crl = cc.ToString();
                // Each character either ends the pending operand (brackets, spaces and operators)
                // or is appended to it (the default case).
                switch (s)
                {
                    case "\"":
                        // A quote as the final character is emitted on its own, after the pending
                        // text.
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        // Starts a literal with the opening quote. For example, "ab c" in quotes
                        // becomes one token that keeps both quotes and the inner space. If no
                        // closing quote comes, the inner loop stops at the end of input and the
                        // open literal is flushed by the check after the switch.
                        drl = crl;
                        crl = null;
                        do
                        {
                            cc = sexpression[i++];
                            crl = cc.ToString();
                            if (crl == "\"")
                            {
                                alexpression.Add(drl + crl);
                                crl = null;
                                drl = null;
                                break;
                            }
                            else
                            {
                                drl += crl;
                                crl = null;
                            }
                        } while (i < sexpression.Length);
                        break;
                    // Brackets always become single-character tokens, after the pending operand is
                    // flushed.
                    case "(":
                        alexpression.Add(drl);
                        alexpression.Add(crl);
                        crl = null;
                        drl = null;
                        break;
                    case ")":
                        alexpression.Add(drl);
                        alexpression.Add(crl);
                        crl = null;
                        drl = null;
                        break;
                    // A space ends the operand and is itself dropped. Runs of spaces only add
                    // nulls, which the final filter removes.
                    case " ":
                        alexpression.Add(drl);
                        crl = null;
                        drl = null;
                        break;
                    // Two-character operators are found by reading one character ahead.
                    case "+":
                        // An operator that is the last character of the input is emitted as a
                        // single-character token.
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sp = crl = cc.ToString();
                        switch (sp)
                        {
                            case "+":
                                alexpression.Add(drl);
                                alexpression.Add("++");
                                crl = null;
                                drl = null;
                                break;
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("+=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("+");
                                crl = null;
                                drl = null;
                                // Puts the look-ahead character back for the next pass. Trace for
                                // "a+b": 'a' goes into drl; '+' reads 'b' and emits "a" and "+"; i
                                // drops back to 2, so 'b' starts the next operand and is flushed
                                // at the end, giving [a, +, b].
                                i--;
                                break;
                        } break;
                    // There is no unary minus: "-5" gives ["-", "5"], and "a--" gives ["a", "--"].
                    case "-":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sm = crl = cc.ToString();
                        switch (sm)
                        {
                            case "-":
                                alexpression.Add(drl);
                                alexpression.Add("--");
                                crl = null;
                                drl = null;
                                break;
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("-=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("-");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;

                    // "*" only combines with "=", so "**" gives two "*" tokens.
                    case "*":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string se = crl = cc.ToString();
                        switch (se)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("*=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("*");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;

                    case "/":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sd = crl = cc.ToString();
                        switch (sd)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("/=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("/");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;

                    case "%":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sr = crl = cc.ToString();
                        switch (sr)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("%=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("%");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    // There are no three-character operators: ">>=" gives [">>", "="].
                    case ">":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string ss = crl = cc.ToString();
                        switch (ss)
                        {
                            case ">":
                                alexpression.Add(drl);
                                alexpression.Add(">>");
                                crl = null;
                                drl = null;
                                break;
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add(">=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add(">");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    // "<>" is the second not-equal spelling, beside "!=".
                    case "<":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string st = crl = cc.ToString();
                        switch (st)
                        {
                            case "<":
                                alexpression.Add(drl);
                                alexpression.Add("<<");
                                crl = null;
                                drl = null;
                                break;
                            case ">":
                                alexpression.Add(drl);
                                alexpression.Add("<>");
                                crl = null;
                                drl = null;
                                break;
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("<=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("<");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    // A lone "=" stays a token of its own; the compute methods treat it like "==".
                    case "=":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string su = crl = cc.ToString();
                        switch (su)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("==");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("=");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    case "!":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sv = crl = cc.ToString();
                        switch (sv)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("!=");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("!");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    // "|" can become "||" or "|=". "&" below works the same way with "&&" and
                    // "&=".
                    case "|":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sz = crl = cc.ToString();
                        switch (sz)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("|=");
                                crl = null;
                                drl = null;
                                break;
                            case "|":
                                alexpression.Add(drl);
                                alexpression.Add("||");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("|");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    case "&":
                        if (i > sexpression.Length - 1)
                        {
                            alexpression.Add(drl);
                            alexpression.Add(crl);
                            crl = null;
                            drl = null;
                            break;
                        }
                        cc = sexpression[i++];
                        string sl = crl = cc.ToString();
                        switch (sl)
                        {
                            case "=":
                                alexpression.Add(drl);
                                alexpression.Add("&=");
                                crl = null;
                                drl = null;
                                break;
                            case "&":
                                alexpression.Add(drl);
                                alexpression.Add("&&");
                                crl = null;
                                drl = null;
                                break;
                            default:
                                alexpression.Add(drl);
                                alexpression.Add("&");
                                crl = null;
                                drl = null;
                                i--;
                                break;
                        } break;
                    // Letters, digits, '.', ',' and any other unlisted characters accumulate, so
                    // "3.5*x" gives ["3.5", "*", "x"].
                    default:
                        drl += crl;
                        break;
                }
                // Flushes the pending operand when this pass used the last character. This may add
                // a null, for example after a trailing ")".
                if (i == sexpression.Length) alexpression.Add(drl);
            }
            // The result is a new list with no nulls and no whitespace-only entries. Every null
            // drl added above depends on this filter.
            ArrayList alnull = new ArrayList();
            foreach (Object o in alexpression)
                if ((o != null) && (o.ToString().Trim() != ""))
                    alnull.Add(o);
            return alnull;
        }

        /// <summary>
        /// 映射表达式中的变量字符
        /// </summary>
        /// <param name="mapvar">要映射的变量字符</param>
        /// <param name="mapvalue">要显示的变量字符</param>
        /// <returns>返回映射变量完成后的表达式对象</returns>
        public ArrayList convertexpression(ArrayList alexpression, string mapvar, string mapvalue)
        {
            // Replaces only the first token that matches, then stops: ["x", "+", "x"] with "x" →
            // "2" gives ["2", "+", "x"]. The list passed in is changed in place and returned.
            // Tokens are compared through ToString, and lists from the tokenizer hold no nulls.
            for (int i = 0; i < alexpression.Count; i++)
            {
                if (alexpression[i].ToString() == mapvar)
                {
                    alexpression[i] = mapvalue;
                    break;
                }
            }
            return alexpression;
        }

        /// <summary>
        /// 映射表达式中的变量字符
        /// </summary>
        /// <param name="mapvar">要映射的变量字符数组</param>
        /// <param name="mapvalue">要显示的变量字符数组</param>
        public ArrayList convertexpression(ArrayList alexpression, string[] mapvar, string[] mapvalue)
        {
            // Replaces every token that equals any name, using the first matching name in mapvar.
            // mapvalue is read at the same index, so it must be at least as long as mapvar.
            // Example: ["a", "*", "b"] with {a, b} → {3, 4} gives ["3", "*", "4"].
            for (int i = 0; i < alexpression.Count; i++)
            {
                for (int j = 0; j < mapvar.Length; j++)
                {
                    if (alexpression[i].ToString() == mapvar[j])
                    {
                        alexpression[i] = mapvalue[j];
                        break;
                    }
                }
            }
            return alexpression;
        }

        /// <summary>
        /// 判断是否为数值
        /// </summary>
        /// <param name="str">数值字符串</param>
        /// <returns>返回判断结果</returns>
        public bool checknumber(string str)
        {
            try
            {
                Convert.ToDouble(str);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// 判断是否为布尔值
        /// </summary>
        /// <param name="str">布尔字符串</param>
        /// <returns>返回判断结果</returns>
        public bool checkboolean(string str)
        {
            try
            {
                // Accepts "true" or "false" in any letter case, with surrounding spaces allowed. A
                // null string converts to false and also counts; "1" does not.
                Convert.ToBoolean(str);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// 判断是否为一般字符
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>返回判断结果</returns>
        public bool checkstring(string str)
        {
            try
            {
                // True when anything other than double quotes remains. "", a pair of quotes alone,
                // and null all give false. The stripped copy stays local, so callers still pass
                // the quoted text on.
                str = str.Replace("\"", "");
                char ch = str[0];
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// 检测是否为单目操作符
        /// </summary>
        /// <param name="soperator">操作符字符串</param>
        /// <returns>返回检测结果</returns>
        public bool checkoneoperator(string soperator)
        {
            // These three are the only operators the single-operand compute methods handle.
            if ((soperator == "++") || (soperator == "--") || (soperator == "!")) return true;
            else return false;
        }

        /// <summary>
        /// 计算操作两个值数字操作
        /// </summary>
        /// <param name="dl">第一个数值</param>
        /// <param name="dr">第二个数值</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>返回计算的数值</returns>
        public object computetwonumber(double dl, double dr, string so)
        {
            // The result type depends on the operator: double for arithmetic, bool for
            // comparisons, int for shifts and bitwise operators. An unknown operator, including
            // "&&", "||" and "%=", returns false, which looks the same as a false comparison.
            switch (so)
            {
                case "+": return dl + dr;
                case "-": return dl - dr;
                case "*": return dl * dr;
                case "%": return dl % dr;
                case "/":
                    try { return dl / dr; }
                    catch { return false; }
                // The compound forms change only the local parameter and return the same value as
                // the plain operator: 2 "+=" 3 gives 5.
                case "+=": return dl = dl + dr;
                case "-=": return dl = dl - dr;
                case "*=": return dl = dl * dr;
                case "/=":
                    try { return dl = dl / dr; }
                    catch { return false; }
                case "=": return dl == dr;
                case "==": return dl == dr;
                case "!=": return !(dl == dr);
                case "<>": return !(dl == dr);
                case ">": return (dl.CompareTo(dr) > 0);
                case ">=": return (dl.CompareTo(dr) >= 0);
                case "<": return (dl.CompareTo(dr) < 0);
                case "<=": return (dl.CompareTo(dr) <= 0);
                // Casting to int truncates toward zero before the bit operation: 5.9 "|" 2 becomes
                // 5 | 2 = 7, and 8 ">>" 1 gives 4.
                case ">>": return (int)dl >> (int)dr;
                case "<<": return (int)dl << (int)dr;
                case "|": return (int)dl | (int)dr;
                case "&": return (int)dl & (int)dr;
                case "|=": { int hp1 = (int)dl; int hp2 = (int)dr; return hp1 = hp1 | hp2; };
                case "&=": { int hp3 = (int)dl; int hp4 = (int)dr; return hp3 = hp3 & hp4; };
                default: return false;
            }
        }

        /// <summary>
        /// 计算操作两个值布尔操作
        /// </summary>
        /// <param name="bl">布尔值</param>
        /// <param name="br">布尔值</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>计算出的值</returns>
        public object computetwoboolean(bool bl, bool br, string so)
        {
            // bool.CompareTo orders false before true, so true ">" false is true.
            switch (so)
            {
                case ">": return bl.CompareTo(br) > 0;
                case ">=": return bl.CompareTo(br) >= 0;
                case "<": return bl.CompareTo(br) < 0;
                case "<=": return bl.CompareTo(br) <= 0;
                case "=": return bl == br;
                case "==": return bl == br;
                case "!=": return !(bl == br);
                case "<>": return !(bl == br);
                // Both values are already evaluated, so these only combine them and short-circuit
                // nothing.
                case "||": return (bl ? true : br);
                case "&&": return (bl ? br : false);
                default: return false;
            }
        }

        /// <summary>
        /// 计算操作两个值字符操作
        /// </summary>
        /// <param name="sl">字符串</param>
        /// <param name="sr">字符串</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>操作后的数值</returns>
        public object computetwostring(string sl, string sr, string so)
        {
            // string.CompareTo uses culture-sensitive ordering. Operands keep their quote
            // characters, so "+" on two quoted literals gives both literals joined, inner quotes
            // included.
            switch (so)
            {
                case "+": return sl + sr;
                case "=": return sl == sr;
                case "==": return sl == sr;
                case "!=": return sl != sr;
                case "<>": return sl != sr;
                case ">": return (sl.CompareTo(sr) > 0);
                case ">=": return (sl.CompareTo(sr) >= 0);
                case "<": return (sl.CompareTo(sr) < 0);
                case "<=": return (sl.CompareTo(sr) <= 0);
                default: return false;
            }
        }

        /// <summary>
        /// 计算操作两个值
        /// </summary>
        /// <param name="sl">左值</param>
        /// <param name="sr">右值</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>计算所得的值</returns>
        public object computetwo(string sl, string sr, string so)
        {
            // The order of the tests matters: "1" is always treated as a number, never as a
            // boolean or string. Example: ("3", "4", "<") gives true by number rules.
            if (checknumber(sl))
            {
                if (checknumber(sr))
                {
                    return computetwonumber(Convert.ToDouble(sl), Convert.ToDouble(sr), so);
                }
                else if (checkstring(sr))
                {
                    return computetwostring(sl, sr, so);
                }
            }
            else if (checkboolean(sl))
            {
                if (checkboolean(sr))
                {
                    return computetwoboolean(Convert.ToBoolean(sl), Convert.ToBoolean(sr), so);
                }
                else if (checkstring(sr))
                {
                    return computetwostring(sl, sr, so);
                }
            }
            else if (checkstring(sl))
            {
                return computetwostring(sl, sr, so);
            }
            // Reached when the left operand is empty or only quotes, or when a number or boolean
            // on the left meets such a right operand. A message string is returned instead of
            // throwing.
            return ("computetwo [" + sl + "][" + so + "][" + sr + "] sorry!");
        }

        /// <summary>
        /// 计算操作单个数值
        /// </summary>
        /// <param name="dou">操作数字</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>计算后的值</returns>
        public object computeonenumber(double dou, string so)
        {
            switch (so)
            {
                // Returns the new value without changing any variable. "!" on a number returns
                // false.
                case "++": return dou + 1.0;
                case "--": return dou - 1.0;
                default: return false;
            }
        }
        /// <summary>
        /// 计算操作单个字符串
        /// </summary>
        /// <param name="str">操作字符串</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>计算后的值</returns>
        public object computeonestring(string str, string so)
        {
            switch (so)
            {
                // "++" on text repeats it: "ab" gives "abab".
                case "++": return str + str;
                default: return false;
            }
        }

        /// <summary>
        /// 计算操作单个布尔值
        /// </summary>
        /// <param name="bo">操作布尔值</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>计算后的值</returns>
        public object computeoneboolean(bool bo, string so)
        {
            switch (so)
            {
                case "!": return !bo;
                default: return false;
            }
        }

        /// <summary>
        /// 计算操作一个数值
        /// </summary>
        /// <param name="str">操作数</param>
        /// <param name="so">操作符字符串</param>
        /// <returns>计算之后的数值</returns>
        public object computeone(string str, string so)
        {
            // Uses the same test order as computetwo: ("5", "++") gives 6.0, ("true", "!") gives
            // false, and ("ab", "++") gives "abab".
            if (checknumber(str))
            {
                return computeonenumber(Convert.ToDouble(str), so);
            }
            else if (checkboolean(str))
            {
                return computeoneboolean(Convert.ToBoolean(str), so);
            }
            else if (checkstring(str))
            {
                return computeonestring(str, so);
            }
            return ("computerone [" + str + "][" + so + "] sorry!");
        }

        /// <summary>
        /// Arraylist类扩展
        /// </summary>
        public class arraylistcopy
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            private arraylistcopy() { }

            /// <summary>
            /// 从对象开始到结束把ArrayList复制到另一个ArrayList中
            /// </summary>
            /// <param name="alist">要复制的ArrayList</param>
            /// <param name="ileft">开始对象位置</param>
            /// <param name="iright">结束对象位置</param>
            /// <returns>返回复制后或没有复制之前的对象</returns>
            public ArrayList copybewteento(ArrayList alist, int ileft, int iright)
            {
                // ileft is inclusive and iright exclusive: [a, b, c, d] with 1 and 3 gives [b, c].
                // An empty range returns null rather than an empty list. An index past the end
                // throws ArgumentOutOfRangeException from the ArrayList indexer.
                ArrayList al = new ArrayList();
                bool bl = false;
                for (int i = ileft; i < iright; i++)
                {
                    al.Add(alist[i]);
                    bl = true;
                }
                if (bl)
                    return al;
                else
                    return null;
            }

            /// <summary>
            /// 在对象范围外把ArrayList复制到另一个ArrayList中
            /// </summary>
            /// <param name="alist">要复制的ArrayList</param>
            /// <param name="ileft">开始对象位置</param>
            /// <param name="iright">结束对象位置</param>
            /// <returns>复制后或没有复制之前的对象</returns>
            public ArrayList copynotbetweento(ArrayList alist, int ileft, int iright)
            {
                // Keeps indices 0 to ileft-2, then "@", then iright+1 to the end. [a, b, c, d, e,
                // f] with 3 and 4 gives [a, b, "@", f], dropping c, d and e.
                ArrayList alc = new ArrayList();
                bool bl = false;
                for (int i = 0; i < ileft - 1; i++)
                {
                    alc.Add(alist[i]);
                    bl = true;
                }
                // "@" and the tail are added only when the prefix is not empty, so ileft of 1 or
                // less returns null whatever lies after iright.
                if (bl)
                {
                    alc.Add("@");
                    for (int i = iright + 1; i < alist.Count; i++)
                    {
                        alc.Add(alist[i]);
                        bl = true;
                    }
                }
                if (bl)
                    return alc;
                else
                    return null;
            }

            /// <summary>
            /// 获取子字符串出现的次数
            /// </summary>
            /// <param name="str">字符串</param>
            /// <param name="sin">子字符串</param>
            /// <returns>出现的次数</returns>
            public int getsubstringcount(string str, string sin)
            {
                // Counts matches that do not overlap, scanning left to right: "aaaa" with "aa"
                // gives 2. An empty sin gives 0. A start index equal to str.Length is allowed by
                // IndexOf and returns -1, which ends the loop.
                int ilen = 0;
                int iindex = 0;
                while (true)
                {
                    iindex = str.IndexOf(sin, iindex);
                    if (iindex >= 0 && sin.Length > 0)
                    {
                        iindex = iindex + sin.Length;
                        ilen++;
                    }
                    else
                        break;
                }
                return ilen;
            }
        }

        /// <summary>
        /// 用户操作符映射类
        /// </summary>
        public class operatormap
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            private operatormap() { }
            /// <summary>
            /// 操作符优先级映射
            /// </summary>
            /// <returns>返回映射表</returns>
            public map[] Map()
            {
                // A new array is built on every call, and all 30 slots are filled, with "%" in the
                // last. Brackets get 3; "*", "/" and "%" get 5; "+" and "-" get 10; comparisons
                // get 20; increments, compound assignments, bitwise operators and shifts get 40;
                // "!" gets 41, "||" 42 and "&&" 43.
                map[] Map = new map[30];

                Map[0] = new map(5, "*");
                Map[1] = new map(5, "/");
                Map[29] = new map(5, "%");
                Map[2] = new map(10, "+");
                Map[3] = new map(10, "-");
                Map[4] = new map(20, ">");
                Map[5] = new map(20, ">=");
                Map[6] = new map(20, "<");
                Map[7] = new map(20, "<=");
                Map[8] = new map(20, "<>");
                Map[9] = new map(20, "!=");
                Map[10] = new map(20, "==");
                Map[11] = new map(20, "=");
                Map[12] = new map(41, "!");
                Map[13] = new map(42, "||");
                Map[14] = new map(43, "&&");
                Map[15] = new map(40, "++");
                Map[16] = new map(40, "--");
                Map[17] = new map(40, "+=");
                Map[18] = new map(40, "-=");
                Map[19] = new map(40, "*=");
                Map[20] = new map(40, "/=");
                Map[21] = new map(40, "&");
                Map[22] = new map(40, "|");
                Map[23] = new map(40, "&=");
                Map[24] = new map(40, "|=");
                Map[25] = new map(40, ">>");
                Map[26] = new map(40, "<<");
                Map[27] = new map(3, "(");
                Map[28] = new map(3, ")");

                return Map;
            }

            /// <summary>
            /// 检测是否为左括号
            /// </summary>
            /// <param name="str">待检测字符</param>
            /// <returns>返回检测结果</returns>
            public bool checkleftbracket(string str)
            {
                return (str == "(");
            }

            /// <summary>
            /// 检测是否为右括号
            /// </summary>
            /// <param name="str">待检测字符</param>
            /// <returns>返回检测结果</returns>
            public bool checkrightbracket(string str)
            {
                return (str == ")");
            }

            /// <summary>
            /// 检测是否为括号字符
            /// </summary>
            /// <param name="str">检测的字符</param>
            /// <returns>返回检测结果</returns>
            public bool checkbracket(string str)
            {
                return ((str == "(") || (str == ")"));
            }

            /// <summary>
            /// 检测是否为操作字符
            /// </summary>
            /// <param name="scheck">检测的字符</param>
            /// <returns>返回检测结果</returns>
            public bool checkoperator(string scheck)
            {
                // Holds the same 30 strings as Map, so getmap finds a Map entry for every string
                // accepted here.
                string[] soo = new string[] { "+",
                                              "-",
                                              "*",
                                              "/","%",
                                              ">",">=",
                                              "<","<=","<>",
                                              "!=","==","=","!",
                                              "||","&&",
                                              "++","--","+=","-=","*=","/=",
                                              "&","|","&=","|=",">>","<<"
                                              ,")","("
                                            };
                bool b = false;
                for (int i = 0; i < soo.Length; i++)
                {
                    if (soo[i] == scheck)
                    {
                        b = true;
                        break;
                    }
                }
                return b;
            }

            /// <summary>
            /// 获取字符映射
            /// </summary>
            /// <param name="operators">操作字符</param>
            /// <returns>操作符映射</returns>
            public map getmap(string operators)
            {
                // Anything that is not an operator, such as operands, variable names or null, gets
                // priority 99. Map is rebuilt on every lookup.
                if (checkoperator(operators))
                {
                    foreach (map m1 in this.Map())
                    {
                        if (m1.operators == operators) return m1;
                    }
                }
                return new map(99, operators);
            }

            /// <summary>
            /// 获取操作字符的优先级
            /// </summary>
            /// <param name="operator1">操作字符</param>
            /// <returns>返回操作符优先级</returns>
            public int getprior(string operator1)
            {
                // "*" gives 5, and "x" gives 99.
                return getmap(operator1).priority;
            }

            /// <summary>
            /// 获取两个操作符的优先级差别
            /// </summary>
            /// <param name="loperator">左操作符</param>
            /// <param name="roperator">右操作符</param>
            /// <returns>返回优先级差别</returns>
            public int getmaxprior(string loperator, string roperator)
            {
                // Left priority minus right: ("+", "*") gives 10-5 = 5, ("*", "+") gives -5, and
                // equal priorities give 0.
                return (getmap(loperator).priority - getmap(roperator).priority);
            }

            /// <summary>
            /// 判断是否为变量
            /// </summary>
            /// <param name="svar">检测变量名</param>
            /// <returns>判断结果</returns>
            public bool isvar(string svar)
            {
                // True when the first character is a lowercase ASCII letter or has a character
                // code from 0 to 9 (Convert.ToChar(9) is the character with code 9, not the
                // digit). "x1" gives true; "X" and "1x" give false. An empty string throws
                // IndexOutOfRangeException.
                if ((svar[0] >= '\0' && svar[0] <= Convert.ToChar(9)) ||
                    (svar[0] >= 'a' && svar[0] <= 'z')) return true;
                else
                    return false;
            }

            /// <summary>
            /// 操作优先级映射结构体
            /// </summary>
            public struct map
            {
                public int priority; //优先级
                public string operators; //操作符

                /// <summary>
                /// 构造函数
                /// </summary>
                /// <param name="iprior">优先级</param>
                /// <param name="soperator">操作符</param>
                public map(int iprior, string soperator)
                {
                    priority = iprior;
                    operators = soperator;
                }
            }
        }
    }
}

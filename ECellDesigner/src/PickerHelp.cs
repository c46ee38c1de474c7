/*
 * Converts between spreadsheet references such as "$C12" or "A1:B3" and 1-based column and row
 * numbers with absolute flags. Columns are written with the letters A to Z as base-26 digits worth
 * 1 to 26, so "AB" is 1*26+2 = 28. ColRowToRefStr and AreaToRefStr build the text, RefStrToColRow
 * parses one reference, and RefStrToRange splits an area on its colon and parses each side. The
 * static constructor creates the single shared instance, and the instance constructor is private.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ECellDesigner
{
    public class PickerHelp
    {

        /// <summary>
        /// 单件实例
        /// </summary>
        public static PickerHelp S_Instance;

        /// <summary>
        /// Maps '@' to 0 and 'A' through 'Z' to 1 through 26; it serves both as the set of column
        /// characters and as their digit values.
        /// </summary>
        static Dictionary<char, int> s_az;
        
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static PickerHelp()
        {
            S_Instance = new PickerHelp();

            s_az = new Dictionary<char, int>();
            for (int i = 0; i <= 26; i++)
            {
                s_az.Add((char)('@' + i), i);
            }
        }

        private PickerHelp()
        {
            
        }

        /// <summary>
        /// 转成字符。如 (4,4,true,false)->"$D4"
        /// </summary>
        /// <param name="ACol"></param>
        /// <param name="ARow"></param>
        /// <param name="AbsCol"></param>
        /// <param name="AbsRow"></param>
        /// <returns></returns>
        public string ColRowToRefStr(int ACol, int ARow, bool AbsCol, bool AbsRow)
        {
            StringBuilder s = new StringBuilder();
            if (AbsCol)
            {
                s.Append("$");
            }

            // Columns come in 1-based and are worked on 0-based. Each letter is a base-26 digit, and
            // each higher one is offset by one. Examples: 1→"A", 26→"Z", 27→"AA", 52→"AZ", 53→"BA", 702→"ZZ",
            // 703→"AAA".
            ACol--;

            // Digits are collected least significant first; a column of 1 makes ACol 0 and yields
            // the single digit that becomes "A".
            List<int> l = new List<int>();
            if (ACol == 0)
                l.Add(0);

            int maxValue = 26;
            bool bFirst = true;

            // The lowest digit is a plain remainder, and each higher one decrements first. Trace
            // for 27: ACol 26 gives digit 0 and leaves 1, then 1-1 gives digit 0 and leaves 0, so
            // the list is [0,0].
            while (ACol != 0)
            {
                if (bFirst)
                {
                    l.Add(ACol % 26);
                    bFirst = false;
                    maxValue = 27;
                }
                else
                {
                    ACol--;
                    l.Add(ACol % 26);
                }
                ACol = ACol / 26;
            }

            // The top digit is still 0-based, so add 1 to make 0 print as 'A' rather than '@'.
            if (l.Count >= 1)
                l[l.Count - 1] = l[l.Count - 1] + 1;

            // Reversed to most significant first: the top digit is printed from '@' and every
            // other one from 'A', so the bumped [0,1] becomes [1,0] and prints "AA".
            bFirst = true;
            l.Reverse();
            int n = 0;
            foreach (int ch in l)
            {
                if (bFirst)
                {
                    s.Append((Char)('@' + ch));
                    bFirst = false;
                }
                else
                {
                    int tempValue = ch - 26;
                    int tempAppend = 0;
                    if (tempValue < 0)
                    {
                        tempAppend = ch;
                    }
                    s.Append((Char)('A' + tempAppend));
                    if (tempValue >= 0)
                    {
                        s[n] = (Char)(s[n] + 1);
                    }
                }
                n++;
            }

            // The row is appended as given, after an optional '$' for an absolute row.
            if (AbsRow)
            {
                s.Append("$");
            }

            s.Append(ARow.ToString());

            return s.ToString();
        }
        /// <summary>
        /// 转成字符。如 (4,4,4,4,true,false,false,false)->"$D4:D4" 
        /// </summary>
        /// <param name="Col1"></param>
        /// <param name="Row1"></param>
        /// <param name="Col2"></param>
        /// <param name="Row2"></param>
        /// <param name="AbsCol1"></param>
        /// <param name="AbsRow1"></param>
        /// <param name="AbsCol2"></param>
        /// <param name="AbsRow2"></param>
        /// <returns></returns>
        public string AreaToRefStr(int Col1, int Row1, int Col2, int Row2,
            bool AbsCol1, bool AbsRow1, bool AbsCol2, bool AbsRow2)
        {
            // Equal corners yield one reference instead of an area, e.g. (2,5,2,5) gives "B5";
            // otherwise both corners are joined by ':', each with its own absolute flags.
            if (Col1 == Col2 && Row1 == Row2)
            {
                return ColRowToRefStr(Col1, Row1, AbsCol1, AbsRow1);
            }

            return ColRowToRefStr(Col1, Row1, AbsCol1, AbsRow1) + ":" + ColRowToRefStr(Col2, Row2, AbsCol2, AbsRow2);
        }
        /// <summary>
        /// 字符转成int,int,bool,bool
        /// </summary>
        /// <param name="ss"></param>
        /// <param name="ACol"></param>
        /// <param name="ARow"></param>
        /// <param name="AbsCol"></param>
        /// <param name="AbsRow"></param>
        /// <returns></returns>
        public bool RefStrToColRow(string ss, out int ACol, out int ARow, out bool AbsCol, out bool AbsRow)
        {
            // Accepts an optional '$', letters, an optional '$' and digits. Any failure returns
            // false, with the outputs possibly partly set. Example: "$c12" is upper-cased to
            // "$C12" and gives column 3, row 12, AbsCol true and AbsRow false.
            ACol = 0;
            ARow = 0;
            ss = ss.ToUpper();
            int strLen = 0;
            int rowLen = 0;
            AbsCol = false;
            AbsRow = false;

            if (ss.Length < 1)
                return false;

            if (ss[strLen] == '$')
            {
                strLen++;
                AbsCol = true;
            }

            int i = strLen;
            // The scan stops at the first non-letter; if the string is all letters, no break
            // happens, strLen keeps its start value, and a later check returns false.
            for (; i < ss.Length; i++)
            {
                if (!s_az.ContainsKey(ss[i]))
                {
                    strLen = i;
                    break;
                }
            }
            if (strLen == 0)
                return false;

            string temp = ss.Substring(AbsCol ? 1 : 0, (strLen - (AbsCol ? 1 : 0)));
            for (int j = 0; j < temp.Length; j++)
            {
                int tempValue;
                if (s_az.TryGetValue(temp[j], out tempValue))
                {
                    // Each letter is weighted by its place: "AB" gives 1*26 + 2 = 28, matching
                    // ColRowToRefStr.
                    ACol += (int)((Math.Pow(26, (temp.Length - 1 - j)))) * (tempValue);
                }
                else
                {
                    return false;
                }
            }

            if (strLen >= ss.Length)
            {
                return false;
            }
            if (ss[strLen] == '$')
            {
                strLen++;
                AbsRow = true;
            }

            rowLen = strLen;
            for (; rowLen < ss.Length; rowLen++)
            {
                // Everything after the optional row '$' must be digits: "B$7" gives row 7 with
                // AbsRow true, while "B7x" is rejected.
                if (ss[rowLen] < '0' || ss[rowLen] > '9')
                {
                    return false;
                }
            }

            // An empty row part, as in "A$", reaches strToInt as "" and returns true with row -1;
            // a digit run beyond int range makes int.Parse throw.
            ARow = strToInt(ss.Substring(strLen));

            return true;
        }
        private int strToInt(string str)
        {
            if (string.IsNullOrEmpty(str))
                return -1;
            return int.Parse(str);
        }
        /// <summary>
        /// 字符转成区域
        /// </summary>
        /// <param name="ss"></param>
        /// <param name="Area"></param>
        /// <returns></returns>
        public bool RefStrToRange(string ss, out CellPickerEventArgs Area, out bool AbsCol, out bool AbsRow)
        {
            Area = new CellPickerEventArgs();
            bool bReuslt = false;
            // Only the first ':' splits the text, so "A1:B2:C3" fails on its second part.
            int comma = ss.IndexOf(':');
            int col, row;
            if (comma < 0)
            {
                // A single reference becomes an area whose two corners are equal.
                bReuslt = PickerHelp.S_Instance.RefStrToColRow(ss, out col, out row, out AbsCol, out AbsRow);
                if (bReuslt)
                {
                    Area.BeginCol = col;
                    Area.BeginRow = row;
                    Area.EndCol = col;
                    Area.EndRow = row;
                }
            }
            else
            {
                // Begin is filled even when the left part fails, and the right part is parsed only
                // after the left succeeds. AbsCol and AbsRow come from the last part parsed, so
                // for "$A1:B2" they are false.
                bReuslt = PickerHelp.S_Instance.RefStrToColRow(ss.Substring(0, comma), out col, out row, out AbsCol, out AbsRow);
                Area.BeginCol = col;
                Area.BeginRow = row;
                if (bReuslt)
                {
                    bReuslt = PickerHelp.S_Instance.RefStrToColRow(ss.Substring(comma + 1), out col, out row, out AbsCol, out AbsRow);
                    Area.EndCol = col;
                    Area.EndRow = row;
                }
            }
            return bReuslt;
        }
 
    }
}

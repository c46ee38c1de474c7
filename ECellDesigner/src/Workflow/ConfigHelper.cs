/*
 * Writes a selected cell position as a "[x,y]" string, reads the two numbers back, and checks
 * whether a string has that bracketed shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace ECellDesigner.Workflow
{
    class ConfigHelper
    {
        #region 【配置数据】


        #region "选中区域字符串" 【】

        /// <summary>
        /// For x = 3 and y = 7 this gives "[3,7]".
        /// </summary>
        public static string S_SetSelectAreaString(int x, int y)
        {
            string SelectAreaString = "[" + x+ "," + y + "]" ;
            return SelectAreaString;
        }

        public static void S_GetSelectAreaXY(string str,out int x,out int y)
        {
            // The first and last characters are removed and the rest split on commas, so "[3,7]"
            // becomes "3,7" and then x = 3, y = 7.
            str=str.Remove(0,1);
            str = str.Remove(str.Length-1);
            string[] xystr = str.Split(new char[] { ',' });
            x =Convert.ToInt32(xystr[0]);
            y = Convert.ToInt32(xystr[1]);

        }

        /// <summary>
        /// 通过选中区域字符串，判断是否选中区域对象
        /// </summary>
        public static bool S_IsSelectArea(string str)
        {
            bool IsSelectArea = false;

            // A null or empty string is never a selected area.
            if (string.IsNullOrEmpty(str))
            {
                return IsSelectArea = false;
            }

            #region 判断 str[0] 是否 [
            char i = str[0];
            if (i.ToString() == "[") 
            {
                IsSelectArea = true;
            }
            else 
            {
                IsSelectArea = false;
            }
            #endregion

            #region 判断 str 是否包含逗号
            if (IsSelectArea && str.Contains(','))
            {
                IsSelectArea = true;
            }
            else 
            {
                IsSelectArea = false;
            }
	        #endregion

            #region 判断str[str.lenth-1] 是否 ]
            // Only the shape is tested: starts with '[', contains a comma, ends with ']'; whether
            // the parts are numbers is not checked.
            if (IsSelectArea && str[str.Length-1].ToString() == "]") 
            {
                IsSelectArea = true;
            }
            else 
            {
                IsSelectArea = false;
            }
            #endregion

            return IsSelectArea;
        }

        #endregion
        #endregion

    }
}

/*
 * Compares two strings as values of the first type in a fixed list that can parse both, so the
 * operator classes get numeric, date or text ordering from one place. CanConvert tries the type
 * names in table order, and Compare then orders the two converted objects with Comparer.Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace PELRILOR.ExpressionValidate
{
    class CompareHelper
    {
        /// <summary>
        /// Order matters. "10" and "9" both parse as Decimal first, so Compare gives a positive
        /// result (10 &gt; 9), whereas compared as text "10" would sort before "9".
        /// </summary>
        private static string[] _typeTable = new string[] 
        {
            "System.Decimal",
            "System.DateTime",
            "System.Double",
            "System.Int32",
            "System.String"
        };

        private TypeConverter _converter;

        /// <summary>
        /// Both strings must convert with the same type. Any exception from the converter moves on
        /// to the next type name, and if none succeeds, both outs are null and false is returned.
        /// </summary>
        private bool CanConvert(string from, string to, out object objfrom, out object objto)
        {
            for (int i = 0; i < _typeTable.Length; i++)
            {
                try
                {
                    _converter = TypeDescriptor.GetConverter(Type.GetType(_typeTable[i]));
                    objfrom = _converter.ConvertFromString(from);
                    objto = _converter.ConvertFromString(to);
                    return true;
                }
                catch
                {
                    continue;
                }
            }
            objfrom = null;
            objto = null;
            return false;
        }

        public int Compare(string CompareFrom, string CompareTo)
        {
            object objfrom, objto;
            if (!CanConvert(CompareFrom, CompareTo, out objfrom, out objto))
            {
                throw new Exception("输入类型错误,未知类型或比较类型不匹配");
            }
            return Comparer.Default.Compare(objfrom, objto);
        }
    }
}

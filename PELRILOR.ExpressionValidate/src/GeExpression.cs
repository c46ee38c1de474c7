/*
 * Operator ">=". The string overload passes when CompareHelper's result is zero or more. The
 * generic overload returns true for two defaults and false when only one is default; otherwise it
 * returns CompareTo(b) >= 0.
 */
using System;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 大于等于
    /// </summary>
    public class GeExpression : Expression
    {
        public override string Name
        {
            get
            {
                return ">=";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            return new CompareHelper().Compare(a, b) >= 0;
        }

        public override bool Vailitate<T>(T a, T b)
        {
            if (object.Equals(a, default(T)))
            {
                if (object.Equals(b, default(T)))
                {
                    return true;
                }
            }
            if (object.Equals(a, default(T)) || object.Equals(b, default(T)))
            {
                return false;
            }
            return a.CompareTo(b) >= 0;
        }
    }
}

/*
 * Equality operator "=". The string overload compares through CompareHelper and throws when the
 * two strings share no convertible type. The generic overload treats two defaults as equal and a
 * single default as unequal, then falls back to CompareTo.
 */
using System;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 等于表达式
    /// </summary>
    public class EqExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "=";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            return new CompareHelper().Compare(a, b) == 0;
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
            return a.CompareTo(b) == 0;
        }
    }
}

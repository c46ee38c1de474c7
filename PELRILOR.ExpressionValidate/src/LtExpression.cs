/*
 * Strict "<" operator. The string overload needs a negative CompareHelper result; for example, "9"
 * against "10" passes because both parse as Decimal. The generic overload otherwise checks
 * CompareTo(b) < 0.
 */
using System;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 小于
    /// </summary>
    public class LtExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "<";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            return new CompareHelper().Compare(a,b) < 0;
        }

        public override bool Vailitate<T>(T a, T b)
        {
            // Two defaults are equal, so neither is less; one default alone gives false too.
            if (object.Equals(a, default(T)))
            {
                if (object.Equals(b, default(T)))
                {
                    return false;
                }
            }
            if (object.Equals(a, default(T)) || object.Equals(b, default(T)))
            {
                return false;
            }
            return a.CompareTo(b) < 0;
        }
    }
}

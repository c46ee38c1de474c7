/*
 * Strict ">" operator. The string overload requires a positive CompareHelper result; for example,
 * "10" against "9" passes because both parse as Decimal. The generic overload otherwise checks
 * CompareTo(b) > 0.
 */
using System;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 大于表达式
    /// </summary>
    public class GtExpression : Expression
    {
        public override string Name
        {
            get
            {
                return ">";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            return new CompareHelper().Compare(a, b) > 0;
        }

        public override bool Vailitate<T>(T a, T b)
        {
            // Two defaults are equal, so neither is greater; one default alone fails too.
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
            return a.CompareTo(b) > 0;
        }
    }
}

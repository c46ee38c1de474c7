/*
 * Operator "!=", the negation of EqExpression in every case. The string overload negates a zero
 * CompareHelper result and still throws on unconvertible input. The generic overload returns false
 * for two defaults and true when exactly one is default; otherwise it checks CompareTo(b) != 0.
 */
using System;

namespace PELRILOR.ExpressionValidate
{
    public class UnEqExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "!=";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            return !(new CompareHelper().Compare(a, b) == 0);
        }

        public override bool Vailitate<T>(T a, T b)
        {
            if (object.Equals(a, default(T)))
            {
                if (object.Equals(b, default(T)))
                {
                    return false;
                }
            }
            if (object.Equals(a, default(T)) || object.Equals(b, default(T)))
            {
                return true;
            }
            return !(a.CompareTo(b) == 0);
        }
    }
}

using System;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 不等于空
    /// </summary>
    public class UnEqNullExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "不为空";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            // Only the first argument is checked; the expected value is ignored.
            return !String.IsNullOrEmpty(a);
        }

        public override bool Vailitate<T>(T a, T b)
        {
            // True if a is non-default; the expected value is ignored.
            return !object.Equals(a, default(T));
        }
    }
}

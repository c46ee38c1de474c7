using System;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 等于空
    /// </summary>
    public class EqNullExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "为空";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            // Null or "" both count as empty; b is ignored.
            return String.IsNullOrEmpty(a);
        }

        public override bool Vailitate<T>(T a, T b)
        {
            // True when a is default; b is ignored.
            return object.Equals(a, default(T));
        }
    }
}

/*
 * Negated substring operator: passes when the first value, as text, does not contain the second.
 */
using System;
using System.ComponentModel;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 不包含
    /// </summary>
    public class UnLikeExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "不包含";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            return !a.Contains(b);
        }

        public override bool Vailitate<T>(T a, T b)
        {
            try
            {
                // Two default values contain each other, as LikeExpression says, so this is false.
                if (object.Equals(a, default(T)))
                {
                    if (object.Equals(b, default(T)))
                    {
                        return false;
                    }
                }
                // When exactly one value is default, this also returns false, so it is not the
                // plain negation of LikeExpression. For int, a = 5 and b = 0 make both operators
                // return false.
                if (object.Equals(a, default(T)) || object.Equals(b, default(T)))
                {
                    return false;
                }
                String astr = a.ToString(); String bstr = b.ToString();
                return !astr.Contains(bstr);
            }
            catch (Exception e)
            {
                // Any exception is rethrown as System.ComponentModel.WarningException with the
                // original as the inner exception; LikeExpression returns false in the same place
                // instead.
                throw new WarningException("流程流向条件配置错误！",e);
            }
        }
    }
}

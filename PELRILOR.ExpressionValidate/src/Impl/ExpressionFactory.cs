/*
 * Maps an operator string to a new instance of the matching Expression subclass.
 * Expression.Factory uses Instance unless another factory is assigned.
 */
namespace PELRILOR.ExpressionValidate.Impl
{
    class ExpressionFactory : IExpressionFactory
    {
        /// <summary>
        /// A single shared instance. Create keeps no state and returns a fresh object on each call.
        /// </summary>
        public static readonly IExpressionFactory Instance = new ExpressionFactory();

        /// <summary>
        /// 根据指定的表达式获取指定的表达式
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        public Expression Create(string express)
        {
            Expression exp = null;
            // Each case string equals the Name of the class it creates. Matching is exact, with no
            // trimming, and any other string, including null, returns null.
            switch (express)
            {
                case "=":
                    exp = new EqExpression();
                    break;
                case ">":
                    exp = new GtExpression();
                    break;
                case ">=":
                    exp = new GeExpression();
                    break;
                case "<":
                    exp = new LtExpression();
                    break;
                case "<=":
                    exp = new LeExpression();
                    break;
                case "!=":
                    exp = new UnEqExpression();
                    break;
                case "包含":
                    exp=new LikeExpression();
                    break;
                case "不包含":
                    exp=new UnLikeExpression();
                    break;
                case "为空":
                    exp=new EqNullExpression();
                    break;
                case "不为空":
                    exp = new UnEqNullExpression();
                    break;
                default:
                    return null;
            }
            return exp;
        }
    }
}

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 表达式工程接口IExpressionFactory
    /// </summary>
    public interface IExpressionFactory
    {
        /// <summary>
        /// 根据指定的表达式获取指定的表达式
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        Expression Create(string express);
    }
}

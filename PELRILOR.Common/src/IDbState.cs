namespace PELRILOR.Common
{
    /// <summary>
    /// 带数据状态的对象
    /// </summary>
    public interface IDbState
    {
        /// <summary>
        /// 数据状态
        /// </summary>
        DataState DataState { get; set; }
    }
}

namespace PELRILOR.Common
{
    
    #region   IState<T>
    /// <summary>
    /// 返回当前实例的接口
    /// </summary>
    public interface IState<T> where  T:class
    {
        /// <summary>
        /// 当前修改的实例
        /// </summary>
        T CurrentInstanceInfo { get; set; }
    }
    #endregion
}

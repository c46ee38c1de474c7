namespace DrameTix.SystemPlatReference
{ 
    /// <summary>
    /// 公用服务连接接口
    /// </summary>
    public interface IClientProxy
    {
        /// <summary>
        /// 服务端连接管道
        /// </summary>
        SystemPlatServiceClient SystemServer { get; }
    }
}

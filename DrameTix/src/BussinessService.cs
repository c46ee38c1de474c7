/*
 * Holds one process-wide WCF proxy to the system platform service, created when this class is
 * first used.
 */
using System.ServiceModel;


using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix
{
    /// <summary>
    /// 用于管理客户端操作的可用服务
    /// </summary>
    public static class BussinessService
    {
        #region 成员变量
        
        /// <summary>
        /// The parameterless constructor reads its endpoint from client configuration, and every
        /// caller shares this single instance.
        /// </summary>
        public static readonly SystemPlatServiceClient SystemPlatService = new SystemPlatServiceClient();

        #endregion
    }
}

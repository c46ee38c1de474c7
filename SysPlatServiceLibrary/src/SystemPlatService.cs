/*
 * A WCF service that is a SystemPlat built over SystemFactory.Instance and adds contract
 * operations for the current user and the operation log. Every member forwards to the base's
 * CurrentUser or LogView objects.
 */
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using System.ServiceModel;
using PELRILOR.Factory;
using PELRILOR.SysManager.Imp;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
   public interface ISystemPlatService:ISystem,ILogView
    {
        [OperationContract()]
        PersonInfo getCurrentUser();
        [OperationContract()] // ILogView不是协定：日志列表在此声明为操作
        new System.Collections.Generic.List<LogInfo> OperateLogs(System.DateTime from, System.DateTime to);
    }
    public class SystemPlatService:SystemPlat,ISystemPlatService
    {
        public SystemPlatService()
            : base(SystemFactory.Instance)
        {
        }
        #region ISystemPlatService Members

        public PersonInfo getCurrentUser()
        {
            return  CurrentUser.CurrentInstanceInfo;
        }

        public System.Collections.Generic.List<LogInfo> OperateLogs(System.DateTime from, System.DateTime to)
        {
            return LogView.OperateLogs(from, to);
        }

        public System.Collections.Generic.List<LogInfo> OperateLogs(string logger, System.DateTime from, System.DateTime to)
        {
            return LogView.OperateLogs(logger, from, to);
        }

        public LogInfo GetLastLog(string logger)
        {
            return LogView.GetLastLog(logger);
        }

        #endregion
    }
}

/*
 * Publishes the inherited Level operations as a WCF service and adds one operation that stores a
 * LevelInfo on the service instance.
 */
using PELRILOR.SysManager;
using PELRILOR.Common;
using System.ServiceModel;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
    public interface ILevelService : ILevels
    {
        [OperationContract]
        void setCurrentInstanceInfo(PELRILOR.SysManager.Model.LevelInfo info);
    }
    public class LevelService:PELRILOR.SysManager.Imp.Level,ILevelService
    {
        public PELRILOR.SysManager.Model.LevelInfo CurrentInstanceInfo { get; set; } // Level不记当前级别，由服务保存

        #region ILevelService Members


        /// <summary>
        /// Overwrites any earlier value, and passing null clears it.
        /// </summary>
        public void setCurrentInstanceInfo(PELRILOR.SysManager.Model.LevelInfo info)
        {
           CurrentInstanceInfo = info;
        }

        #endregion
    }
}

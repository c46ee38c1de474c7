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

        #region ILevelService Members


        public void setCurrentInstanceInfo(PELRILOR.SysManager.Model.LevelInfo info)
        {
           CurrentInstanceInfo = info;
        }

        #endregion
    }
}

using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using System.ServiceModel;
using PELRILOR.Factory;
using PELRILOR.SysManager.Imp;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
   public interface ISystemPlatService:ISystem,ILogs
    {
        [OperationContract()]
        PersonInfo getCurrentUser();
    }
    public class SystemPlatService:SystemPlat,ISystemPlatService
    {
        public SystemPlatService()
            : base((ISystemFactory)SystemFactory.Instance)
        {
        }
        #region ISystemPlatService Members

        public PersonInfo getCurrentUser()
        {
            return  CurrentUser.CurrentInstanceInfo;
        }

        #endregion
    }
}

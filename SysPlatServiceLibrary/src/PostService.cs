/*
 * Publishes the inherited Post operations as a WCF service. It adds one call to set the current
 * PostInfo on the service instance and one to return the inherited person collection.
 */
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using System.ServiceModel;
using PELRILOR.SysManager.Imp;
using System.Collections.Generic;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
    public interface IPostService:IPost
    {
        [OperationContract()]
        IList<PersonInfo> getPersonCollection();
        [OperationContract()]
        void setCurrentInstanceInfo(PostInfo info);
    }
    public class PostService:Post,IPostService
    {

        #region IPostService Members

        public IList<PELRILOR.SysManager.Model.PersonInfo> getPersonCollection()
        {
         // Returned without copying, so the caller gets the inherited list itself.
         return this.PersonCollection;
        }
        public void setCurrentInstanceInfo(PostInfo info)
        {
            this.CurrentInstanceInfo = info;
        }

        #endregion
    }
}

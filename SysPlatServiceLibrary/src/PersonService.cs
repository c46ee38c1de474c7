/*
 * Exposes the inherited Person behaviour as a WCF service. It adds operations to get and set the
 * current PersonInfo, and methods that return the person's rights, posts, organizations and
 * groups. The current instance is state on the service object: setCurrentInstanceInfo stores it
 * and getRightCollection reads it, so a caller sets it before asking for rights.
 */
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ServiceModel;
using PELRILOR.SysManager.Imp;
using System.Linq;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
    [ServiceKnownType(typeof(IRight))]
   public interface IPersonService : IPerson { 
       [OperationContract]
       PersonInfo getCurrentInstanceInfo();
       [OperationContract()]
       void setCurrentInstanceInfo(PersonInfo info);
       [OperationContract()]
       IList<RightInfo> getRightCollection(RightCategory right);
       [OperationContract()]
       IList<PostInfo> getPostCollection();
       [OperationContract()]
       OrganizationInfo getPrimOrganization();
       [OperationContract()]
       IList<OrganizationInfo> getPostOrganization();
       [OperationContract()]
       IList<GroupInfo> getBelongGroup();
    }
    public class PersonService:PELRILOR.SysManager.Imp.Person,IPersonService
    {

        #region INewInstance Members


        public PersonInfo getCurrentInstanceInfo()
        {
            return CurrentInstanceInfo;
        }

        public void setCurrentInstanceInfo(PersonInfo info)
        {
            this.CurrentInstanceInfo = info;
        }
        #endregion

        #region IPersonService Members

        public IList<RightInfo> getRightCollection(RightCategory right)
        {
            // A new Right is built on each call and given the stored CurrentInstanceInfo together
            // with the requested category.
            return new Right().getManagerRights(CurrentInstanceInfo, right);
        }

        public IList<PostInfo> getPostCollection()
        {
            // ToList copies the inherited collection into a new list for the reply, whereas
            // getPostOrganization returns the inherited list as it is.
            return this.PostCollection.ToList();
        }

        public OrganizationInfo getPrimOrganization()
        {
            return this.PrimOrganization;
        }

        public IList<OrganizationInfo> getPostOrganization()
        {
            return this.PostOrganization;
        }

        public IList<GroupInfo> getBelongGroup()
        {
            return this.BelongGroup.ToList();
        }

        #endregion
    }


}

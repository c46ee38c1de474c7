/*
 * Serves one organization, a department, group or company, over WCF by passing almost every call
 * to a single IOrganization held in _org. The Org property creates a department organization on
 * first use, so Load or LoadInstance must run first to work with any other type. Load builds the
 * organization through the system factory from a type, while LoadInstance picks the type from the
 * runtime class of an OrganizationInfo and then makes it the current instance. Both replace _org
 * and _orgtype, and every later call works on the replacement.
 */
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using PELRILOR.SysManager.Imp;
namespace SysPlatServiceLibrary
{
    /// <summary>
    /// The ServiceKnownType entries let the WCF serializer carry the company, department and group
    /// subclasses where the contract only declares OrganizationInfo.
    /// </summary>
    [ServiceContract()]
    [ServiceKnownType(typeof(CompanyInfo))]
    [ServiceKnownType(typeof(DepartementInfo))]
    [ServiceKnownType(typeof(GroupInfo))]
    public interface IOrganizationServer : IOrganization
    {
         [OperationContract]
        void Load(OrganizationType type);
         [OperationContract]
         void LoadInstance(OrganizationInfo info);
         [OperationContract]
         void setCurrentInstanceInfo(OrganizationInfo info);
         [OperationContract()]
         OrganizationType getInstanceType();
         [OperationContract()]
         CompanyInfo getCompanyInfo();
         [OperationContract()]
         IList<PostInfo> getPostCollection();
         [OperationContract()]
         IList<PostInfo> getBelongPost();
         [OperationContract()]
         IList<PersonInfo> getPersonCollection();
         [OperationContract()]
         IList<PersonInfo> getBelongPerson();
    }

    public class OrganizationServer : IOrganizationServer
    {
        /// <summary>
        /// Starts as Departement, the same type the Org getter loads lazily, so getInstanceType
        /// gives a matching answer even before any explicit Load.
        /// </summary>
        private OrganizationType _orgtype = OrganizationType.Departement;
        /// <summary>
        /// Stays null until Load, LoadInstance or the first read of Org, and is replaced whole by
        /// each later Load or LoadInstance.
        /// </summary>
        private IOrganization _org;
        public OrganizationServer()
        {
        }
        public IOrganization Org
        {
            get
            {
                // The first member used without a prior Load creates a department organization
                // here, and that member then works on it.
                if (_org == null)
                    Load(OrganizationType.Departement);
                return _org;
            }
        }

        #region IOrganizationServer Members
        public OrganizationInfo CompanyInfo
        {
            get { return Org.CompanyInfo; }
        }

        public void setCurrentInstanceInfo(OrganizationInfo info)
        {
            // Goes through Org, so calling this before any Load first creates a department
            // organization and sets the instance on that one.
            this.CurrentInstanceInfo = info;
        }

        public PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo> OrganizationMap
        {
            get { return Org.OrganizationMap; }
        }

        public IList<PostInfo> Posts
        {
            get { return Org.Posts; }
        }

        public IList<PostInfo> BelongPost
        {
            get { return Org.BelongPost; }
        }

        public IEntryList<PersonInfo> PersonCollection
        {
            get { return Org.PersonCollection; }
        }

        public IList<PersonInfo> BelongPerson
        {
            get { return Org.BelongPerson; }
        }

        #endregion

        #region ICommand<OrganizationInfo> Members
        public ILinqCommand<OrganizationInfo> Command
        {
            get { return Org.Command; }
        }

        public OrganizationInfo CurrentInstanceInfo
        {
            get
            {
                return Org.CurrentInstanceInfo;
            }
            set
            {
                Org.CurrentInstanceInfo = value;
            }
        }

        public OrganizationInfo getInstance(System.Guid Id)
        {
            return Org.getInstance(Id);
        }

        public IList<OrganizationInfo> GetAll()
        {
            return Org.GetAll();
        }

        #endregion

        #region ISaveCommand<OrganizationInfo> Members

        public void Save(OrganizationInfo item)
        {
            Org.Command.Save(item);
        }

        public void Save(System.Collections.Generic.IEnumerable<OrganizationInfo> data)
        {
            Org.Command.Save(data);
        }

        #endregion

        #region IAddCommand<OrganizationInfo> Members

        public void Add(OrganizationInfo item)
        {
           Org.Command.Add(item);
        }

        public void Add(System.Collections.Generic.IEnumerable<OrganizationInfo> data)
        {
            Org.Command.Add(data);
        }

        #endregion

        #region IUpdateCommand<OrganizationInfo> Members

        public void Update(OrganizationInfo item)
        {
            Org.Command.Update(item);
        }

        public void Update(System.Collections.Generic.IEnumerable<OrganizationInfo> data)
        {
            Org.Command.Update(data);
        }

        #endregion

        #region IDeleteCommand<OrganizationInfo> Members

        public void Remove(OrganizationInfo item)
        {
            Org.Command.Remove(item);
        }

        public void Remove(System.Collections.Generic.IEnumerable<OrganizationInfo> data)
        {
            Org.Command.Remove(data);
        }


        #endregion
        #region ITreeCreator<OrganizationInfo> Members

        public PELRILOR.Common.IComponent<OrganizationInfo> BuildTree(OrganizationInfo root)
        {
            return Org.BuildTree(root);
        }

        public PELRILOR.Common.IComponent<OrganizationInfo> BuildTree()
        {
            return Org.BuildTree();
        }

        public OrganizationInfo CreateRoot()
        {
            return Org.CreateRoot();
        }

        public void SetBuilder(PELRILOR.Common.IComponentBuilder<OrganizationInfo> builder)
        {
            Org.SetBuilder(builder);
        }

        /// <summary>
        /// True only when the organization map holds a node whose data id matches parentId.
        /// </summary>
        public bool hasRoot(object parentId)
        {
            return Org.OrganizationMap.FindByDataId(parentId) != null;
        }

        public OrganizationInfo GetRoot(OrganizationInfo root)
        {
            return Org.GetRoot(root);
        }

        /// <summary>
        /// Finds the parent's node in the organization map and lists the children of that node.
        /// </summary>
        public System.Collections.Generic.IList<OrganizationInfo> GetChilds(OrganizationInfo parent)
        {
            return Org.OrganizationMap.Find(parent).ChildToList();
        }

        /// <summary>
        /// Lists the children at the top of the organization map.
        /// </summary>
        public IList<OrganizationInfo> GetFailingDefault()
        {
            return Org.OrganizationMap.ChildToList();
        }

        #endregion

        #region INewInstance Members



        public IList<PELRILOR.SysManager.Model.PostInfo> getPostCollection()
        {
            return Org.Posts;
        }

        public IList<PostInfo> getBelongPost()
        {
           return Org.BelongPost;
        }

        public IList<PersonInfo> getPersonCollection()
        {
            // PersonCollection is an IEntryList, so it is converted with ToList to match the IList
            // return type of the operation.
            return Org.PersonCollection.ToList();
        }

        public IList<PersonInfo> getBelongPerson()
        {
           return Org.BelongPerson;
        }

        public OrganizationType getInstanceType()
        {
            return _orgtype;
        }

        public void Load(OrganizationType type)
        {
            _orgtype = type;
           // Replaces any earlier organization, so its current instance is dropped and must be set
           // again on the new one.
           _org = ((SysFactory)PELRILOR.Factory.SystemFactory.Instance).CreatOrganization(type);
        }
     
        public void LoadInstance(OrganizationInfo info)
        {
            // Picks the type from the runtime class of info, testing DepartementInfo first; when
            // no branch matches, _orgtype keeps its earlier value and that type is created.
            if(info is DepartementInfo)
                _orgtype = OrganizationType.Departement;
            else if (info is GroupInfo)
                _orgtype = OrganizationType.Groups;
            else if(info is CompanyInfo)
                _orgtype= OrganizationType.Company;
            // Creates the organization with Organization.Create, not the system factory that Load
            // uses.
            _org = Organization.Create(_orgtype);
             // Makes info the current instance of the new organization, so later calls work on it.
             _org.CurrentInstanceInfo =info;
        }

        public CompanyInfo getCompanyInfo()
        {
            // The as cast gives null whenever the organization's CompanyInfo is not a CompanyInfo
            // object.
            return Org.CompanyInfo as CompanyInfo;
        }

        #endregion
    }
}

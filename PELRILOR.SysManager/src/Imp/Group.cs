/*
 * Loads groups from SysPlatDataContext and treats them as a flat set of organizations hanging
 * directly under the company root. getInstance queries a GroupInfo by Id, passes it to Initialize
 * and returns the shared _orgInfo field. BelongPerson and PersonCollection are built on first
 * access and cached. PersonCollection uses Convertor to turn each member person into a GrpUser
 * link row for this group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;
using System.Linq.Expressions;
using PELRILOR.Common.Exceptions;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Common;
using System.Data.SqlClient;
using System.Data;
using log4net;
namespace PELRILOR.SysManager.Imp
{
    [Serializable]
    public class Group : Organization
    {
        private static ILog log = LogManager.GetLogger(typeof(Group));
        public Group() { }


        /// <summary>
        /// 构造一个Group
        /// </summary>
        public Group(Guid Id) { getInstance(Id); }

        #region implements

        /// <summary>
        /// 操作命令
        /// </summary>
        public override PELRILOR.Common.ILinqCommand<OrganizationInfo> Command
        {
            // Created on first access and reused for later calls.
            get { if(_Command==null) {_Command=new GroupCommand();}return _Command; }
        }

        /// <summary>
        /// 根据ID获取Model
        /// （主要用于保证_etunit的合一性,避免modify时出现不同实例)
        /// </summary>
        public override OrganizationInfo getInstance(Guid Id)
        {
            OrganizationInfo info;
            using (SysPlatDataContext db = new SysPlatDataContext())
            {
                // FirstOrDefault yields null when no group has this Id, and that null is still
                // handed to Initialize.
                info = db.OrganizationInfo.OfType<GroupInfo>().Where(a => a.Id == Id).FirstOrDefault<GroupInfo>();
                Initialize(info);
                // Returns the shared field, not the local query result.
                return _orgInfo;
            }
        }

        /// <summary>
        /// 获取属于该级别的所有人
        /// 注意到这里，是将所有人都返回了
        /// 若需获取直接子集,需重载
        /// </summary>
        public override IList<PersonInfo> BelongPerson
        {
            get
            {
                // Built once; later membership changes are not seen until _belongperson is
                // cleared.
                if (_belongperson == null)
                {
                    _belongperson = new List<PersonInfo>();
                    IList<OrganizationInfo> parents = getBelongOrganization();
                    // Persons from every organization returned by getBelongOrganization are
                    // appended without removing duplicates, so a person found through two
                    // organizations appears twice.
                    foreach (OrganizationInfo info in parents)
                    {
                        ((List<PersonInfo>)_belongperson).AddRange(new Person().GetGroupPersons(info));
                    }
                }
                if (_belongperson != null)
                    return _belongperson;
                else
                    return new List<PersonInfo>();
            }
        }

        public override IEntryList<PersonInfo> PersonCollection
        {
            get
            {
                // No group has been loaded, so there is no collection to build.
                if (_orgInfo == null) return null;
                if (_personCollection == null)
                {
                    // Parse receives the current members, the GrpUser command helper and a
                    // Convertor bound to this group.
                    _personCollection = EntryList<PersonInfo, GrpUser>.Parse(new Person().GetGroupPersons(_orgInfo), CommandHelper<GrpUser>.Instance, new Convertor(_orgInfo));
                }
                return _personCollection;

            }

        }
        #endregion

        #region Helper
        /// <summary>
        /// convert person  to  group user
        /// </summary>
        public class Convertor : IConvertor<PersonInfo, GrpUser>
        {
            OrganizationInfo organization;
            public Convertor(OrganizationInfo organization)
            { this.organization = organization; }

            /// <summary>
            /// For example, a person with Userid U in group G becomes GrpUser { Groupid = G, Userid
            /// = U }.
            /// </summary>
            public GrpUser Convert(PersonInfo data)
            { return new GrpUser() { Groupid = organization.Id, Userid = data.Userid }; }



            /// <summary>
            /// Keeps the input order; an empty input gives an empty list.
            /// </summary>
            public IList<GrpUser> Convert(IList<PersonInfo> datalist)
            {
                IList<GrpUser> list = new List<GrpUser>();
                foreach (PersonInfo info in datalist)
                {
                    list.Add(Convert(info));
                }
                return list;
            }
        }
        #endregion

        #region override

        /// <summary>
        /// The company is used as the single root above all groups.
        /// </summary>
        public override OrganizationInfo CreateRoot(){return CompanyInfo;}

        public override OrganizationInfo GetRoot(OrganizationInfo root)
        {
            using(SysPlatDataContext db=new SysPlatDataContext())
            {
                // If no GroupInfo row with the root's Id exists, the root is marked for deletion;
                // the same object is returned either way.
                if((from a in db.OrganizationInfo.OfType<GroupInfo>()where a.Id==root.Id select a).Count()<1)
                {
                    root.DataState=DataState.Delete;
                }
                return root;
            }
        }

        public override IList<PELRILOR.SysManager.Model.OrganizationInfo> GetChilds(OrganizationInfo parent)
        {
            // Only the company root has children, namely every group, so groups never nest.
            if (parent.Id == CompanyInfo.Id) return GetAll();
            else return new List<PELRILOR.SysManager.Model.OrganizationInfo>();
        }

        public override IList<OrganizationInfo> GetAll()
        {
            using (SysPlatDataContext db = new SysPlatDataContext())
            {
                List<OrganizationInfo> arr = new List<OrganizationInfo>();
                // ToList runs the query, sorted by Name, before the context is disposed.
                var items =db.OrganizationInfo.OfType<GroupInfo>().OrderBy(a=>a.Name).ToList();
                foreach(var item in items)
                    arr.Add(item);
                return arr;
            }
        }
        #endregion
    }
}

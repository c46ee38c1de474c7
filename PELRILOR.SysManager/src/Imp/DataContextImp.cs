/*
 * Persists right-design view records and manages departments in the organization tree.
 * RightDesignViwe looks up a view record by form id in a short-lived data context and caches it,
 * while its write methods pass straight to the shared context from DaoHelper.Context.
 * DepartmentCommand removes a department's people, its posts in the shared post map and its org
 * rights before deleting the department through the base command. Department reads only
 * DepartementInfo rows, roots its tree at CompanyInfo, and lazily builds and caches its person
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using PELRILOR.Common;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager.Imp
{
    public class RightDesignViwe : IRightDesignView
    {
        private RightDesignViewInfo _viewInfo;

        /// <summary>
        /// The write methods below go through this shared context, whereas getInstance and GetAll
        /// each open and dispose a separate context of their own.
        /// </summary>
        private SysPlatDataContext dao = DaoHelper.Context;

        #region IRightDesignView 成员

        public RightDesignViewInfo CurrentInstanceInfo
        {
            get
            {
                return _viewInfo;
            }
            set
            {
                _viewInfo = value;
            }
        }

        public RightDesignViewInfo getInstance(Guid Id)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // FirstOrDefault yields null when no record has this FormId, and that null still
                // overwrites the cached instance, so CurrentInstanceInfo then returns null too.
                this._viewInfo = dao.RightDesignViewInfos.Where(a => a.FormId == Id).FirstOrDefault();
            }
            return _viewInfo;
        }

        #endregion

        public IList<RightDesignViewInfo> GetAll()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // ToList runs the query before the using block disposes the context; a deferred
                // query returned from here could not be enumerated afterwards.
                return dao.RightDesignViewInfos.ToList();
            }
        }

        public void Save(RightDesignViewInfo item)
        {
            dao.Save(item);
        }

        public void Save(IEnumerable<RightDesignViewInfo> data)
        {
            dao.Save(data);
        }

        public void Add(RightDesignViewInfo item)
        {
            dao.Insert(item);
        }

        public void Add(IEnumerable<RightDesignViewInfo> data)
        {
            dao.Insert(data);
        }

        public void Update(RightDesignViewInfo item)
        {
            dao.Update(item);
        }

        public void Update(IEnumerable<RightDesignViewInfo> data)
        {
            dao.Update(data);
        }

        public void Remove(RightDesignViewInfo item)
        {
            dao.Delete(item);
        }

        public void Remove(IEnumerable<RightDesignViewInfo> data)
        {
            dao.Delete(data);
        }
    }

    class DepartmentCommand : OrganizationCommand
    {
        /// <summary>
        /// Dependants are cleared first (people in the department, its posts, its org rights) and
        /// the department row is deleted last by the base command; a null item does nothing.
        /// </summary>
        public override void Remove(OrganizationInfo item)
        {
            if (item == null)
                return;

            Person people = new Person();
            people.Remove(dao.PersonInfo.Where(a => a.Deptid == item.Id).ToList());
            foreach (PostInfo post in dao.PostInfo.Where(a => a.Orgid == item.Id).ToList())
                Post.PostMap.RemoveDataItem(post);
            Post.PostMap.Update();
            dao.Delete(dao.OrgRights.Where(a => a.OrgId == item.Id).ToList());
            base.Remove(item);
        }

        public override void Remove(IEnumerable<OrganizationInfo> data)
        {
            // Null or empty input returns early; Count() enumerates data, which is enumerated
            // again by the loop and by base.Remove.
            if (data == null || data.Count() < 1)
                return;

            Person people;
            foreach (OrganizationInfo item in data)
            {
                people = new Person();
                people.Remove(dao.PersonInfo.Where(a => a.Deptid == item.Id).ToList());
                foreach (PostInfo post in dao.PostInfo.Where(a => a.Orgid == item.Id).ToList())
                    Post.PostMap.RemoveDataItem(post);
                // In the batch case the post map is written back once per department rather than
                // once for the whole batch.
                Post.PostMap.Update();
                dao.Delete(dao.OrgRights.Where(a => a.OrgId == item.Id).ToList());
            }
            base.Remove(data);
        }
    }

    [Serializable]
    public class Department : Organization
    {
        public Department()
        {
        }

        public Department(Guid Id)
        {
            // getInstance passes the looked-up record to Initialize, which leaves the result in
            // _orgInfo.
            getInstance(Id);
        }

        #region Overrides of Organization

        public override ILinqCommand<OrganizationInfo> Command
        {
            get
            {
                // Created on first access and reused, so removals through this command cascade to
                // people, posts and rights.
                return _Command ?? (_Command = new DepartmentCommand());
            }
        }

        public override OrganizationInfo getInstance(Guid Id)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // OfType limits the lookup to department rows, so an Id that belongs to another
                // organization kind gives null.
                Initialize(dao.OrganizationInfo.OfType<DepartementInfo>().Where(a => a.Id == Id).FirstOrDefault());
                return _orgInfo;
            }
        }

        public override IComponent<OrganizationInfo> OrganizationMap
        {
            get
            {
                // The tree is built once and cached; while CompanyInfo is null nothing is cached
                // and null is returned, so a later access tries again.
                if (_orgtree == null && CompanyInfo != null)
                    _orgtree = BuildTree(CompanyInfo);
                return _orgtree;
            }
        }

        public override IEntryList<PersonInfo> PersonCollection
        {
            get
            {
                if (_orgInfo == null)
                    return null;
                if (_personCollection == null)
                {
                    Person person = new Person();
                    // Built once with a PersonConvertor bound to the _orgInfo of that moment; it
                    // is not rebuilt if _orgInfo changes later.
                    _personCollection = EntryList<PersonInfo, PersonInfo>.Parse(person.GetDetpementPerson(_orgInfo), person, new PersonConvertor(_orgInfo), false);
                }
                return _personCollection;
            }
        }

        public override IList<PersonInfo> BelongPerson
        {
            get
            {
                if (_belongperson == null)
                {
                    _belongperson = new List<PersonInfo>();
                    IList<OrganizationInfo> organizations = getBelongOrganization();
                    foreach (OrganizationInfo organization in organizations)
                        ((List<PersonInfo>)_belongperson).AddRange(new Person().GetDetpementPerson(organization));
                }
                return _belongperson;
            }
        }


        public override OrganizationInfo CreateRoot()
        {
            return CompanyInfo;
        }

        public override OrganizationInfo GetRoot(OrganizationInfo root)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // When no department row has root's Id, the same object is flagged DataState.New;
                // otherwise it is returned unchanged.
                if (dao.OrganizationInfo.OfType<DepartementInfo>().Where(a => a.Id == root.Id).Count() < 1)
                    root.DataState = DataState.New;
                return root;
            }
        }


        public override IList<OrganizationInfo> GetChilds(OrganizationInfo parent)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<OrganizationInfo> list = new List<OrganizationInfo>();
                // A null parent gives an empty list rather than null; children come back sorted by
                // Name.
                if (parent == null)
                    return list;
                foreach (DepartementInfo d in
                    dao.OrganizationInfo.OfType<DepartementInfo>().Where(a => a.Parentid == parent.Id).OrderBy(a => a.Name).ToList())
                    list.Add(d);
                return list;
            }
        }


        public override IList<OrganizationInfo> GetAll()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<OrganizationInfo> list = new List<OrganizationInfo>();
                // Copying into a List<OrganizationInfo> exposes the department rows under the base
                // type, sorted by Name.
                foreach (DepartementInfo d in
                    dao.OrganizationInfo.OfType<DepartementInfo>().OrderBy(a => a.Name).ToList())
                    list.Add(d);
                return list;
            }
        }

        #endregion
    }
}

/*
 * Manages organization nodes (companies, departments and groups) through one tree,
 * OrganizationFullMap, which all instances share because it is read from Organization on every
 * access. Writes stage their changes on tree nodes: new items are attached under the parent node
 * found by id, and existing items are moved or removed. Update is then called to commit the
 * changes, once per batch in the bulk overloads. Queries look nodes up in the same tree. Person
 * and post queries, and person membership changes, go through an IOrganization command built by
 * the shared factory; its CurrentInstanceInfo must be set before any of its collections are read.
 */
using System;
using System.Security;
using System.Linq;
using System.Collections.Generic;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.SysManager.Imp;
using log4net;

namespace MelveTor
{
    /// <summary>
    /// 组织服务实现类
    /// </summary>
    public class OrganizationServer : IOrganizationServer
    {
        /// <summary>
        /// One logger shared by all instances; only the remove methods write to it.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(OrganizationServer));
        /// <summary>
        /// Holds the factory singleton, which builds the per-item commands used for new tree nodes
        /// and for person and post access.
        /// </summary>
        ISystemFactory factory;
        public OrganizationServer()
        {
            this.factory = PELRILOR.Factory.SystemFactory.Instance;
        }
        #region privatefun
        /// <summary>
        /// Returns null for a null info, so the query methods below can fall back to an empty list
        /// instead of calling the factory.
        /// </summary>
        private IOrganization getCommand(OrganizationInfo info)
        {
            if (info == null)
                return null;
            return this.factory.CreatOrganization(info);
        }
        /// <summary>
        /// Looks up by id alone. Save and Add use it only for the parent, since a new item is not
        /// in the tree yet.
        /// </summary>
        private IComponent<OrganizationInfo> tryfandnode(Guid id)
        {
            return Organization.getNode(id);
        }
        #endregion

        #region Imodify
        /// <summary>
        /// An item already in the tree is moved or updated in place. An unknown item is attached as
        /// a new child under its parent. An unknown item with no parent, or whose parent id matches
        /// no node, is silently ignored.
        /// </summary>
        public void Save(OrganizationInfo item)
        {
            if (item == null )
                return;
            IComponent<OrganizationInfo> composite=null;
            composite=this.OrganizationMap.Find(item);
            if (composite == null)
            {
                if (item.Parentid == null)
                    return;
                composite = tryfandnode(item.Parentid.Value);
                if (composite != null)
                {
                    // OR keeps any flags already set on the item while marking it as new, so the
                    // commit inserts it.
                    item.DataState = item.DataState | DataState.New;
                    // The child node pairs the data item with a command from the factory; that
                    // command is what the later Update uses to write the item.
                    composite.Add(new CmdComposite<OrganizationInfo>(item, this.factory.CreatOrganization(item).Command));
                }
            }
            else
            {
                this.OrganizationMap.SetOrMoveItem(item);
            }
            
            // In the new-item case composite is the parent node, and in the existing-item case it
            // is the item's own node, so the commit starts from whichever node changed.
            if (composite != null)
                composite.Update();
        }

        public void Save(IEnumerable<OrganizationInfo> data)
        {
            if (data == null)
                return;
            IComponent<OrganizationInfo> composite;
            foreach (OrganizationInfo item in data)
            {
                if (item != null)
                {
                    composite = null;
                    composite = this.OrganizationMap.Find(item);
                    if (composite == null)
                    {
                        if (item.Parentid == null)
                            continue;
                        composite = tryfandnode(item.Parentid.Value);
                        if (composite != null)
                        {
                            item.DataState = item.DataState | DataState.New;
                            composite.Add(new CmdComposite<OrganizationInfo>(item, this.factory.CreatOrganization(item).Command));
                        }
                    }
                    else
                    {
                        this.OrganizationMap.SetOrMoveItem(item);
                    }
                }
            }
            // A single commit on the whole map covers every item in the batch, where the
            // single-item Save commits only the node it touched.
            this.OrganizationMap.Update();
        }
        public void Add(OrganizationInfo item)
        {
            // Adding needs a parent: a root-level item without Parentid cannot be added here.
            if (item == null || item.Parentid == null)
                return;
            IComponent<OrganizationInfo> composite;
            composite = tryfandnode(item.Parentid.Value);
            if (composite != null)
            {
                item.DataState = item.DataState | DataState.New;
                composite.Add(new CmdComposite<OrganizationInfo>(item, this.factory.CreatOrganization(item).Command));
                composite.Update();
            }
        }

        public void Add(IEnumerable<OrganizationInfo> data)
        {
            if (data == null)
                return;
            IComponent<OrganizationInfo> composite;
            foreach (OrganizationInfo item in data)
            {
                // As in Save, a missing parent skips only that item. A null element throws here
                // because there is no null check.
                if (item.Parentid != null)
                {
                    composite = tryfandnode(item.Parentid.Value);
                    if (composite != null)
                    {
                        item.DataState = item.DataState | DataState.New;
                        composite.Add(new CmdComposite<OrganizationInfo>(item, this.factory.CreatOrganization(item).Command));
                    }
                }
            }
            this.OrganizationMap.Update();
        }

        public void Update(OrganizationInfo item)
        {
            // SetOrMoveItem only stages the change; Update on the whole map writes it.
            this.OrganizationMap.SetOrMoveItem(item);
            this.OrganizationMap.Update();
        }

        public void Update(IEnumerable<OrganizationInfo> data)
        {
            if (data == null)
                return;
            foreach (OrganizationInfo item in data)
            {
                this.OrganizationMap.SetOrMoveItem(item);
            }
            this.OrganizationMap.Update();
        }

        public void Remove(OrganizationInfo item)
        {
            if (item == null)
                return;
            this.OrganizationMap.RemoveDataItem(item);
            // The first log line is written before the commit, and the second only if Update
            // returns without throwing. A failed removal therefore leaves only the first line in
            // the log.
            log.Info("准备删除ID为" + item.Id.ToString() + "的部门");
            this.OrganizationMap.Update();
            log.Info("删除ID为" + item.Id.ToString() + "的部门成功");
        }

        public void Remove(IEnumerable<OrganizationInfo> data)
        {
            if (data == null)
                return;
            foreach (OrganizationInfo item in data)
            {
                if (item != null)
                {
                    this.OrganizationMap.RemoveDataItem(item);
                    log.Info("准备删除ID为" + item.Id.ToString() + "的部门");
                }
            }
            // All removals in the batch are committed together; the per-item log lines are written
            // before this commit happens.
            this.OrganizationMap.Update();
            log.Info("删除部门成功");
        }
        #endregion

        #region Iquery
        public OrganizationInfo getOrganizationById(OrganizationType type, Guid id)
        {
            
            // Find is given a fresh probe object of the subtype for the requested type, carrying
            // only the id. The returned DataItem is the tree's own instance, not the probe.
            IComponent<OrganizationInfo> composite=this.OrganizationMap.Find(this.makeNewInfo(type,id));

            if (composite != null)
                return composite.DataItem;
            return null;
        }
        /// <summary>
        /// A type not covered by the switch leaves info null, and null is what gets passed on to
        /// Find.
        /// </summary>
        private OrganizationInfo makeNewInfo(OrganizationType type, Guid id)
        {
            OrganizationInfo info=null;
            switch (type)
            {
                case OrganizationType.Company:
                    info = new CompanyInfo() {Id=id };
                    break;
                case OrganizationType.Departement:
                    info = new DepartementInfo() { Id = id };
                    break;
                case OrganizationType.Groups:
                    info = new GroupInfo() { Id = id };
                    break;
            }
            return info;
        }

        public IList<OrganizationInfo> getAllOrganization(OrganizationType type)
        {
            // Unlike the other queries, this bypasses the shared tree and asks a type-specific
            // command for every stored record.
            return this.factory.CreatOrganization(type).GetAll();
        }
        public CompanyInfo getCompanyInfo()
        {
            // The as cast yields null, not an exception, when the root's data is not a
            // CompanyInfo.
            CompanyInfo info = this.OrganizationMap.GetRoot().DataItem as CompanyInfo;
            return info;
        }
        public IList<PostInfo> getOrganizationPosts(OrganizationInfo info)
        {
            IOrganization OrganizationCmder= this.getCommand(info);
            IList<PostInfo> all=new List<PostInfo>();
            if (OrganizationCmder != null)
            {
                // The command's Posts depend on which instance it points at, so it must be set
                // before Posts is read. When info is null the caller gets a new empty list.
                OrganizationCmder.CurrentInstanceInfo = info;
                // The command's own list is handed back, not a copy, so caller changes reach it.
                all = OrganizationCmder.Posts;
            }
            return all;
        }
        public IList<PostInfo> getBelongOrganizationPosts(OrganizationInfo info)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            IList<PostInfo> all = new List<PostInfo>();
            if (OrganizationCmder != null)
            {
                OrganizationCmder.CurrentInstanceInfo = info;
                all = OrganizationCmder.BelongPost;
            }
            return all;
        }

        public IList<PersonInfo> getOrganizationPersons(OrganizationInfo info)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            List<PersonInfo> all = new List<PersonInfo>();
            if (OrganizationCmder != null)
            {
                OrganizationCmder.CurrentInstanceInfo = info;
                
                // Unlike the post queries, persons are copied into a new list, so the caller can
                // modify the result without touching the command's collection.
                all.AddRange(OrganizationCmder.PersonCollection.ToList());
            }
            return all;
        }
        public IList<PersonInfo> getBelongOrganizationPersons(OrganizationInfo info)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            IList<PersonInfo> all = new List<PersonInfo>();
            if (OrganizationCmder != null)
            {
                OrganizationCmder.CurrentInstanceInfo = info;
                all = OrganizationCmder.BelongPerson;
            }
            return all;
        }
        public OrganizationInfo CreateOrgRoot()
        {
            return this.OrganizationMap.GetRoot().DataItem;
        }
        /// <summary>
        /// Despite the name nothing is created: it returns the tree's stored item matching info, or
        /// null if there is none.
        /// </summary>
        public OrganizationInfo CreateOrgRoot(OrganizationInfo info)
        {
            IComponent<OrganizationInfo> composite = this.OrganizationMap.Find(info);
            if (composite != null)
                return composite.DataItem;
            return null;
        }

        public IList<OrganizationInfo> getOrgChilds(OrganizationInfo info)
        {
            List<OrganizationInfo> all=new List<OrganizationInfo>();
            IComponent<OrganizationInfo> composite = this.OrganizationMap.Find(info);
            if (composite != null)
                all.AddRange(composite.ChildToList());
            return all;
        }
        public IList<OrganizationInfo> getOrgBelongChilds(OrganizationInfo info)
        {
            List<OrganizationInfo> all = new List<OrganizationInfo>();
            IComponent<OrganizationInfo> composite = this.OrganizationMap.Find(info);
            if (composite != null)
                all.AddRange(composite.ToList());
            return all;
        }

        /// <summary>
        /// Read through on every access, so every method here and every instance works on the same
        /// tree.
        /// </summary>
        public IDbComponent<OrganizationInfo> OrganizationMap
        {
            get { return Organization.OrganizationFullMap; }
        }
        #endregion

        #region
        public void AddOrgPerson(OrganizationInfo info, PersonInfo person)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            OrganizationCmder.CurrentInstanceInfo = info;
            // The Contains check keeps a person from being added twice, and Update is skipped
            // entirely when nothing changed.
            if (!OrganizationCmder.PersonCollection.Contains(person))
            {
                OrganizationCmder.PersonCollection.Add(person);
                OrganizationCmder.PersonCollection.Update();
            }
        }

        public void RemoveOrgPerson(OrganizationInfo info, PersonInfo person)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            OrganizationCmder.CurrentInstanceInfo = info;
            if (OrganizationCmder.PersonCollection.Contains(person))
            {
                OrganizationCmder.PersonCollection.Remove(person);
                OrganizationCmder.PersonCollection.Update();
            }
        }
        public void AddOrgPersons(OrganizationInfo info, IEnumerable<PersonInfo> data)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            OrganizationCmder.CurrentInstanceInfo = info;
            foreach (PersonInfo item in data)
            {
                if (!OrganizationCmder.PersonCollection.Contains(item))
                {
                    OrganizationCmder.PersonCollection.Add(item);
                }
            }
            // One Update commits every person added in the loop; persons already present are
            // skipped, so duplicates in data are added once.
            OrganizationCmder.PersonCollection.Update();
        }

        public void RemoveOrgPersons(OrganizationInfo info, IEnumerable<PersonInfo> data)
        {
            IOrganization OrganizationCmder = this.getCommand(info);
            OrganizationCmder.CurrentInstanceInfo = info;
            foreach (PersonInfo item in data)
            {
                if (OrganizationCmder.PersonCollection.Contains(item))
                {
                    OrganizationCmder.PersonCollection.Remove(item);
                }
            }
            // A person not in the collection is skipped; the single Update commits all removals.
            OrganizationCmder.PersonCollection.Update();
        }
        #endregion
    }
}

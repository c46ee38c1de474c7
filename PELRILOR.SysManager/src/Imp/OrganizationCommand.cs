/*
 * Saves organisation records through the shared SysPlatDataContext and keeps each organisation's
 * entry in the Right.RightMap tree in step with them. An entry is looked up by the organisation id
 * followed by the Rights.OrganziationSetting text. Adding or updating a record makes sure such an
 * entry exists; when one is missing, checkOrgRight and setright build entries for the nearest
 * branch of the tree that lacks them. Updating also renames an existing entry. Removing deletes
 * the right rows tied to the organisation and drops its map entry before deleting the organisation
 * row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;
using System.Data.Linq;

namespace PELRILOR.SysManager.Imp
{
    class OrganizationCommand : ILinqCommand<OrganizationInfo>
    {
        /// <summary>
        /// Taken from DaoHelper.Context when the command is built; every method below reads and
        /// writes through this one context, and the Context property hands the same object out.
        /// </summary>
        protected SysPlatDataContext dao = DaoHelper.Context;


        public System.Data.Linq.DataContext Context
        {
            get {
                return this.dao;
            }
        }

        #region ICommand<OrganizationInfo> 成员

        public virtual void Save(OrganizationInfo item)
        {
            dao.Save(item);
        }

        public virtual void Save(IEnumerable<OrganizationInfo> data)
        {
            dao.Save(data);
        }

        #endregion

        #region ISingleCommand<OrganizationInfo> 成员

        /// <summary>
        /// checkOrgRight returns without creating a right entry when
        /// Organization.OrganizationFullMap does not find the record.
        /// </summary>
        public void Add(OrganizationInfo item)
        {
            dao.Insert(item);
            checkOrgRight(item);
        }

        public void Add(IEnumerable<OrganizationInfo> data)
        {
            dao.Insert(data);
            foreach (var item in data)
            {
                checkOrgRight(item);
            }
        }

        #endregion

        #region ISingleEdit<OrganizationInfo> 成员

        /// <summary>
        /// If a right entry already exists for the organisation it is renamed; otherwise one is
        /// created as for a new record.
        /// </summary>
        public virtual void Update(OrganizationInfo item)
        {
            dao.Update(item);
            IDbComponent<RightInfo> instance = Right.RightMap.FindByDataId(item.Id + Rights.OrganziationSetting.ToString()) as IDbComponent<RightInfo>;
            if (instance != null)
            {
                foreach (var r in new[] { instance.DataItem })
                {
                    // Only the branch's own entry carries the organisation name (SetRight names it name +
                    // "组织机构设置"); its last six characters are kept and the new name put in front.
                    r.Name = item.Name + r.Name.Substring(r.Name.Length - 6);
                }
                instance.Update();
            }
            else
            {
                checkOrgRight(item);
            }
        }

        /// <summary>
        /// Works like the single-item Update, applied to each item after the whole set is written;
        /// a stored entry name shorter than six characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual void Update(IEnumerable<OrganizationInfo> data)
        {
            dao.Update(data);

            foreach (var item in data)
            {
                IDbComponent<RightInfo> instance = Right.RightMap.FindByDataId(item.Id + Rights.OrganziationSetting.ToString()) as IDbComponent<RightInfo>;
                if (instance != null)
                {
                    foreach (var r in new[] { instance.DataItem })
                    {
                        r.Name = item.Name + r.Name.Substring(r.Name.Length - 6);
                    }
                    instance.Update();
                }
                else
                {
                    checkOrgRight(item);
                }
            }
        }

        #endregion

        #region ISingleRemove<OrganizationInfo> 成员

        public virtual void Remove(OrganizationInfo item)
        {
            if (item == null)
                return;
            // Codes are matched by substring, so every org, user, post and level right row whose
            // Code contains this id followed by the Organziation category text is removed,
            // whatever comes before or after it.
            var codetype = item.Id + RightCategory.Organziation.ToString();
            dao.Delete(dao.OrgRights.Where(a => a.Code.Contains(codetype)).ToList());
            dao.Delete(dao.UserRights.Where(a => a.Code.Contains(codetype)).ToList());
            dao.Delete(dao.PostRights.Where(a => a.Code.Contains(codetype)).ToList());
            dao.Delete(dao.LevelRights.Where(a => a.Code.Contains(codetype)).ToList());
            // The map removal is given a RightInfo that carries only the Code key, and the map is
            // saved before the organisation row is deleted.
            Right.RightMap.RemoveDataItem(new RightInfo() { Code = item.Id + Rights.OrganziationSetting.ToString() });
            Right.RightMap.Update();
            dao.Delete<OrganizationInfo>(item);
        }

        public virtual void Remove(IEnumerable<OrganizationInfo> data)
        {
            if (data == null || data.Count() < 1)
                return;
            foreach (var item in data)
            {
                var codetype = item.Id + RightCategory.Organziation.ToString();
                dao.Delete(dao.OrgRights.Where(a => a.Code.Contains(codetype)).ToList());
                dao.Delete(dao.UserRights.Where(a => a.Code.Contains(codetype)).ToList());
                dao.Delete(dao.PostRights.Where(a => a.Code.Contains(codetype)).ToList());
                dao.Delete(dao.LevelRights.Where(a => a.Code.Contains(codetype)).ToList());
                Right.RightMap.RemoveDataItem(new RightInfo() { Code = item.Id + Rights.OrganziationSetting.ToString() });
                Right.RightMap.Update();
            }
            // All organisation rows are deleted together, only after each one's rights and map
            // entry are gone.
            dao.Delete(data);
        }

        #endregion
        /// <summary>
        /// Returns at once if the record is not in the organisation tree or already has an entry.
        /// Otherwise it climbs the tree until the parent has an entry, so node ends at the highest
        /// ancestor without one. Example: A has an entry, while B under A and C under B do not;
        /// adding C moves node to B, stops at A, and setright(B) builds entries for B and C. If no
        /// ancestor has an entry, node ends at the root.
        /// </summary>
        private void checkOrgRight(OrganizationInfo info)
        {
            var node = Organization.OrganizationFullMap.Find(info);
            if (node == null) return;

            IDbComponent<RightInfo> nodeinstance = Right.RightMap.FindByDataId(node.DataItem.Id + Rights.OrganziationSetting.ToString()) as IDbComponent<RightInfo>;
            if (nodeinstance != null) return;
            while (nodeinstance == null && node.Parent != null)
            {
                nodeinstance = Right.RightMap.FindByDataId(node.Parent.DataItem.Id + Rights.OrganziationSetting.ToString()) as IDbComponent<RightInfo>;
                if (nodeinstance == null)
                    node = node.Parent;
            }
            setright(node);
        }

        /// <summary>
        /// Builds a new entry from the template looked up as OrganziationSetting plus "Temp" and
        /// names it for this organisation through Right.SetRight. The entry is attached under the
        /// parent organisation's entry, or under the top OrganziationSetting entry for a root, then
        /// saved. The same steps repeat for each child; parents are done first because each child
        /// looks up its parent's entry.
        /// </summary>
        private void setright(IComponent<OrganizationInfo> orgnode)
        {
            Right right = new Right();
            OrganizationInfo data = orgnode.DataItem;
            IDbComponent<RightInfo> instance = right.BuildTree(right.getInstance(Rights.OrganziationSetting + "Temp")) as IDbComponent<RightInfo>;
            Right.SetRight(data.Id, data.Name, instance);
            IDbComponent<RightInfo> root = null;
            if (orgnode.Parent == null)
            {
                root = Right.RightMap.FindByDataId(Rights.OrganziationSetting.ToString()) as IDbComponent<RightInfo>;
            }
            else
            {
                root = Right.RightMap.FindByDataId(data.Parentid + Rights.OrganziationSetting.ToString()) as IDbComponent<RightInfo>;
            }
            root.Add(instance, true);
            root.Update();

            foreach (var item in orgnode.Child)
            {
                setright(item);
            }
        }
        #region 重载

        /// <summary>
        /// Any two commands of exactly the same runtime type compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            OrganizationCommand ps = (OrganizationCommand)obj;
            return !(ps == null);
        }

        /// <summary>
        /// The result is 27 × 57 × the context's hash code, that is 1539 × h, which wraps on
        /// overflow unless checked arithmetic is enabled.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 57;
            hash = 27 * hash * dao.GetHashCode();
            return hash;
        }

        #endregion
    }
}

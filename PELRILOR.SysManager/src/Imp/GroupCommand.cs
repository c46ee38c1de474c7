/*
 * Removes departments together with what depends on them. Posts whose Orgid matches are taken out
 * of Post.PostMap, then group-user links and organization rights are deleted, and only then is the
 * base removal run on the organizations. Both overloads follow this same order, and null or empty
 * input does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 部门操作
    /// </summary>
    class GroupCommand : OrganizationCommand
    {
        public override void Remove(IEnumerable<OrganizationInfo> data)
        {
            if (data == null || data.Count() <1)
            {
                return;
            }
            foreach (var item in data)
            {
                // ToList materialises the matching posts before any of them is removed from
                // PostMap.
                var pp = (from a in dao.PostInfo where a.Orgid == item.Id select a).ToList();
                foreach (var p in pp)
                {
                    Post.PostMap.RemoveDataItem(p);
                }
                // PostMap is updated once per department, after all of that department's posts are
                // taken out.
                Post.PostMap.Update();
                dao.Delete((from a in dao.GrpUser where a.Groupid == item.Id select a).ToList());
                dao.Delete((from a in dao.OrgRights where a.OrgId == item.Id select a).ToList());
            }
            // The base removal runs only after every department's dependents are gone.
            base.Remove(data);
        }

        public override void Remove(OrganizationInfo item)
        {
            if (item == null)
            {
                return;
            }
            foreach (var p in (from a in dao.PostInfo where a.Orgid == item.Id select a).ToList())
            {
                Post.PostMap.RemoveDataItem(p);
            }
            Post.PostMap.Update();
            dao.Delete((from a in dao.GrpUser where a.Groupid == item.Id select a).ToList());
            dao.Delete((from a in dao.OrgRights where a.OrgId == item.Id select a).ToList());
            base.Remove(item);
        }
    }
}

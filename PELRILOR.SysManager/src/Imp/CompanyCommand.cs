/*
 * Deletes a company together with the people whose Deptid is its id, its posts in Post.PostMap and
 * the OrgRights rows keyed by its id. It then hands over to OrganizationCommand.Remove, which
 * clears the matching rights and deletes the organisation row itself, so the dependents are gone
 * before that base delete runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager.Imp
{
    class CompanyCommand : OrganizationCommand
    {
        #region 重载
        public override void Remove(OrganizationInfo item)
        {
            if (item == null)
                return;
            Person people = new Person();
            people.Remove(dao.PersonInfo.Where(a => a.Deptid == item.Id).ToList());
            foreach (var p in dao.PostInfo.Where(a => a.Orgid == item.Id).ToList())
            {
                Post.PostMap.RemoveDataItem(p);
            }
            // The post map is saved once per company, after all of that company's posts have been
            // taken out of it.
            Post.PostMap.Update();
            dao.Delete(dao.OrgRights.Where(a => a.OrgId == item.Id).ToList());

            base.Remove(item);
        }

        public override void Remove(IEnumerable<OrganizationInfo> data)
        {
            if (data == null || data.Count() < 1)
                return;
            foreach (var item in data)
            {
                Person people = new Person();
                people.Remove(dao.PersonInfo.Where(a => a.Deptid == item.Id).ToList());
                foreach (var p in dao.PostInfo.Where(a => a.Orgid == item.Id).ToList())
                {
                    Post.PostMap.RemoveDataItem(p);
                }
                Post.PostMap.Update();
                dao.Delete(dao.OrgRights.Where(a => a.OrgId == item.Id).ToList());
            }
            // The organisation rows are deleted in one base call, only after the dependents of
            // every company in the set are gone.
            base.Remove(data);
        }
        #endregion
    }
}

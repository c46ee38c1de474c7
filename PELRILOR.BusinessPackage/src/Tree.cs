/*
 * Builds a tree of business packages and their forms. The root's children are all packages from
 * BusinessPackage.GetAll, each with Type 0. A Type 0 node whose KeyName has no "|" after its first
 * character is expanded through _formList.FormType. A node whose KeyName splits into
 * "<guid>|<code>" lists forms from FormListDao, with codes 10, 20 and 30 choosing base data, bills
 * or reports, and each form's Type comes from GetFormType. GetAll returns null.
 */
using System;
using System.Collections.Generic;

using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace PELRILOR.BusinessPackage
{
    public class Tree : Menu
    {
        private IFormList _formList = new BusinessPackage.Imp.FormList();

        public Tree()
        {
            base.SetBuilder(new ComponentBuilder<MenuInfo>(this));
        }

        public override MenuInfo CreateRoot()
        {
            TreeInfo root = new TreeInfo();
            root.Name = "Root";
            root.KeyName = "Parent";
            // A new Guid on each call. KeyName "Parent" is the marker that GetChilds tests for.
            root.Id = Guid.NewGuid();
            return root;
        }

        public override IList<MenuInfo> GetChilds(MenuInfo parent)
        {
            IList<MenuInfo> list = new List<MenuInfo>();
            if(string.IsNullOrEmpty(parent.KeyName))
                return list;
            if (parent.KeyName == "Parent")
            {
                IList<BusinessPackageInfo> lp = new BusinessPackage.Imp.BusinessPackage().GetAll();
                for (int i = 0; i < lp.Count; i++)
                {
                    // Each package becomes a node with its Id, the Id as a string, BusinessName,
                    // parent.Id and 0.
                    list.Add(new TreeInfo(lp[i].Id,lp[i].Id.ToString(), lp[i].BusinessName, parent.Id, 0));
                }
            }
            else
            {
                // IndexOf returns -1 when there is no bar and 0 when the bar is the first
                // character; both go to FormType when Type is 0. A node with no bar but a non-zero
                // Type reaches the split, gets one part, and returns an empty list.
                if (parent.KeyName.IndexOf("|") <= 0 && parent.Type == 0)
                    list = _formList.FormType(parent);
                else
                {
                    string[] dp = parent.KeyName.Split('|');
                    // An unknown code leaves lf empty. new Guid throws FormatException when the
                    // part before the bar is not a GUID.
                    if (dp.Length == 2)
                    {
                        IList<FormListInfo> lf =new List<FormListInfo>();
                        switch (dp[1])
                        {
                            case "10":
                                lf = FormListDao.Instance.GetWebListBaseDataByBpid(new Guid(dp[0]));
                                break;
                            case "20":
                                lf = FormListDao.Instance.GetWebListBillByBpid(new Guid(dp[0]));
                                break;
                            case "30":
                                lf = FormListDao.Instance.GetWebListReportByBpid(new Guid(dp[0]));
                                break;
                        }
                        for (int i = 0; i < lf.Count; i++)
                        {
                            list.Add(new TreeInfo(lf[i].Id,lf[i].Id.ToString(), lf[i].FormName, parent.Id, _formList.GetFormType(lf[i].FormType)));
                        }
                    }
                }
            }
            return list;
        }

        public override IList<MenuInfo> GetAll()
        {
            return null;
        }
    }
}

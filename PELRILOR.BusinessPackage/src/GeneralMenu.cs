/*
 * Builds a menu tree of forms. CreateRoot makes a root whose KeyName "Parent" makes GetChilds
 * return the nodes from _formList.FormType. A node with Type 0 and a KeyName of the form
 * "<guid>|<code>" expands into forms loaded through FormListDao, with codes 10, 20 and 30 choosing
 * the base-data, bill or report list. The constructor gives this instance to a ComponentBuilder,
 * and every child node carries parent.Id. GetAll returns null.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Model;
using PELRILOR.Common;

namespace PELRILOR.BusinessPackage
{
    public class GeneralMenu : Menu
    {
        private IFormList _formList = new BusinessPackage.Imp.FormList();

        public GeneralMenu()
        {
            base.SetBuilder(new ComponentBuilder<MenuInfo>(this));
        }

        /// <summary>
        /// Each call makes a new Guid, so two roots never share an Id. "Parent" is the KeyName that
        /// GetChilds tests for.
        /// </summary>
        public override MenuInfo CreateRoot()
        {
            TreeInfo root = new TreeInfo();
            root.Name = "Root";
            root.KeyName = "Parent";
            root.Id = Guid.NewGuid();
            return root;
        }

        public override IList<MenuInfo> GetChilds(MenuInfo parent)
        {
            IList<MenuInfo> list = new List<MenuInfo>();
            // A node with a null or empty KeyName gets an empty list.
            if(string.IsNullOrEmpty(parent.KeyName))
                return list;

            if (parent.KeyName == "Parent")
                list = _formList.FormType(parent);
            else
            {
                if (parent.Type == 0)
                {
                    // For example, a KeyName of "<guid>|20" loads bills for that guid. Any other
                    // shape, or a code other than 10, 20 or 30, leaves the list empty. new Guid
                    // throws FormatException if the first part is not a GUID.
                    string[] dp = parent.KeyName.Split('|');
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
                            // TreeInfo gets the form Id, the Id as a string, FormName, parent.Id
                            // and 0, in that order.
                            MenuInfo menu = new TreeInfo(lf[i].Id, lf[i].Id.ToString(),
                                lf[i].FormName, parent.Id, 0);
                            // The object returned by GetFormBPName is the one added, not the
                            // TreeInfo built just above.
                            menu = _formList.GetFormBPName(menu);
                            list.Add(menu);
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

/*
 * Builds a lazily expanded menu tree of business packages for the menu framework, one level per
 * GetChilds call. CreateRoot returns a node keyed "Parent", and GetChilds turns it into one node
 * per business package, keyed by the package Id. Expanding a package node adds form-type groups
 * from the IFormList and three fixed nodes keyed "<packageId>|<suffix>". Expanding one of those
 * splits the key on '|' to choose what to load: the package's views, or forms within a numeric
 * FormType range.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.SysManager;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.BusinessPackage
{
   [Serializable]
    public class BuesinessMenu : Menu
    {
       /// <summary>
       /// Supplies the form-type child nodes for a package node; one instance is created per menu.
       /// </summary>
       private IFormList _formList = new FormList();
        public BuesinessMenu()           
        {
            
            // Set in the constructor, so the base Menu has its builder before any node is built.
            this.SetBuilder(new ComponentBuilder<MenuInfo>(this));
        }


        public override 	PELRILOR.SysManager.Model.MenuInfo CreateRoot()
        {
            TreeInfo tree = new TreeInfo();
            tree.Name = "业务包";//此处为菜单的显示值，可根据要求改为你需要的文本值
            tree.KeyName ="Parent";//此处的值在GetChilds中为使用的关健值
            // A new Guid on every call, so two roots built separately never share an Id.
            tree.Id = System.Guid.NewGuid();
            return tree;
        }

        public override IList<PELRILOR.SysManager.Model.MenuInfo> GetChilds(PELRILOR.SysManager.Model.MenuInfo parent) 
        {
            IList<MenuInfo> childlist = new List<MenuInfo>();
            // A node with a null or empty key has no children and gets an empty list.
            if (string.IsNullOrEmpty(parent.KeyName))
            {
                return childlist;
            }
            if (parent.KeyName == "Parent")
            {
                IList<BusinessPackageInfo> items = new BusinessPackage.Imp.BusinessPackage().GetAll();
                for (int i = 0; i < items.Count; i++)
                {
                    // Package children get Type 0, which the next expansion requires before it
                    // adds the form-type and fixed nodes.
                    childlist.Add(new TreeInfo(items[i].Id, items[i].Id.ToString(), items[i].BusinessName, parent.Id, 0));
                }
            }
            else
            {
                // IndexOf returns -1 for a bare package Id key, so this passes only for keys with
                // no '|' (or one at position 0) on Type 0 nodes.
                if (parent.KeyName.IndexOf("|") <= 0 && parent.Type == 0)
                {
                    // The list from FormType replaces the empty one, and the fixed nodes are
                    // appended after it, so they always come after the form-type nodes.
                    childlist = _formList.FormType(parent); 
                    // Each fixed node gets a fresh Guid on every expansion, so only its key,
                    // "<parentId>|View", ties it back to the package.
                    childlist.Add(new TreeInfo(Guid.NewGuid(),parent.Id + "|View", "关系视图", parent.Id, 0));
                    childlist.Add(new TreeInfo(Guid.NewGuid(),parent.Id + "|CodeRule", "编码规则", parent.Id, 0));
                    childlist.Add(new TreeInfo(Guid.NewGuid(),parent.Id + "|CustomRefer", "数据规范", parent.Id, 0));
                }
                // A bare package key splits into one part and skips the switch, so package nodes
                // get only the children added above.
                string[] arrkey = parent.KeyName.Split('|');
                if (parent.Type == 0 && arrkey.Length == 2)
                {
                    switch (arrkey[1])
                    {
                        // CodeRule and CustomRefer nodes currently expand to an empty list.
                        case "CodeRule":
                            break;
                        case "CustomRefer":
                           
                            break;
                        case "View":
                            // new Guid throws FormatException if the part before '|' is not a
                            // Guid.
                            IList<TableMapInfo> tms = TableMapDao.Instance.GetBPDefineView(new Guid(arrkey[0]));
                            foreach (TableMapInfo item in tms)
                            {
                                // Each view is reloaded by Id only to read its Name. The child
                                // gets Type -1, so expanding it matches neither branch and returns
                                // an empty list.
                                TableMapInfo tm = new TableMap().getInstance(item.Id) as TableMapInfo;
                                childlist.Add(new TreeInfo(item.Id, item.Id.ToString(), tm.Name, parent.Id, -1));

                            }

                          
                            break;
                        default:
                            // Any other suffix must be numeric, or int.Parse throws. For example,
                            // "<bpid>|20" gives formType 20 and selects forms with FormType from
                            // 10 up to 19.
                            int formType = int.Parse(arrkey[1]);
                            // Excludes rows with State 1. Single quotes in the package key are
                            // doubled before it is placed in the filter.
                            IList<FormListInfo> items = FormListDao.Instance.GetList("State<>1 and Bpid='" + arrkey[0].Replace("'", "''") + "' and FormType <" + formType + " and FormType >=" + (formType - 10));
                            for (int i = 0; i < items.Count; i++)
                            {
                                // The child's Type is the form's FormType, so only forms of type 0
                                // can reach the branch that adds further groups.
                                PELRILOR.SysManager.Model.MenuInfo tree = new TreeInfo(items[i].Id, items[i].Id.ToString(), items[i].FormName, parent.Id, items[i].FormType);
                                childlist.Add(tree);
                            }
                            break;
                    }
                }
            }

            return childlist;
        }
    }
}

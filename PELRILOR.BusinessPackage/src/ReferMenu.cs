/*
 * Builds a multi-level reference menu, with each node's Level choosing how it expands. The root,
 * keyed "Parent", expands to business packages (Type 10), a fixed organization node (Type 20) and
 * data sources (Type 30), all at level 1. Level-1 nodes expand by Type into level-2 groups keyed
 * "<id>|<suffix>". Level-2 groups split that key to load level-3 items such as forms, views, data
 * rules or tables. Level-3 items expand to the table maps of their form, level 4 ends the tree,
 * and any failure is rethrown as a WarningException.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.SysManager;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.DataAccess;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.BusinessPackage
{
    /// <summary> 
    /// 引用菜单
    /// </summary> 
    [Serializable]
    public class ReferMenu : Menu
    {
        /// <summary>
        /// Supplies the form-type groups under a business package, called with level 2 below.
        /// </summary>
        private IFormList _formList =
            new FormList();
        public ReferMenu()   
        {
            // Set in the constructor, so the base Menu has its builder before any node is built.
            this.SetBuilder(new ComponentBuilder<MenuInfo>(this));
        }

        public override MenuInfo CreateRoot()
        {
            TreeInfo tree = new TreeInfo();
            tree.Name = "业务包";//此处为菜单的显示值，可根据要求改为你需要的文本值
            tree.KeyName = "Parent";//此处的值在GetChilds中为使用的关健值
            // A new Guid on every call, so roots built separately never share an Id.
            tree.Id = System.Guid.NewGuid();
            return tree;
        }

        public override IList<MenuInfo> GetChilds(MenuInfo parent)
        {

            try
            {
                // Level exists only on TreeInfo, so the node is cast to read it for the switch
                // below.
                TreeInfo parentMenu = null;
                if (parent is TreeInfo)
                {
                    parentMenu = parent as TreeInfo;
                }
                IList<MenuInfo> childlist = new List<MenuInfo>();
                // A null or empty key means no children: the empty list returns before any lookup.
                if (string.IsNullOrEmpty(parent.KeyName))
                {
                    return childlist;
                }
                //一级菜单：业务包列表
                if (parent.KeyName == "Parent")
                {
                    IList<BusinessPackageInfo> items = new BusinessPackage.Imp.BusinessPackage().GetAll();
                    for (int i = 0; i < items.Count; i++)
                    {
                        // Type 10 marks a business package, and level 1 sends its expansion to the
                        // first switch case.
                        childlist.Add(new TreeInfo(items[i].Id, items[i].Id.ToString(), items[i].BusinessName, parent.Id, 10, 1));
                    }
                    #region 添加组织机构菜单
                    // A constant Guid, so this node has the same Id and key on every call, unlike
                    // the generated Ids elsewhere.
                    Guid defId = new Guid("11111111-0000-0000-0000-000000000000");
                    childlist.Add(new TreeInfo(defId, defId.ToString(), "组织机构", parent.Id, 20, 1));
                    #endregion
                    #region 添加数据源菜单
                    // Every data source becomes a Type 30 node, and its Id becomes the key prefix
                    // of its level-2 groups.
                    IList<DataSourceInfo> dsis = DataSourceDao.Instance.GetAll();
                    for (int i = 0; i < dsis.Count; i++)
                    {
                        childlist.Add(new TreeInfo(dsis[i].Id, dsis[i].Id.ToString(), dsis[i].DsName, parent.Id, 30, 1));
                    }
                    #endregion
                }
                // Nodes at levels 1 and 2 branch again on Type or key suffix. Level 3 queries
                // tables by form, and level 4 adds nothing.
                switch (parentMenu.Level)
                {
                    //业务包下的菜单
                    case 1:
                        //业务包菜单
                        if (parent.Type == 10)
                        {
                            // FormType's list replaces childlist before the fixed groups are
                            // appended, so those groups always come last.
                            childlist = _formList.FormType(parent,2);
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|View", "关系视图", parent.Id, 40, 2));
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|CodeRule", "编码规则", parent.Id, 50, 2));
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|CustomRefer", "数据规范", parent.Id, 60, 2));
                        }
                        //组织机构下的菜单
                        else if (parent.Type == 20)
                        {
                            // A second constant Guid, with the "|Orgnization" suffix so the
                            // level-2 switch picks the organization branch.
                            Guid defId = new Guid("11111111-0000-0000-0000-000000000001");
                            childlist.Add(new TreeInfo(defId, defId.ToString() + "|Orgnization", "组织机构", parent.Id, 70, 2));
                        }
                        //数据源下的菜单
                        else if (parent.Type == 30)
                        {
                            // The keys embed the data source Id, which DataCompute and
                            // RelationView later parse back into a Guid. DataRule and GroupDefine
                            // share Type 60.
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|DataCompute", "数据表", parent.Id, 40, 2));
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|RelationView", "关系视图", parent.Id, 50, 2));
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|DataRule", "数据规范", parent.Id, 60, 2));
                            childlist.Add(new TreeInfo(Guid.NewGuid(), parent.Id + "|GroupDefine", "分组定义", parent.Id, 60, 2));
                        }
                        break;
                    //各菜单下的下级菜单
                    case 2:
                        // Only keys with exactly one '|' are handled; any other level-2 key
                        // returns an empty list.
                        string[] arrkey = parent.KeyName.Split('|');
                        if (arrkey.Length == 2)
                        {
                            switch (arrkey[1])
                            {
                                // CodeRule, DataRule and GroupDefine currently expand to an empty
                                // list.
                                case "CodeRule":
                                    break;
                                case "DataRule":
                                    break;
                                case "GroupDefine":
                                    break;
                                case "View":
                                    // Views are listed by package Id, and each is reloaded for its
                                    // Name. Records that no longer load are skipped rather than
                                    // failing the whole menu.
                                    IList<TableMapInfo> tms = TableMapDao.Instance.GetBPDefineView(new Guid(arrkey[0]));
                                    foreach (TableMapInfo item in tms)
                                    {
                                        TableMapInfo tm = new TableMap().getInstance(item.Id) as TableMapInfo;
                                        if (tm != null)
                                        {
                                            // The argument after the level is 1 when DefineType is
                                            // 0 and 2 otherwise, followed by -1 and the raw
                                            // DefineType. The same pattern repeats in the branches
                                            // below.
                                            childlist.Add(new TreeInfo(item.Id, item.Id.ToString(), tm.Name, parent.Id, 0, 3, tm.DefineType == 0 ? 1 : 2, -1, (int)tm.DefineType));
                                        }
                                    }
                                    break;
                                case "CustomRefer":
                                    // Data rules of the package, passing each rule's SourceType
                                    // where views pass -1.
                                    IList<ReferInfo> refers = ReferDao.Instance.GetListByBusinessPackage(new Guid(arrkey[0]));
                                    foreach (ReferInfo item in refers)
                                    {
                                        childlist.Add(new TreeInfo(item.Id, item.Id.ToString(), item.Name, parent.Id, 1, 3, item.DefineType == 0 ? 1 : 2, (int)item.SourceType, (int)item.DefineType));
                                    }
                                    break;
                                case "Orgnization":
                                    // The organization list does not depend on the key prefix, so
                                    // every organization group shows the same tables.
                                    IList<TableMapInfo> orgs = TableMapDao.Instance.GetOrganizationList();
                                    foreach (TableMapInfo item in orgs)
                                    {
                                        TableMapInfo orgMap = new TableMap().getInstance(item.Id) as TableMapInfo;
                                        if (orgMap != null)
                                        {
                                            childlist.Add(new TreeInfo(item.Id, item.Id.ToString(), orgMap.Name, parent.Id, 0, 3, orgMap.DefineType == 0 ? 1 : 2, (int)orgMap.DefineType));

                                        }
                                    }
                                    break;
                                case "DataCompute":
                                    // Tables of the data source whose Id is the key prefix, each
                                    // reloaded for its Name and skipped if it fails to load.
                                    IList<TableMapInfo> lstTableMapInfo = TableMapDao.Instance.GetListTableByDs(new Guid(arrkey[0]));
                                    foreach (TableMapInfo item in lstTableMapInfo)
                                    {
                                        TableMapInfo tableMap = new TableMap().getInstance(item.Id) as TableMapInfo;
                                        if (tableMap != null)
                                        {
                                            childlist.Add(new TreeInfo(item.Id, item.Id.ToString(), tableMap.Name, parent.Id, 0, 3, tableMap.DefineType == 0 ? 1 : 2, (int)tableMap.DefineType));

                                        }
                                    }
                                    break;
                                case "RelationView":
                                    // Views of the data source, loaded the same way as the tables
                                    // above.
                                    IList<TableMapInfo> lstViewMap = TableMapDao.Instance.GetListViewByDs(new Guid(arrkey[0]));
                                    foreach (TableMapInfo item in lstViewMap)
                                    {
                                        TableMapInfo viewMap = new TableMap().getInstance(item.Id) as TableMapInfo;
                                        if (viewMap != null)
                                        {
                                            childlist.Add(new TreeInfo(item.Id, item.Id.ToString(), viewMap.Name, parent.Id, 0, 3, viewMap.DefineType == 0 ? 1 : 2, (int)viewMap.DefineType));

                                        }
                                    }
                                    break;
                                default:
                                    // Any other suffix must be numeric, or int.Parse throws. For
                                    // example, a suffix of 30 selects forms with FormType 20
                                    // through 29, excluding rows with State 1.
                                    int formType = int.Parse(arrkey[1]);
                                    IList<FormListInfo> items = FormListDao.Instance.GetList("State<>1 and Bpid='" + arrkey[0].Replace("'", "''") + "' and FormType <" + formType + " and FormType >=" + (formType - 10));
                                    for (int i = 0; i < items.Count; i++)
                                    {
                                        // Tree and subject base-data forms get 2 and all other
                                        // forms get 1, and the value is passed in two argument
                                        // slots.
                                        int f = 1;
                                        if (items[i].FormType == (short)FormBaseType.TreeBaseData || items[i].FormType == (short)FormBaseType.SubjectBaseData)
                                            f = 2;
                                        PELRILOR.SysManager.Model.MenuInfo tree = new TreeInfo(items[i].Id, items[i].Id.ToString(), items[i].FormName, parent.Id, items[i].FormType, 3, f, f);
                                        childlist.Add(tree);
                                    }
                                    break;
                            }
                        }
                        break;
                    case 3:
                        // Every level-3 node, whatever branch built it, expands by listing table
                        // maps whose Formid equals the node's Id.
                        IList<TableMapInfo> tables = new BusinessPackage.Imp.TableMap().GetList("Formid='" + parent.Id.ToString() + "'");
                        for (int i = 0; i < tables.Count; i++)
                        {
                            // TableType 1, 2 or 3 gives -1 and any other value gives -2, alongside
                            // the DefineType-based flag used above.
                            childlist.Add(new TreeInfo(tables[i].Id, tables[i].Id.ToString(), tables[i].Name, parent.Id, 0, 4, tables[i].DefineType == 0 ? 1 : 2, (tables[i].TableType == 1 || tables[i].TableType == 2 || tables[i].TableType == 3) ? -1 : -2, (int)tables[i].DefineType));
                        }
                        break;
                    case 4:
                        // Level-4 table nodes are leaves and return the empty list.
                        break;
                }
                return childlist;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad Guid or a non-numeric suffix, is wrapped with the
                // original exception as the inner one.
                throw new WarningException("查询子数据时发生错误！", ex);
            }

        }
        public override IList<MenuInfo> GetAll()
        {
            // Returns null rather than an empty list, so callers must check for null.
            return null;
        }
    }

}

/*
 * Builds Telerik RadTreeView menus from an IMenu kept in the ASP.NET session, and builds base-data
 * trees from a flat DataTable of ID, Name and ParentID rows. Menu binding either builds the whole
 * tree at once (BindData with a person, recursing through BindItemData and CreateNode) or one
 * level at a time (BindData with a parent id). In the second mode, branch nodes get a placeholder
 * child and server-side expansion so the next level is loaded on demand. Leaf items link to
 * BaseData.aspx, Bill.aspx or Report.aspx in the frame named main, with the id taken from KeyName
 * or Id according to the person's MenuShowType. AddItemToViewSateForBaseData walks a built tree
 * and collects rows into this instance's ViewStateInfo table.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Data;
using System.Data.SqlClient;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WebControls;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Factory;
using PELRILOR.Workflows;
using PELRILOR.BusinessPackage;

/// <summary>
/// Summary description for TreeHelper
/// </summary>
public class TreeHelper:CellPage
{
    IMenu _defaultMenu;
    /// <summary>
    /// Holds the tree rows collected by this helper instance; the constructor and Dispose both
    /// replace it with a fresh, empty ViewStateInfo.
    /// </summary>
    ViewStateInfo _viewstate;

    /// <summary>
    /// 构造函数
    /// </summary>
    public TreeHelper()
    {
        _viewstate = new ViewStateInfo();
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void Dispose()
    {
        _viewstate = new ViewStateInfo();
    }

    /// <summary>
    /// 菜单操作的状态保存，以便适应多用户操作同一菜单而保存了不同的修改（参看保存树方法）
    /// </summary>
    public ViewStateInfo ViewState
    {
        get { return _viewstate; }
    }

    /// <summary>
    /// 菜单操作的Session
    /// </summary>
    public IMenu Menu
    {
        // The menu is kept in session under the key menu, so every helper in the same session
        // shares it; the getter returns null until something stores one.
        get { return (IMenu)Page.Session["menu"]; }
        set { Page.Session["menu"] = value; }
    }

    /// <summary>
    /// 系统菜单
    /// </summary>
    public IMenu defaultMenu
    {
        get { return _defaultMenu; }
        set { _defaultMenu = value; }
    }

    //初始化菜单
    /// <summary>
    /// 初始化菜单
    /// </summary>
    /// <param name="_person">当前登录用户信息</param>
    public void InitMenu(PersonInfo _person)
    {
        throw new ErrorException("菜单已变更，请修改");
    }

    //初始化菜单
    /// <summary>
    /// 初始化菜单
    /// </summary>
    /// <param name="showType">要初始化</param>
    /// <param name="_person">当前登录用户信息</param>
    public void InitMenu(MenuType showType, PersonInfo _person)
    {
        throw new ErrorException("菜单已变更，请修改");    
    }

    //从IMenu获得IList<MenuInfo>
    /// <summary>
    /// 从IMenu获得菜单列表 
    /// </summary>
    /// <returns>IList</returns>
    public IList<MenuInfo> GetListFromMenu()
    {
        // Returns the top-level items under the menu map's root; a menu must already be in
        // session.
        IComponent<MenuInfo> mi = Menu.MenuMap;
        IList<MenuInfo> lm = mi.ChildToList();
        return lm;
    }

    //通过一个MenuInfo从IMenu获得IList<MenuInfo>
    /// <summary>
    /// 通过一个菜单从IMenu中获得菜单列表
    /// </summary>
    /// <param name="menuinfo">IList</param>
    /// <returns></returns>
    public IList<MenuInfo> GetListFromMenu(MenuInfo menuinfo)
    {
        IComponent<MenuInfo> mi = Menu.MenuMap;
        if (mi != null)
        {
            // Narrows to the subtree of the given item so that only its direct children are
            // returned.
            mi = mi.Find(menuinfo);
        }
        IList<MenuInfo> lm = mi.ChildToList();
        return lm;
    }

    /// <summary>
    /// 供菜单管理绑定数据使用
    /// </summary>
    /// <param name="TreeView">RadTreeView</param>
    public void BindDataToTree(RadTreeView TreeView)
    {
        IList<MenuInfo> lists = GetListFromMenu();
        TreeView.Nodes.Clear();
        // Walking from the last item to the first adds the nodes in reverse order; with three
        // items, lists[0] is added last and ends up as Nodes[2].
        for (int i = lists.Count - 1; i >= 0; i--)
        {
            RadTreeNode node = new RadTreeNode();
            node = BindNode(null, lists[i]);
            TreeView.Nodes.Add(node);
            // Each top-level item gets only its direct children, which BindNode attaches; deeper
            // levels are not shown here.
            IList<MenuInfo> clists = GetListFromMenu(lists[i]);
            if (clists.Count > 0)
            {
                for (int j = clists.Count - 1; j >= 0; j--)
                {
                    RadTreeNode cNode = new RadTreeNode();
                    cNode = BindNode(node, clists[j]);
                }
            }
        }
        if (TreeView.Nodes.Count > 0)
        {
            // Because of the reversed order, selecting the last node selects the first menu item.
            TreeView.Nodes[TreeView.Nodes.Count - 1].Selected = true;
        }
    }

    //根据菜单的有效显示来填多菜单
    /// <summary>
    /// 1. 根据菜单的有效显示来填多菜单
    /// 2. 
    /// 供前台级联菜单绑定数据使用
    /// </summary>
    /// <param name="treeview">RadTreeView</param>
    /// <param name="_person">当前登录用户信息</param>
    public void BindData(RadTreeView treeview, PersonInfo _person)
    {
        // Returns quietly, leaving the tree unchanged, when no menu or menu map is in session.
        if ((Menu == null) || (Menu.MenuMap == null))
        {//绑定前先检查菜单树是否已经构造好
            return;
        }

        foreach (MenuInfo mif in Menu.MenuMap.ChildToList())
        {
            RadTreeNode fnode = CreateNode(mif, _person);
            treeview.Nodes.Add(fnode);
            // The item is looked up again in the whole map to learn whether it has children.
            IComponent<MenuInfo> mi = Menu.MenuMap.Find(mif);
            if (!mi.IsLeaf)
            {
                BindItemData(fnode, mi, _person);
            }
        }
    }


    /// <summary>
    /// 供前台级联菜单绑定数据，并创建子树使用
    /// </summary>
    /// <param name="fnode">RadTreeNode</param>
    /// <param name="mi">MenuInfo</param>
    /// <param name="_person">当前登录用户信息</param>
    public void BindItemData(RadTreeNode fnode, IComponent<MenuInfo> mi, PersonInfo _person)
    {
        foreach (MenuInfo cmi in mi.ChildToList())
        {
            RadTreeNode node = CreateNode(cmi, _person);
            fnode.Nodes.Add(node);
            // Each child is resolved in the full menu map, not in mi, and recursion stops at
            // leaves, so everything below the top level is built in one pass.
            IComponent<MenuInfo> subMi = Menu.MenuMap.Find(cmi);
            if (!subMi.IsLeaf)
            {
                BindItemData(node, subMi, _person);
            }
        }
    }

    /// <summary>
    /// 根据电子政务化综合素质培养系统中的菜单管理
    /// </summary>
    /// <param name="mi"></param>
    /// <param name="_person"></param>
    /// <returns></returns>
    public RadTreeNode CreateNode(MenuInfo mi, PersonInfo _person)
    {
        RadTreeNode node = new RadTreeNode();
        node.Text = mi.Name;
        node.Value = mi.Id.ToString();
        // Type picks the target page: 10 is base data, 20 a business or flow form and 30 a report;
        // type 0 and any other value leave the node without a link. For example, type 30 with
        // MenuShowType equal to MenuType.KeyName links to Report.aspx with the item's KeyName, and
        // otherwise with its Id.
        switch (mi.Type)
        {
            case 0: break;
            case 10://基础数据
                if (_person.MenuShowType == (short)MenuType.KeyName)
                {
                    node.NavigateUrl = "BaseData.aspx?id=" + mi.KeyName;
                }
                else
                {
                    node.NavigateUrl = "BaseData.aspx?id=" + mi.Id;
                }
                break;
            case 20://业务、流程表单
                if (_person.MenuShowType == (short)MenuType.KeyName)
                {
                    node.NavigateUrl = "Bill.aspx?id=" + mi.KeyName;
                }
                else
                {
                    node.NavigateUrl = "Bill.aspx?id=" + mi.Id;
                }
                break;
            case 30://报表
                if (_person.MenuShowType == (short)MenuType.KeyName)
                {
                    node.NavigateUrl = "Report.aspx?id=" + mi.KeyName;
                }
                else
                {
                    node.NavigateUrl = "Report.aspx?id=" + mi.Id;
                }
                break;
        }
        // The target frame is set on every node, including those without a link.
        node.Target = "main";
       
        return node;
    }

    /// <summary>
    /// 绑定树
    /// </summary>
    /// <param name="TreeView"></param>
    /// <param name="fid"></param>
    /// <param name="fnode"></param>
    /// <param name="_person"></param>
    public void BindData(RadTreeView TreeView, string fid, RadTreeNode fnode, PersonInfo _person)
    {
        IList<MenuInfo> listinfo = new List<MenuInfo>();

        // A non-empty fid loads the children of that menu item; a null or empty fid loads the top
        // level.
        if (fid != null && fid.Length > 0)
        {
            // The probe item is created with the same runtime type as the root's DataItem and is
            // given only the Guid parsed from fid. If Find returns nothing or an empty item, the
            // list stays empty.
            MenuInfo menuInfo = (MenuInfo)PELRILOR.Common.FactoryHelper.CreatNonParameterInstance(Menu.MenuMap.DataItem.GetType());
            menuInfo.Id = new Guid(fid);
            IComponent<MenuInfo> value = Menu.MenuMap.Find(menuInfo);
            if (value != null && value.DataItem != null)
            {
                listinfo = value.ChildToList();
            }
        }
        else
        {
            listinfo = Menu.MenuMap.ChildToList();
        }
        if (fnode != null)
        {
            // Clearing the parent's children removes the placeholder node that was added when the
            // parent was bound.
            fnode.Nodes.Clear();
        }
        for (int i = listinfo.Count - 1; i >= 0; i--)
        {
            RadTreeNode node = new RadTreeNode();

            node.Text = listinfo[i].Name;

            node.Value = listinfo[i].Id.ToString();
            // In KeyName mode the type comes from BusinessHelper.FillMenuInfo rather than from the
            // stored Type.
            int nodeType = listinfo[i].Type.Value;
            if (_person.MenuShowType == (short)MenuType.KeyName)
            {
                nodeType = GetFormType(listinfo[i]);
            }

            switch (nodeType)
            {
                case 10:
                    if (_person.MenuShowType == (short)MenuType.KeyName)
                    {
                        node.NavigateUrl = "BaseData.aspx?id=" + listinfo[i].KeyName;
                    }
                    else
                    {
                        node.NavigateUrl = "BaseData.aspx?id=" + listinfo[i].Id;

                    }
                    node.Target = "main";
                    break;
                case 20:
                    if (_person.MenuShowType == (short)MenuType.KeyName)
                    {
                        node.NavigateUrl = "Bill.aspx?id=" + listinfo[i].KeyName;
                    }
                    else
                    {
                        node.NavigateUrl = "Bill.aspx?id=" + listinfo[i].Id;

                    }
                    node.Target = "main";
                    break;
                case 30:
                    if (_person.MenuShowType == (short)MenuType.KeyName)
                    {
                        node.NavigateUrl = "Report.aspx?id=" + listinfo[i].KeyName;
                    }
                    else
                    {
                        node.NavigateUrl = "Report.aspx?id=" + listinfo[i].Id;
                    }
                    node.Target = "main";
                    break;
                default:
                    break;
            }
            if (fnode == null)
            {
                TreeView.Nodes.Add(node);
            }
            else
            {
                fnode.Nodes.Add(node);
            }
            // Branch items get an empty placeholder child so that they show an expand control, and
            // server-side expand mode hands the loading to the server. Calling this method with
            // the node's value as fid and the node as fnode replaces the placeholder with the real
            // children.
            if (!Menu.MenuMap.Find(listinfo[i]).IsLeaf)
            {
                node.Nodes.Add(new RadTreeNode());
                node.ExpandMode = ExpandMode.ServerSide;
            }


        }

    }

    private int GetFormType(MenuInfo menuinfo)
    {
        return BusinessHelper.FillMenuInfo(menuinfo).Type.Value;
    }

    private RadTreeNode BindNode(RadTreeNode fnode, MenuInfo menuinfo)
    {
        RadTreeNode node = new RadTreeNode();

        // Child nodes cannot be edited, and a top-level node cannot be checked.
        node.Value = menuinfo.Id.ToString();
        node.Text = menuinfo.Name;
        if (fnode != null)
        {
            fnode.Nodes.Add(node);
            //按需求模式，不能修改系统节点树的菜单节点。
            node.EditEnabled = false;
        }
        else
        {
            node.Checkable = false;
            if (node.Nodes.Count > 0)
            {
                node.Expanded = true;
            }
        }
        return node;
    }

    private void AddRootToViewState(MenuInfo menuinfo, PersonInfo _person)
    {
        throw new ErrorException("菜单已变更，请修改");
    }

    /// <summary>
    /// 将菜单树的每一个节点的数据保存到ViewStateInfo的表中
    /// </summary>
    /// <param name="node">菜单树的一个节点</param>
    public void AddItemToViewState(RadTreeNode node, PersonInfo _person)
    {
        throw new ErrorException("菜单已变更，请修改");        
    }

    /// <summary>
    /// 保存菜单树操作
    /// </summary>
    /// <param name="treeview">要修改的树</param>
    /// <param name="_person">当前操作人</param>
    public void SaveTree(RadTreeView treeview, PersonInfo _person)
    {
        throw new ErrorException("菜单已变更，请修改");        
    }

    #region 页面基础资料选择框架菜单多级绑定树功能

    public void BindTreeForBaseData(RadTreeView tree, DataTable dt, string fid, RadTreeNode fnode)
    {
        // With no fid, the root rows are added straight to the tree. Otherwise the rows whose
        // ParentID equals fid are added under fnode, and they are added nowhere when fnode is
        // null.
        if (fid == null || fid == string.Empty)
        {
            foreach (DataRow dr in GetBaseDataRootList(dt).Rows)
            {
                RadTreeNode rootNode = new RadTreeNode(dr["Name"].ToString(), dr["ID"].ToString());
                // State 0 marks a node loaded from the table, which AddItemToViewSateForBaseData
                // collects.
                rootNode.Attributes["State"] = "0";
                tree.Nodes.Add(rootNode);
                // Recursion starts only when the row has children, and each check scans the whole
                // table again, so the ParentID links must not form a cycle.
                if(GetBaseDateItemList(dt, dr["ID"].ToString()).Rows.Count > 0)
                    BindTreeForBaseData(tree, dt, dr["ID"].ToString(), rootNode);
            }
        }
        else
        {
            foreach (DataRow dr in GetBaseDateItemList(dt, fid).Rows)
            {
                RadTreeNode rootNode = new RadTreeNode(dr["Name"].ToString(), dr["ID"].ToString());
                rootNode.Attributes["State"] = "0";
                if(fnode != null)
                    fnode.Nodes.Add(rootNode);
                if (GetBaseDateItemList(dt, dr["ID"].ToString()).Rows.Count > 0)
                    BindTreeForBaseData(tree, dt, dr["ID"].ToString(), rootNode);
            }
        }
    }

    private DataTable GetBaseDateItemList(DataTable dt, string fid)
    {
        DataTable newDT = new DataTable();
        newDT.Columns.Add(new DataColumn("ID"));
        newDT.Columns.Add(new DataColumn("Name"));
        foreach (DataRow dr in dt.Rows)
        {
            // A row matches only when the string form of its ParentID equals fid exactly, case
            // included.
            if (fid != null && fid.Equals(dr["ParentID"].ToString()))
            {
                DataRow newDr = newDT.NewRow();
                newDr[0] = dr["ID"].ToString();
                newDr[1] = dr["Name"].ToString();
                newDT.Rows.Add(newDr);
            }
        }
        return newDT;
    }

    private DataTable GetBaseDataRootList(DataTable dt)
    {
        DataTable newDT = new DataTable();
        newDT.Columns.Add(new DataColumn("ID"));
        newDT.Columns.Add(new DataColumn("Name"));
        foreach (DataRow dr in dt.Rows)
        {
            // A row is a root when ParentID is null, converts to an empty string (as DBNull does)
            // or equals Guid.Empty in string form.
            if(dr["ParentID"] == null || dr["ParentID"].ToString() == "" || dr["ParentID"].ToString() == Guid.Empty.ToString())
            {
                DataRow newDr = newDT.NewRow();
                newDr[0] = dr["ID"].ToString();
                newDr[1] = dr["Name"].ToString();
                newDT.Rows.Add(newDr);
            }
        }
        return newDT;
    }
    #endregion

    public void AddItemToViewSateForBaseData(RadTreeNode node)
    {
        if (node == null) return;
        // Nodes whose State is missing, empty, 0 or 2 are recorded. A node with any other state is
        // skipped, though its children are still visited.
        if (node.Attributes["State"] == null || node.Attributes["State"] == "" || node.Attributes["State"] == "0" || node.Attributes["State"] == "2")
        {
            // The row follows the four positional columns of ViewStateInfo.DT: node value, node
            // text, parent value (Guid.Empty for a top-level node) and the fixed state 3.
            DataRow dr = _viewstate.DT.NewRow();
            dr[0] = node.Value;
            dr[1] = node.Text;
            if(node.Parent!=null)
                dr[2] = node.Parent.Value;
            else
                dr[2] = Guid.Empty;
            dr[3] = "3";
            _viewstate.AddRow(dr);
        }
        if (node.Nodes.Count > 0)
        {
            foreach (RadTreeNode rtn in node.Nodes)
            {
                AddItemToViewSateForBaseData(rtn);
            }
        }
    }
}

/*
 * Lets the current user edit a two-level personal menu: top-level group nodes in RadTreeView1 hold
 * leaf entries picked from the forms in CheckBoxList1. Edits stay on the tree nodes, each marked
 * through its State attribute, while the ids of removed stored nodes collect in
 * ViewState["deleteids"] across postbacks. lbtnSave_Click rebuilds the stored menu tree, replays
 * adds, renames and deletions onto it, commits with one Update and rebinds the tree. The form list
 * is rebound whenever the package or bill-kind dropdown changes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.Model;
using PELRILOR.SysManager;
using Telerik.WebControls;
using PELRILOR.SysManager.Model;
using System.Collections.Generic;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;
using System.Collections;
using log4net;


namespace SysManage // 003 也有名为 SetMenuTree 的页（菜单显示方式）：本页在 SysManage 文件夹
{
public partial class SetMenuTree : CellPage
{
    #region const

    /// <summary>
    /// Key of the node attribute holding the edit state; the values below are compared as strings,
    /// and a missing or empty value means the node came from storage unchanged.
    /// </summary>
    private const string EDIT_STATE = "State";
    /// <summary>
    /// NEW_STATE marks nodes created on this page and not yet saved: save adds them, and delete
    /// only hides them without recording an id.
    /// </summary>
    private const string NEW_STATE = "0";
    private const string EXIST_STATE = "1";
    /// <summary>
    /// DEL_STATE is always overwritten with DELED_STATE right after being set; save acts on
    /// neither, so hidden deleted nodes are skipped when replaying edits.
    /// </summary>
    private const string DEL_STATE = "2";
    private const string DELED_STATE = "3";

    #endregion const









    protected void Page_Load(object sender, EventArgs e)
    {


        // Binding runs only on first load; on postbacks the tree keeps its nodes and State
        // attributes, which is where pending edits live.
        if (!this.Page.IsPostBack)
        {
            if (this.TreeHelper == null)
            {
                this.TreeHelper = new TreeHelper();
            }

            // Must run before BindRightTree, which reads ddlPackage's selected item to pick its
            // query.
            BindBusPackDrp();
            BindRightTree();
            BindLeftTree();
            this.lbtnDelete.Attributes.Add("OnClick", "return confirm('是否确定删除？');");
        }
    }



    #region Event

    /// <summary>
    /// Rejects an empty name, then adds a space after every '&lt;' and before every '&gt;';
    /// lbtnSave_Click strips these again, so 'a&lt;b&gt;' is shown as 'a&lt; b &gt;' and saved as
    /// 'a&lt;b&gt;'.
    /// </summary>
    protected void RadTreeView1_NodeEdit(object o, RadTreeNodeEventArgs e)
    {
        RadTreeNode _Node = e.NodeEdited;
        if (e.NewText == string.Empty)
        {
            this.RadAjaxManager1.ResponseScripts.Add("alert('请输入节点名称！');");
            return;
        }

        string text = e.NewText;
        text = text.Replace("<", "< ");
        text = text.Replace(">", " >");
        _Node.Text = text;
        List<MenuInfo> _list = (List<MenuInfo>)this.ViewState["tree"];
        // A node without a state is a stored one, so the rename marks it EXIST_STATE to be updated
        // on save; NEW_STATE nodes keep their state and are added instead.
        if (_Node.Attributes[EDIT_STATE] == null || _Node.Attributes[EDIT_STATE] == string.Empty)
        {
            _Node.Attributes[EDIT_STATE] = EXIST_STATE;
        }


    }

    /// <summary>
    /// Works in two passes, first over checked nodes and then over selected nodes; stored nodes are
    /// hidden, marked DELED_STATE and have their value recorded for save, while unsaved nodes are
    /// only hidden.
    /// </summary>
    protected void lbtnDelete_Click(object sender, EventArgs e)
    {
        if (RadTreeView1.CheckedNodes.Count <= 0 && RadTreeView1.SelectedNodes.Count <= 0)
        {
            this.RadAjaxManager1.ResponseScripts.Add("alert('请选择要删除的节点！');");
            return;
        }

        foreach (RadTreeNode node in RadTreeView1.CheckedNodes)
        {
            // No state or EXIST_STATE means the node exists in storage, so its id must reach save;
            // a node already marked deleted falls to the else branch and is not recorded twice.
            if (node.Attributes[EDIT_STATE] == null || node.Attributes[EDIT_STATE] == string.Empty || node.Attributes[EDIT_STATE] == EXIST_STATE)
            {
                node.Attributes[EDIT_STATE] = DELED_STATE;
                node.Visible = false;
                ArrayList arr;
                // The list is created on first use and written back each time so it survives the
                // postback in ViewState; every delete path repeats this pattern.
                if (this.ViewState["deleteids"] == null)
                {
                    arr = new ArrayList();
                }

                else

                    arr = this.ViewState["deleteids"] as ArrayList;
                arr.Add(node.Value);
                this.ViewState["deleteids"] = arr;
            }
            else
            {
                node.Attributes[EDIT_STATE] = DELED_STATE;
                node.Visible = false;
            }
        }


        foreach (RadTreeNode node in RadTreeView1.SelectedNodes)
        {
            // A selected group takes its children with it, one level deep; children still marked
            // NEW_STATE are left as they are.
            if (node.Nodes.Count > 0)
            {
                foreach (RadTreeNode childnode in node.Nodes)
                {
                    if (childnode.Attributes[EDIT_STATE] != NEW_STATE)
                    {
                        childnode.Attributes[EDIT_STATE] = DEL_STATE;
                        childnode.Visible = false;
                        childnode.Attributes[EDIT_STATE] = DELED_STATE;
                        ArrayList arr;
                        if (this.ViewState["deleteids"] == null)
                        {
                            arr = new ArrayList();
                        }

                        else

                            arr = this.ViewState["deleteids"] as ArrayList;
                        arr.Add(childnode.Value);
                        this.ViewState["deleteids"] = arr;
                    }

                }
            }
            //如果不是新建的节点,则直接删除
            if (node.Attributes[EDIT_STATE] != NEW_STATE)
            {
                node.Attributes[EDIT_STATE] = DEL_STATE;
                node.Visible = false;
                node.Attributes[EDIT_STATE] = DELED_STATE;
                ArrayList arr;
                if (this.ViewState["deleteids"] == null)
                {
                    arr = new ArrayList();
                }

                else

                    arr = this.ViewState["deleteids"] as ArrayList;
                arr.Add(node.Value);
                this.ViewState["deleteids"] = arr;
            }
            else
            {
                node.Attributes[EDIT_STATE] = DELED_STATE;
                node.Visible = false;
            }
        }
    }

    /// <summary>
    /// Adds an unsaved top-level group whose value is a fresh Guid; save turns that value into the
    /// menu Id.
    /// </summary>
    protected void lbtnAdd_Click(object sender, EventArgs e)
    {
        RadTreeNode _Node = new RadTreeNode("new Item", Guid.NewGuid().ToString());
        _Node.Attributes[EDIT_STATE] = NEW_STATE;
        AddNodeForTree(RadTreeView1, _Node, null);
    }

    /// <summary>
    /// Loads the user's own root menus, creating a root named after the user when there is none,
    /// builds a tree under the first root and replays the page tree onto it: groups, then their
    /// children, then recorded deletions.
    /// </summary>
    protected void lbtnSave_Click(object sender, EventArgs e)
    {
        PELRILOR.SysManager.Menu _temp = PELRILOR.SysManager.Menu.Create(this.SystemPlat.CurrentUser.CurrentInstanceInfo, UserDefineType.Self);
        IList<MenuInfo> _Menus = _temp.getOwnerRoots();
        if (_Menus.Count < 1)
        {
            _Menus.Add(new MenuInfo() { Id = Guid.NewGuid(), KeyName = "", Name = SystemPlat.CurrentUser.CurrentInstanceInfo.RealName + "的菜单", Parentid = Guid.Empty, Remark = "", DataState = DataState.New });
        }
        IComponent<MenuInfo> _temprootMenu = _temp.BuildTree(_Menus[0]);

        foreach (RadTreeNode node in RadTreeView1.Nodes)
        {
            MenuInfo info = new MenuInfo();
            // Node values are Guid strings from stored ids or from lbtnAdd_Click and btnNew_Click;
            // new Guid throws on any other text.
            info.Id = new Guid(node.Value);
            info.KeyName = "";
            info.Name = node.Text;
            info.Name = info.Name.Replace("< ", "<");
            info.Name = info.Name.Replace(" >", ">");
            info.Remark = "";

            // Nodes with no state or a deleted state match neither branch, so untouched and
            // deleted groups are not rewritten.
            if (node.Attributes[EDIT_STATE] == NEW_STATE)
            {
                _temprootMenu.Add(info, false);
            }
            else if (node.Attributes[EDIT_STATE] == EXIST_STATE)
            {
                IComponent<MenuInfo> _newNode = _temprootMenu.Find(info);
                _newNode.DataItem = info;
                _newNode.Update();
            }


            //level 2 Node
            foreach (RadTreeNode subnode in node.Nodes)
            {
                // Leaf nodes carry KeyName and type attributes set by BindLeftTree or
                // btnNew_Click; short.Parse throws if type is missing.
                MenuInfo subinfo = new MenuInfo();
                subinfo.Id = new Guid(subnode.Value);
                subinfo.Name = subnode.Text;
                subinfo.Name = subinfo.Name.Replace("< ", "<");
                subinfo.Name = subinfo.Name.Replace(" >", ">");
                subinfo.Parentid = new Guid(subnode.Parent.Value);
                subinfo.KeyName = subnode.Attributes["KeyName"];
                subinfo.Type = short.Parse(subnode.Attributes["type"]);

                // The parent is looked up by its Guid in the built tree; children whose parent is
                // not found are skipped entirely.
                IComponent<MenuInfo> _newNode = _temprootMenu.FindByDataId(new Guid(subnode.Parent.Value));
                if (_newNode != null)
                {
                    if (subnode.Attributes[EDIT_STATE] == NEW_STATE)
                    {
                        _newNode.Add(subinfo, false);
                    }
                    else if (subnode.Attributes[EDIT_STATE] == EXIST_STATE)
                    {
                        IComponent<MenuInfo> _deletenewNode = _newNode.FindByDataId(subinfo.Id);
                        _deletenewNode.DataItem = info;
                        _deletenewNode.Update();
                    }
                }

            }
        }

        // Deletions run after adds and updates, and ids not found in the tree are ignored.
        if (this.ViewState["deleteids"] != null)
        {
            ArrayList arr = this.ViewState["deleteids"] as ArrayList;
            foreach (string value in arr)
            {
                IComponent<MenuInfo> _deleteMenu = _temprootMenu.FindByDataId(new Guid(value));
                if (_deleteMenu != null)
                {
                    _deleteMenu.RemoveDataItem(_deleteMenu.DataItem);
                }
            }

        }


        // All changes are applied to the built tree first and committed by this single Update;
        // BindLeftTree then rebuilds the view, so nodes come back without State attributes.
        _temprootMenu.Update();
        _temp.SetActiveMenu(_Menus[0]);
        this.RadAjaxManager1.ResponseScripts.Add("alert('保存成功！');");
        BindLeftTree();


    }

    #endregion Event

    #region Method


    /// <summary>
    /// Fills ddlPackage with every business package, name as text and Id as value, and selects the
    /// first entry.
    /// </summary>
    private void BindBusPackDrp()
    {
        IBillFactory bf = PELRILOR.Factory.BillFactory.Instance;
        IList<BusinessPackageInfo> _BusinessPackageList = bf.CreateBusenessPackge().GetAll();
        foreach (BusinessPackageInfo item in _BusinessPackageList)
        {
            ListItem list = new ListItem(item.BusinessName, item.Id.ToString());
            ddlPackage.Items.Add(list);
        }
        ddlPackage.SelectedIndex = 0;
    }

    /// <summary>
    /// Reloads CheckBoxList1 for the kind chosen in ddlBill: 0 and 4 share one pair of queries,
    /// while 1, 2 and 3 each use their own, and the package filter applies unless its text is empty
    /// or the placeholder; other values leave the list empty.
    /// </summary>
    private void BindRightTree()
    {
        IBillFactory bf = PELRILOR.Factory.BillFactory.Instance;
        bf.CreateBill();

        IList<FormListInfo> _formLists = new List<FormListInfo>();
        switch (int.Parse(ddlBill.SelectedValue))
        {
            case 0:
            case 4:
                if (ddlPackage.SelectedItem.Text == string.Empty || ddlPackage.SelectedItem.Text == "选择业务包")
                    _formLists = new FormList().GetWebAll();
                else
                    _formLists = new FormList().GetWebListByBpid(new Guid(ddlPackage.SelectedValue));
                break;
            case 1:
                if (ddlPackage.SelectedItem.Text == string.Empty || ddlPackage.SelectedItem.Text == "选择业务包")
                    _formLists = new FormList().GetWebListBill();
                else
                    _formLists = new FormList().GetWebListByBillBpid(new Guid(ddlPackage.SelectedValue));
                break;
            case 2:
                if (ddlPackage.SelectedItem.Text == string.Empty || ddlPackage.SelectedItem.Text == "选择业务包")
                    _formLists = new FormList().GetWebListReport();
                else
                    _formLists = new FormList().GetWebListByReportBpid(new Guid(ddlPackage.SelectedValue));
                break;
            case 3:
                if (ddlPackage.SelectedItem.Text == string.Empty || ddlPackage.SelectedItem.Text == "选择业务包")
                    _formLists = new FormList().GetWebListBaseData();
                else
                    _formLists = new FormList().GetWebListByBaseDataBpid(new Guid(ddlPackage.SelectedValue));
                break;
        }
        CheckBoxList1.Items.Clear();
        CheckBoxList1.Visible = true;
        foreach (FormListInfo item in _formLists)
        {
            ListItem list = new ListItem();
            list.Text = item.FormName;
            // Stored as 'Id|FormType'; btnNew_Click splits on '|' to recover both parts.
            list.Value = item.Id.ToString() + "|" + item.FormType;
            CheckBoxList1.Items.Add(list);
        }
        // An empty result hides the list.
        if (CheckBoxList1.Items.Count == 0)
        {
            CheckBoxList1.Visible = false;
        }
    }

    /// <summary>
    /// Rebuilds RadTreeView1 two levels deep: each child of the root becomes an expanded,
    /// non-checkable group, and its children become non-editable leaves carrying KeyName and type
    /// for save. A null root leaves the current tree as it is.
    /// </summary>
    private void BindLeftTree()
    {
        IComponent<MenuInfo> _root = PELRILOR.SysManager.Menu.Create(this.SystemPlat.CurrentUser.CurrentInstanceInfo, UserDefineType.Self).BuildTree();
        if (_root == null)
        {
            return;
        }

        RadTreeView1.Nodes.Clear();

        IList<MenuInfo> _list = _root.ChildToList();

        foreach (MenuInfo item in _list)
        {
            RadTreeNode _nodeParent = new RadTreeNode();
            _nodeParent.Text = item.Name;
            _nodeParent.Value = item.Id.ToString();
            _nodeParent.Checkable = false;
            _nodeParent.Expanded = true;

            IComponent<MenuInfo> _children = _root.FindByDataId(item.Id);
            foreach (MenuInfo subitem in _children.ChildToList())
            {
                RadTreeNode _nodeChild = new RadTreeNode();
                _nodeChild.Text = subitem.Name;
                _nodeChild.Value = subitem.Id.ToString();
                _nodeChild.Attributes["KeyName"] = subitem.KeyName;
                _nodeChild.Attributes["type"] = subitem.Type.ToString();
                _nodeChild.EditEnabled = false;
                _nodeParent.Nodes.Add(_nodeChild);
            }
            RadTreeView1.Nodes.Add(_nodeParent);
        }



    }


    #endregion Method


    /// <summary>
    /// Either dropdown change rebinds the form list with the new filter.
    /// </summary>
    protected void ddlPackage_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindRightTree();

    }
    protected void ddlBill_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindRightTree();
    }
    /// <summary>
    /// Removes checked leaves only: nodes without a parent are ignored, stored leaves are hidden
    /// and recorded for deletion, and NEW_STATE leaves stay as they are.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (RadTreeView1.CheckedNodes.Count <= 0)
        {
            this.RadAjaxManager1.ResponseScripts.Add("alert('请选择单据！');");
            return;
        }

        foreach (RadTreeNode node in RadTreeView1.CheckedNodes)
        {
            if (node.Parent != null)
            {
                if (node.Attributes[EDIT_STATE] != NEW_STATE)
                {
                    node.Attributes[EDIT_STATE] = DEL_STATE;
                    node.Visible = false;
                    node.Attributes[EDIT_STATE] = DELED_STATE;
                    ArrayList arr;
                    if (this.ViewState["deleteids"] == null)
                    {
                        arr = new ArrayList();
                    }
                    else
                        arr = this.ViewState["deleteids"] as ArrayList;
                    arr.Add(node.Value);
                    this.ViewState["deleteids"] = arr;
                }
            }
        }
    }

    /// <summary>
    /// Requires a selected top-level group and at least one checked form, then adds each checked
    /// form as an unsaved leaf unless the group already has a child with the same text.
    /// </summary>
    protected void btnNew_Click(object sender, EventArgs e)
    {
        if (RadTreeView1.SelectedNode == null || RadTreeView1.SelectedNode.Parent != null)
        {
            this.RadAjaxManager1.ResponseScripts.Add("alert('请选择一个分组！');");
            return;
        }
        if (CheckBoxList1.SelectedItem == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add("alert('请选择单据！');");
            return;
        }
        foreach (ListItem item in CheckBoxList1.Items)
        {
            if (RadTreeView1.SelectedNode.Nodes.FindNodeByText(item.Text) == null)
                if (item.Selected)
                {
                    RadTreeNode _Node = new RadTreeNode();
                    _Node.Text = item.Text;
                    _Node.Value = Guid.NewGuid().ToString();
                    string[] str = item.Value.Split('|');
                    // The form Id becomes KeyName and FormType becomes type, while the node value
                    // is a new Guid used as the menu id on save.
                    _Node.Attributes["KeyName"] = str[0];
                    _Node.Attributes["type"] = str[1];
                    _Node.Attributes[EDIT_STATE] = NEW_STATE;
                    _Node.EditEnabled = false;
                    RadTreeView1.SelectedNode.Nodes.Add(_Node);
                }
        }
        RadTreeView1.SelectedNode.Expanded = true;
    }



}
}

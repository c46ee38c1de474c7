/*
 * Shows a tree of organizations and, for the chosen node, a grid of its people, and lets the user
 * remove a person from the chosen group. BindTree gives each tree node a "canadd" mark from the
 * current user's modify right on it. That mark then drives the New button and each person's
 * Manages flag. BindToCell rebinds the grid for a node and keeps the same person selected, and the
 * remove handler relies on this to pick the next row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Schema;
using Telerik.WebControls;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager;
using PELRILOR.Factory;
using log4net;

public partial class Grop : CellPage
{


    private static ILog log = LogManager.GetLogger("Grop");

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindTree();
            if (RadTreeView1.SelectedNodes.Count <= 0)
            {
                btnNew.Enabled = false;
            }
            BindToCell(RadTreeView1.SelectedNode);
        }

    }


    private void BindTree()
    {
        OrganizeHelper org = new OrganizeHelper();
        org.BindOrgToTree(this.SystemPlat, RadTreeView1, 1);
        foreach (RadTreeNode node in RadTreeView1.GetAllNodes())
        {
            // canadd is "1" when the current user holds the organization-modify right on the
            // node's Guid, so every node value must parse as a Guid or the Guid constructor throws
            // FormatException.
            node.Attributes["canadd"] = this.SystemPlat.Certificate.hasOrgRight(new Guid(node.Value), Rights.OrganziationModify) ? "1" : "0";
            // The first enabled node in GetAllNodes order becomes the selection, so the page opens
            // on it.
            if (node.Enabled && RadTreeView1.SelectedNodes.Count <= 0)
            {
                node.Selected = true;
            }

            // A space after "<" and before ">" stops an HTML parser from reading the name as a
            // tag; for example "A<B>" is shown as "A< B >".
            node.Text = node.Text.Replace("<", "< ");
            node.Text = node.Text.Replace(">", " >");
        }
    }

    protected void RadTreeView1_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        if (e.NodeClicked.Attributes["canadd"] == "1")
        {
            btnNew.Enabled = true;
        }
        else
        {
            btnNew.Enabled = false;
        }

        BindToCell(e.NodeClicked);
    }
    private void BindToCell(RadTreeNode node)
    {
        IList<PersonInfo> list;

        // With no node the grid still gets one row, a placeholder with an empty Guid that
        // RowDataBound leaves unclickable.
        if (node == null)
        {
            list = new List<PersonInfo>();
            PersonInfo info = new PersonInfo();
            info.Userid = Guid.Empty;
            info.Manages = "0";
            info.Deptid = Guid.Empty;
            list.Add(info);
        }
        else
        {
            OrganizeHelper org = new OrganizeHelper();
            list = org.GetListPersonWithDeptId(this.SystemPlat, node.Value, node.Parent == null ? 0 : 1, 1);

            PELRILOR.SysManager.IPerson person;
            bool manages;
            foreach (PersonInfo pinfo in list)
            {
                person = SystemFactory.Instance.CreatPerson(pinfo.Userid);
                manages = false;
                // A person is marked manageable when any group they belong to appears in this tree
                // with canadd "1". The first match ends the search, and groups missing from the
                // tree are ignored.
                foreach (GroupInfo ginfo in person.BelongGroup)
                {
                    if (RadTreeView1.FindNodeByValue(ginfo.Id.ToString()) != null)
                    {
                        if (RadTreeView1.FindNodeByValue(ginfo.Id.ToString()).Attributes["canadd"] == "1")
                        {
                            manages = true;
                            break;
                        }
                    }
                }
                pinfo.Manages = manages ? "1" : "0";
            }
            GridView1.DataSource = null;
            // An empty result gets the same placeholder row as a null node, so the grid never
            // binds to an empty list.
            if (list.Count == 0)
            {
                PELRILOR.SysManager.Model.PersonInfo info = new PELRILOR.SysManager.Model.PersonInfo();
                info.Userid = Guid.Empty;
                info.Deptid = Guid.Empty;
                info.Manages = "0";
                list.Add(info);
            }
        }
        DataKey selected = GridView1.SelectedIndex < 0 ? null : GridView1.SelectedDataKey; // 选中的是人员，不是行号：重新绑定后仍选中他，列表里没有他则不选
        GridView1.DataSource = list;
        GridView1.DataKeyNames = new string[] { "Userid", "Manages" };
        GridView1.DataBind();
        GridView1.SelectedIndex = -1;
        // selected[0] holds the boxed Guid key, so Equals compares values; if that person is no
        // longer listed, SelectedIndex stays -1.
        for (int i = 0; selected != null && i < list.Count; i++) if (list[i].Userid.Equals(selected[0])) GridView1.SelectedIndex = i;

        if (node == null || (node.Parent == null))//如果节点为空则表示没有权限
        {
            btnNew.Enabled = false;
        }
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        BindToCell(RadTreeView1.SelectedNode);
    }


    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        if (GridView1.SelectedIndex < 0)
        {
            RadAjaxManager1.ResponseScripts.Add("alert('请选择要删除的人员！');");
            return;
        }
        PELRILOR.SysManager.IPerson tempPerson = SystemFactory.Instance.CreatPerson(new Guid(GridView1.DataKeys[GridView1.SelectedIndex].Values[0].ToString()));


        if (this.RadTreeView1.SelectedNode == null)
            return;
        if (string.IsNullOrEmpty(this.RadTreeView1.SelectedNode.Value))
            return;
        // Only a user who may edit the selected group (its "canadd" right) removes people from it.
        if (!this.SystemPlat.Certificate.hasOrgRight(new Guid(this.RadTreeView1.SelectedNode.Value), Rights.OrganziationModify))
        {
            RadAjaxManager1.ResponseScripts.Add("alert('您没有修改此群组的权限！');");
            return;
        }

        // The group is loaded as a Groups organization by the tree node's Guid. The person is
        // removed through its CurrentInstanceInfo, and Update is then called on the collection.
        PELRILOR.SysManager.IOrganization org = this.SystemPlat.Factory.CreatOrganization(OrganizationType.Groups, new Guid(this.RadTreeView1.SelectedNode.Value));
        PELRILOR.SysManager.IPerson p = SystemPlat.Factory.CreatPerson(new Guid(GridView1.DataKeys[GridView1.SelectedIndex].Values[0].ToString()));
        org.PersonCollection.Remove(p.CurrentInstanceInfo);
        org.PersonCollection.Update();
        log.Info("........" + this.SystemPlat.CurrentUser.CurrentInstanceInfo.RealName + "删除用户" + tempPerson.CurrentInstanceInfo.RealName + "执行成功！......................");

        // The row index is saved before rebinding. For example, removing row 1 of three leaves the
        // former row 2 at index 1, and that row is selected.
        int row = GridView1.SelectedIndex;
        BindToCell(RadTreeView1.SelectedNode);
        if (GridView1.SelectedIndex < 0) GridView1.SelectedIndex = row; // 移出的人员已不在列表里：选中原行号上的人员（下一个人员）

        // When the removed person was the last row, the kept index is past the end. With three
        // rows and row 2 removed, two keys remain and 2 >= 2, so selection falls back to row 0.
        string id = string.Empty;
        if (GridView1.SelectedIndex < 0)
        {
            id = "";
        }
        else if (GridView1.DataKeys.Count <= GridView1.SelectedIndex)
        {
            if (GridView1.Rows.Count > 0)
            {
                GridView1.SelectedIndex =0;
                id = GridView1.DataKeys[GridView1.SelectedIndex].Values[0].ToString();
            }
            else
            {
                id = "";
            }
        }
        else
        {
            id = GridView1.DataKeys[GridView1.SelectedIndex].Values[0].ToString(); ;
        }

        RadAjaxManager1.ResponseScripts.Add("uid='" + id + "';alert('删除成功！');");

    }

    /// <summary>
    /// Binds the grid for the node whose value the client put in HiddenField2; an unknown value
    /// finds no node, so the placeholder shows and New is disabled.
    /// </summary>
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        BindToCell(RadTreeView1.FindNodeByValue(HiddenField2.Value));
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string userid = GridView1.DataKeys[e.Row.RowIndex].Values[0].ToString();
            // Placeholder rows get no onclick, so they can't be selected.
            if (userid == Guid.Empty.ToString())
            {
                return;
            }
            PostBackOptions options = new PostBackOptions(this);
            options.AutoPostBack = false;
            options.RequiresJavaScriptProtocol = true;
            options.PerformValidation = false;

            // The row's onclick first posts back Select$ with the row index, which selects the row
            // on the server, then calls the client MouseClick with the row's Userid and Manages
            // keys.
            string s = this.Page.ClientScript.GetPostBackClientHyperlink(sender as GridView, "Select$" + e.Row.RowIndex);

            s += ";"
                + "MouseClick('" + GridView1.DataKeys[e.Row.RowIndex].Values[0].ToString() + "','" + GridView1.DataKeys[e.Row.RowIndex].Values[1].ToString() + "');";

            e.Row.Attributes.Add("onclick", s);
        }
    }
}

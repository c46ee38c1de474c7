/*
 * Code-behind for a page that manages a person's group memberships and the posts they hold. The
 * query string picks the mode: "type=add" adds a person chosen from a dropdown tree to the group
 * given by "dept", while any other value edits an existing person's groups and posts. The person
 * comes lazily from `_Person`, which both the binding methods and the submit handler read. The add
 * and remove buttons share two handlers that move checked tree nodes into list boxes and back out.
 * `btnSubmit_Click` then turns those list boxes into the stored group and post collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;

using PELRILOR.SysManager;


using PELRILOR.Common;

using PELRILOR.SysManager.Model;
using PELRILOR.Factory;

public partial class PersonForGrop : CellPage
{
    /// <summary>
    /// Cached result of `_Person`. Because it only counts as cached once it is non-null, a missing
    /// id is looked up again on every access.
    /// </summary>
    private PELRILOR.SysManager.IPerson _ps = null;
    protected PELRILOR.SysManager.IPerson _Person
    {

        // Resolves the person at most once per request. "updatemyself=1" selects the signed-in
        // user; otherwise the "id" query value is used. With neither, the result is null.
        get
        {
            if (_ps == null)
            {
                if (Request.QueryString["updatemyself"] == "1")
                {
                    _ps = SystemPlat.CurrentUser;
                }
                else
                {
                    if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                        _ps = PELRILOR.Factory.SystemFactory.Instance.CreatPerson(new Guid(Request.QueryString["id"] ?? Guid.Empty.ToString()));
                }
            }
            return _ps;
        }
    }
    /// <summary>
    /// Binding happens only on the first request, because the controls keep their state across
    /// postbacks. Re-binding would wipe the user's list box edits.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            IPerson person = _Person;
            // Add mode shows the add panel with `RadTreeView3`. Edit mode shows the update panel
            // with `RadTreeView5` and the group tree instead.
            if (Request.QueryString["type"] == "add")
            {

                this.addperson.Visible = true;
                this.updateperson.Visible = false;
                this.BindPersonTree();
                this.BindGropPostTree();
                // Client-side guard that cancels the submit when no person's text is in the
                // dropdown.
                this.btnSubmit.Attributes.Add("onclick", "drpvalue=window[\"" + this.DropDownList1.ClientID + "\"].GetText();if(drpvalue==''){alert('请选择人！');return false;};");

            }
            else
            {
                this.addperson.Visible = false;
                this.updateperson.Visible = true;
                this.BindGrop();
                this.BindGropPostTree();
            }
        }
    }
    /// <summary>
    /// 绑定人树
    /// </summary>
    private void BindPersonTree()
    {

        // The person tree sits inside the dropdown's selected item template, so it has to be found
        // through that item.
        RadTreeView tree = (RadTreeView)DropDownList1.SelectedItem.FindControl("deptpersontree");
        TreeBindingHelper.BindingTree<OrganizationInfo>(SystemPlat, tree, SystemPlat.OrganizationMap, null, 0, 0);

    }
    protected void RadTreeView_NodeCollapse(object o, RadTreeNodeEventArgs e)
    {
        // Keeps the dropdown open after the postback, so collapsing a branch does not close the
        // picker.
        DropDownList1.OpenDropDownOnLoad = true;
    }
    protected void RadTreeView_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        RadTreeView tree = (RadTreeView)DropDownList1.SelectedItem.FindControl("deptpersontree");
        // Only nodes marked as persons are copied into the dropdown. Clicking any other node
        // leaves the selection and the open state unchanged.
        if (tree.SelectedNode.Attributes["isperson"] == "true")
        {

            DropDownList1.SelectedItem.Text = tree.SelectedNode.Text;
            DropDownList1.SelectedItem.Value = tree.SelectedNode.Value;

            DropDownList1.OpenDropDownOnLoad = false;
        }
    }
    /// <summary>

    /// 绑定岗位树

    /// </summary>
    private void BindGropPostTree()
    {
        // The tree is picked by mode, matching the panel that `Page_Load` makes visible.
        RadTreeView tree = this.RadTreeView3;
        if (Request.QueryString["type"] == "add")
        {
            tree = this.RadTreeView3;
        }
        else
        {
            tree = this.RadTreeView5;
        }
        // Clears the tree so repeated binding, as from `btnAdd_Click`, does not duplicate nodes.
        tree.Nodes.Clear();

        tree.CheckBoxes = true;
        TreeBindingHelper.BindingTree<OrganizationInfo>(SystemPlat, tree, SystemPlat.OrganizationMap, null, 1, 1);
        IPerson person = _Person;
        if (person != null && person.PostCollection != null)
        {
            foreach (PostInfo info in person.PostCollection)
            {

                // Posts with OrgType "outer" are not listed. Each remaining post's stored OrgType
                // string is parsed into `OrganizationType` to load its organization, giving labels
                // such as "Org_Post" with the post Id as the value.
                if (info.OrgType != "outer")
                {
                    OrganizationInfo orginfo = PELRILOR.SysManager.Imp.Organization.Create((PELRILOR.SysManager.OrganizationType)
                      Enum.Parse(typeof(PELRILOR.SysManager.OrganizationType), info.OrgType)).getInstance(info.Orgid);
                    this.ListBox3.Items.Add(new ListItem(orginfo.Name + "_" + info.Name, info.Id.ToString()));
                }
            }
        }
    }

    protected void postAdd_Click(object sender, EventArgs e)
    {
        RadTreeView tree = null;
        ListBox listbox = null;
        // The button ID selects which tree and list box pair to use. Button7 is the add pair,
        // Button9 the group pair and Button11 the edit post pair.
        switch ((sender as Button).ID)
        {
            case "Button7":
                tree = this.RadTreeView3;
                listbox = this.ListBox1;
                break;
            case "Button9":
                tree = this.RadTreeView4;
                listbox = this.ListBox2;
                break;
            case "Button11":
                tree = this.RadTreeView5;
                listbox = this.ListBox3;
                break;
        }
        // Each checked node is added only if its value is not already listed. Repeated clicks
        // therefore never duplicate an entry.
        foreach (RadTreeNode node in tree.CheckedNodes)
        {
            bool isExist = false;
            foreach (ListItem item in listbox.Items)
            {
                if (item.Value == node.Value)
                {
                    isExist = true;
                    break;
                }
            }
            if (!isExist)
            {
                // Uses the same "parent_node" label format as `BindGropPostTree`.
                ListItem nitem = new ListItem(node.Parent.Text + "_" + node.Text, node.Value);
                listbox.Items.Add(nitem);
            }
        }
    }
    protected void postRemove_Click(object sender, EventArgs e)
    {
        ListBox listbox = null;
        switch ((sender as Button).ID)
        {
            case "Button8":
                listbox = this.ListBox1;
                break;
            case "Button10":
                listbox = this.ListBox2;
                break;
            case "Button12":
                listbox = this.ListBox3;
                break;
        }
        ArrayList delarr = new ArrayList();
        // Indices are collected from highest to lowest so that each removal leaves the remaining
        // indices valid. For example, selected items at 1 and 3 are removed as 3 and then 1.
        for (int i = listbox.Items.Count - 1; i >= 0; i--)
        {
            if (listbox.Items[i].Selected)
            {
                delarr.Add(i);
            }
        }
        for (int i = 0; i < delarr.Count; i++)
        {
            listbox.Items.RemoveAt((int)delarr[i]);
        }
    }

    /// <summary>

    /// 绑定组织机构

    /// </summary>
    private void BindGrop()
    {
        OrganizeHelper helper = new OrganizeHelper();
        helper.BindOrgToTree(SystemPlat, this.RadTreeView4, 1);

        // A node is enabled only if the current user holds at least one of the four organization
        // rights on it.
        foreach (RadTreeNode item in this.RadTreeView4.GetAllNodes())
        {
            item.Enabled = SystemPlat.Certificate.hasOrgRight(new Guid(item.Value), Rights.OrganziationView, Rights.OrganziationModify, Rights.OrganziationDelete, Rights.OrganziationAdd).Contains(true);

            // The first enabled node becomes selected, and only while nothing else is selected.
            if (item.Enabled && this.RadTreeView4.SelectedNodes.Count <= 0)
            {
                item.Selected = true;
            }
            // Root nodes are left uncheckable, so only child organizations can be picked.
            if (item.Parent != null)
            {
                item.Checkable = true;
            }
        }

        IPerson person = _Person;
        // Pre-fills `ListBox2` with the groups the person already belongs to, keyed by group Id.
        if (person.BelongGroup != null)
        {

            foreach (GroupInfo tmp in person.BelongGroup)
            {
                ListBox2.Items.Add(new ListItem(tmp.Name, tmp.Id.ToString()));
            }

        }
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        {
            if (Request.QueryString["type"] == "add")
            {
                // The person is taken from the dropdown value set by `RadTreeView_NodeClick`.
                IPerson person = PELRILOR.Factory.SystemFactory.Instance.CreatPerson(new Guid(DropDownList1.SelectedItem.Value ?? Guid.Empty.ToString()));
                IOrganization org = SystemPlat.Factory.CreatOrganization(OrganizationType.Groups, new Guid(Request.QueryString["dept"] ?? Guid.Empty.ToString()));
                bool IsExist = false;
                PersonInfo existPerson = null;
                // Matches on Userid. An existing member's entry is replaced with the person's
                // current info rather than added a second time.
                foreach (PersonInfo pernInfo in org.PersonCollection)
                {
                    if (pernInfo.Userid == person.CurrentInstanceInfo.Userid)
                    {
                        IsExist = true;
                        existPerson = pernInfo;
                        break;
                    }
                }
                if (IsExist)
                {
                    org.PersonCollection.Remove(existPerson);
                    org.PersonCollection.Add(person.CurrentInstanceInfo);
                }
                else
                {
                    org.PersonCollection.Add(person.CurrentInstanceInfo);
                }
                org.PersonCollection.Update();
                List<PostInfo> pList1 = new List<PostInfo>();
                IPost r = SystemPlat.Factory.CreatPost();
                foreach (ListItem item in ListBox1.Items)
                {
                    // Each listed post Id is loaded in full through `IPost.getInstance`.
                    pList1.Add(r.getInstance(new Guid(item.Value)));
                }
                List<PostInfo> postinfos = person.PostCollection.ToList();   // 加入组只添岗位：人员已有的岗位（部门的也在内）都留下，ReplaceWith删去表外的岗位
                postinfos.AddRange(pList1);
                person.PostCollection.ReplaceWith(postinfos, false);
                person.PostCollection.Update();
                this.VAdd.Visible = true;
                this.addperson.Visible = false;
                this.updateperson.Visible = false;
            }
            else
            {
                IPerson person = _Person;
                IOrganization org = SystemPlat.Factory.CreatOrganization(OrganizationType.Groups, new Guid(Request.QueryString["dept"] ?? Guid.Empty.ToString()));

                IList<GroupInfo> glist = new List<GroupInfo>();

                IOrganization orgPlat = SystemPlat.Factory.CreatOrganization(OrganizationType.Groups);

                foreach (ListItem item in ListBox2.Items)
                {
                    // Only the Id is filled in. `ReplaceWith` makes `ListBox2` the complete set of
                    // groups, so any group removed from the list is dropped.
                    glist.Add(new GroupInfo()
                    {
                        Id = new Guid(item.Value ?? Guid.Empty.ToString())
                    });
                }

                person.BelongGroup.ReplaceWith(glist, false);
                person.BelongGroup.Update();
                List<PostInfo> pList1 = new List<PostInfo>();
                IPost r = SystemPlat.Factory.CreatPost();
                foreach (ListItem item in ListBox3.Items)
                {
                    pList1.Add(r.getInstance(new Guid(item.Value)));
                }
                List<PostInfo> postinfos = new List<PostInfo>();
                foreach (PostInfo postinfo in person.PostCollection)
                {
                    // Of the existing posts, only those with OrgType "outer" or `Groups` are kept.
                    // Posts of every other organization type are removed by the `ReplaceWith`
                    // below, and the posts listed in `ListBox3` are appended after them.
                    if ((postinfo.OrgType == "outer") || (postinfo.OrgType == OrganizationType.Groups.ToString()))
                    {
                        postinfos.Add(postinfo);
                    }
                }
                postinfos.AddRange(pList1);
                person.PostCollection.ReplaceWith(postinfos, false);
                person.PostCollection.Update();
                // Asks the client page to close the dialog and refresh.
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind(0);");
            }

        }

    }
    /// <summary>
    /// Resets the add panel so another person can be added after a successful submit.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        this.addperson.Visible = true;
        this.updateperson.Visible = false;
        this.VAdd.Visible = false;
        BindPersonTree();
        BindGropPostTree();
        // Only direct children of `addperson` are visited. Any combo box, list box or tree nested
        // deeper keeps its state.
        for (int i = 0; i < addperson.Controls.Count; i++)
        {
            if (addperson.Controls[i] is RadComboBox)
            {
                (addperson.Controls[i] as RadComboBox).SelectedItem.Text = "";
                (addperson.Controls[i] as RadComboBox).SelectedItem.Value = "";
            }
            if (addperson.Controls[i] is ListBox)
            {
                (addperson.Controls[i] as ListBox).Items.Clear();
            }
            if (addperson.Controls[i] is RadTreeView)
            {
                foreach (RadTreeNode child in (addperson.Controls[i] as RadTreeView).GetAllNodes())
                {
                    child.Checked = false;
                }
            }

        }
        this.btnSubmit.Visible = true;
        this.btnCancel.Visible = true;
    }
}

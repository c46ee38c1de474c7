/*
 * Edits one person record in one of three modes chosen by the "type" query value: "dept" changes
 * the person's department, "post" rewrites their posts, and any other value shows the person form.
 * The person form either creates a new person or edits an existing one, taken from "id" or, with
 * "updatemyself=1", from the signed-in user. Page_Load fills the visible panel only on the first
 * request, through BindPerson, BindDept and BindPost. On later postbacks, postAdd_Click and
 * postRemove_Click build the post ListBox, and the tree handlers keep the department combo in
 * step. btnSubmit_Click then saves through IPerson, logs the change and returns client script
 * through RadAjaxManager1.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using Telerik.WebControls;
using System.Text;
using System.IO;

public class Person : CellPage, System.Web.SessionState.IRequiresSessionState
{
    #region ------------------** 控件 **---------------
    protected Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected System.Web.UI.WebControls.Image Image1;
    protected Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanel1;
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected Telerik.WebControls.RadTextBox txtName;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected Telerik.WebControls.RadTextBox txtLogId;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected Telerik.WebControls.RadTextBox txtPwd;
    protected Telerik.WebControls.RadTextBox txtEmail;
    protected Telerik.WebControls.RadTextBox txtMobilePhone;
    protected Telerik.WebControls.RadTextBox txtCode;
    protected Telerik.WebControls.RadTreeView depttree;
    protected Telerik.WebControls.RadComboBoxItem Radcomboboxitem2;
    protected Telerik.WebControls.RadComboBox DropDownList1;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected System.Web.UI.HtmlControls.HtmlTableRow deptnew;
    protected Telerik.WebControls.RadTreeView RadTreeView2;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.Button Button2;
    protected System.Web.UI.WebControls.ListBox chkpost1;
    protected System.Web.UI.HtmlControls.HtmlTableRow postnew;
    protected System.Web.UI.WebControls.Button btnSubmitperson;
    protected System.Web.UI.HtmlControls.HtmlButton btnCancelperson;
    protected System.Web.UI.HtmlControls.HtmlGenericControl VPerson;
    protected Telerik.WebControls.RadTextBox txtDept;
    protected Telerik.WebControls.RadTreeView depttree1;
    protected Telerik.WebControls.RadComboBoxItem Radcomboboxitem3;
    protected Telerik.WebControls.RadComboBox DropDownList2;
    protected System.Web.UI.UpdatePanel UpdatePanel4;
    protected System.Web.UI.WebControls.Button btnSubmitdept;
    protected System.Web.UI.HtmlControls.HtmlButton btnCanceldept;
    protected System.Web.UI.HtmlControls.HtmlGenericControl VDept;
    protected Telerik.WebControls.RadTreeView RadTreeView1;
    protected System.Web.UI.WebControls.Button postAdd;
    protected System.Web.UI.WebControls.Button postRemove;
    protected System.Web.UI.WebControls.ListBox ChkPost;
    protected System.Web.UI.WebControls.Button btnSubmitpost;
    protected System.Web.UI.HtmlControls.HtmlButton btnCancelpost;
    protected System.Web.UI.HtmlControls.HtmlGenericControl VPost;
    protected System.Web.UI.WebControls.Button btnAdd;
    protected System.Web.UI.HtmlControls.HtmlGenericControl VAdd;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion

    #region ------------------** 属性 **---------------
    /// <summary>
    /// Cache for _Person. It stays null when the query string has neither "updatemyself=1" nor an
    /// "id", which is the create-a-new-person case.
    /// </summary>
    private PELRILOR.SysManager.IPerson _ps = null;

    /// <summary>
    /// 人员对象
    /// </summary>
    protected PELRILOR.SysManager.IPerson _Person
    {
        get 
        {
            // Resolved at most once per page instance, so every handler in the same request works
            // on the same IPerson object.
            if (_ps == null)
            {
                // "updatemyself=1" is tested first, so it wins over any "id". For example,
                // ?id=X&updatemyself=1 loads the signed-in user, not X.
                if (Request.QueryString["updatemyself"] == "1")
                {
                    _ps = base.SystemPlat.CurrentUser;
                }
                else if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // new Guid throws FormatException when "id" is not a well-formed GUID. The ??
                    // fallback is never reached, because the empty check above has already passed.
                    _ps = SystemFactory.Instance.CreatPerson(new Guid(Request.QueryString["id"] ?? Guid.Empty.ToString()));
                }
            }            
            return _ps;
        }
    }
    #endregion

    #region ------------------** 实现基类方法 **-------------

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding runs only on the first GET. On postbacks the panels, trees and ListBoxes keep
        // their contents through view state.
        if (!IsPostBack)
        {
            IPerson ip = _Person;
            // The "dept" and "post" cases read ip without a null check. They therefore need an
            // "id" or "updatemyself=1" in the query string.
            switch (Request.QueryString["type"])
            {
                case "dept":
                    VDept.Visible = true;
                    VPerson.Visible = false;
                    VPost.Visible = false;
                    VAdd.Visible = false;
                    // BindDept fills the tree inside the combo's template item. The lookup below
                    // then shows the name of the person's current department in txtDept. If that
                    // department is not under the bound root, txtDept stays empty.
                    BindDept(DropDownList2);
                    if (DropDownList2.SelectedItem.FindControl("depttree1") != null)
                    {
                        RadTreeView roottree = (RadTreeView)DropDownList2.SelectedItem.FindControl("depttree1");
                        if (roottree != null && roottree.FindNodeByValue(ip.CurrentInstanceInfo.Deptid.ToString()) != null)
                        {
                            txtDept.Text = roottree.FindNodeByValue(ip.CurrentInstanceInfo.Deptid.ToString()).Text;
                        }
                    }
                    break;
                case "post":
                    VPost.Visible = true;
                    VDept.Visible = false;
                    VPerson.Visible = false;
                    VAdd.Visible = false;
                    // Passing the person's current posts lets BindPost list the non-"Person" ones
                    // in ChkPost, so the user starts from the existing assignment.
                    BindPost(RadTreeView1, ip.PostCollection, ChkPost);
                    break;
                default:
                    VPerson.Visible = true;
                    VDept.Visible = false;
                    VPost.Visible = false;
                    VAdd.Visible = false;
                    // With an existing person the form is filled from the record. Otherwise the
                    // department and post pickers are bound empty for a new entry.
                    if (ip != null && ip.CurrentInstanceInfo != null)
                    {
                        BindPerson();
                    }
                    else
                    {
                        BindDept(DropDownList1);
                        BindPost(RadTreeView2, null, chkpost1);
                    }
                    break;
            }
            //打开人员菜单
            if (Request.QueryString["updatemyself"] == "1")
            {
                btnCancelperson.Visible = false;
                btnSubmitperson.Text = "保存";
            }
        }
        StringBuilder sb = new StringBuilder();
        // On the person form, when an existing person is being edited, the client hides the
        // department, post and password rows. On that path btnSubmit_Click does not change those
        // fields.
        if (Request.QueryString["type"] != "dept" && Request.QueryString["type"] != "post")
        {
            if (!string.IsNullOrEmpty(Request.QueryString["id"]) || Request.QueryString["updatemyself"] == "1")
            {
                sb.Append("document.getElementById('deptnew').style.display='none';");
                sb.Append("document.getElementById('postnew').style.display='none';");
                sb.Append("document.getElementById('pwd').style.display='none';");
            }
        }
        if (Request.QueryString["updatemyself"] == "1")
        {
            // The "trclose" row is shown only when users edit themselves.
            sb.Append("document.getElementById('trclose').style.display='block';");
        }
        else
        {
            sb.Append("document.getElementById('trclose').style.display='none';");
        }
        if (sb.Length > 0)
        {
            // A fresh GUID key keeps this registration from being merged with the one BindPerson
            // makes under its own key.
            this.Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>" + sb.ToString() + "</script>");
        }
    }
   
    #endregion

    #region ------------------** 私有方法 **-------------

    /// <summary>
    /// 绑定人员信息
    /// </summary>
    private void BindPerson()
    {
        IPerson ip = _Person;
        // The caller has already checked that CurrentInstanceInfo is not null.
        PersonInfo pi = ip.CurrentInstanceInfo;
        txtCode.Text = pi.Code;
        txtEmail.Text = pi.Email;
        txtLogId.Text = pi.UserLogin;
        txtMobilePhone.Text = pi.MobilePhone;
        txtName.Text = pi.RealName;
        txtPwd.Visible = false;
         // The password box is hidden on the server, and its row is also hidden on the client once
         // the window has loaded.
         this.Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script>window.onload = function() { document.getElementById('pwd').style.display = 'none'; }</script>");
    }

    /// <summary>
    /// 绑定部门
    /// </summary>
    /// <param name="drp">绑定的下拉框</param>
    private void BindDept(RadComboBox drp)
    {
        // Each mode has its own combo and template tree: "depttree1" in DropDownList2 for "dept"
        // mode, and "depttree" in DropDownList1 otherwise. The tree is found inside the combo's
        // selected item.
        RadTreeView drptreeview;
        if (Request.QueryString["type"] == "dept")
        {
            drptreeview = (RadTreeView)drp.SelectedItem.FindControl("depttree1");
        }
        else
        {
            drptreeview = (RadTreeView)drp.SelectedItem.FindControl("depttree");
        }
        if (drptreeview == null)
            return;
        drptreeview.Nodes.Clear();
        // Without a "dept" query value the tree is left empty and the combo is not given a
        // default.
        if (string.IsNullOrEmpty(Request.QueryString["dept"])) return;
        // The department from the query string is the root. Its node is looked up in
        // Organization.OrganizationFullMap, and only that subtree is bound.
        IOrganization iog = base.SystemPlat.Factory.CreatOrganization(OrganizationType.Departement, new Guid(Request.QueryString["dept"]));
        TreeBindingHelper.BindingTree<OrganizationInfo>(Organization.OrganizationFullMap.Find(iog.CurrentInstanceInfo), drptreeview, false, false);
        if (drptreeview.Nodes.Count <= 0)
            return;
        // The root node becomes the combo's default text and value. A save without any click on
        // the tree still has a department id to parse.
        drp.SelectedItem.Text = drptreeview.Nodes[0].Text;
        drp.SelectedItem.Value = drptreeview.Nodes[0].Value;
    }

    /// <summary>
    /// 绑定岗位
    /// </summary>
    private void BindPost(RadTreeView radtreeview, IEntryList<PostInfo> list, ListBox chkpost)
    {
        radtreeview.Nodes.Clear();
        // The tree is always built from the whole organization map. The list passed in is handed
        // to the helper together with the unexplained 0 and 1 arguments.
        TreeBindingHelper.BindingTree<OrganizationInfo>(this.SystemPlat, radtreeview, this.SystemPlat.OrganizationMap, list, 0, 1);
        if (list == null)
            return;
        foreach (PostInfo post in list)
        {
            // Posts of type "Person" are not listed. UpdatePost keeps them separately, so leaving
            // them out here does not drop them on save.
            if (post.OrgType != "Person")
            {
                // OrgType is parsed by name into OrganizationType. Enum.Parse throws
                // ArgumentException if the stored string names no member.
                OrganizationInfo org = PELRILOR.SysManager.Imp.Organization.Create((OrganizationType)Enum.Parse(typeof(OrganizationType), post.OrgType)).getInstance(post.Orgid);
                ListItem li = new ListItem();
                // The "OrgName_PostName" label matches the one postAdd_Click builds from a tree
                // node's parent and the node itself, so bound and newly added items look alike.
                li.Text = org.Name + "_" + post.Name;
                li.Value = post.Id.ToString();
                chkpost.Items.Add(li);

            }
        }
    }
    #endregion

    /// <summary>
    /// 保存按钮，新增或修改人员
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // There are three paths: an "id" means edit by mode, "updatemyself=1" means self-edit, and
        // anything else creates a person.
        IPerson ip = _Person;
        //修改
        if (this.Request.QueryString["id"] != null && this.Request.QueryString["id"].Length > 0)
        {
            //人员改部门
            switch (Request.QueryString["type"])
            {
                case "dept":
                    // The value comes from BindDept's default or from RadTreeView_NodeClick. If
                    // neither has run, it is empty and new Guid throws.
                    ip.CurrentInstanceInfo.Deptid = new Guid(DropDownList2.SelectedValue);
                    ip.Update(ip.CurrentInstanceInfo);
                    this.SystemPlat.OperateLog.Info("运行端-组织结构-调整部门", "调整部门" + ip.CurrentInstanceInfo.RealName + DropDownList2.SelectedItem.Text + "成功！");
                    break;
                //人员改岗位
                case "post":
                    // UpdatePost returns the comma-joined post labels, which are used only for the
                    // log text.
                    string str = UpdatePost(ChkPost, ip);
                    this.SystemPlat.OperateLog.Info("运行端-组织结构-调整职务", "调整职务" + ip.CurrentInstanceInfo.RealName + str + "成功！");
                    break;
                default:
                    if (string.IsNullOrEmpty(Request.QueryString["id"]))
                    {
                        if (chkpost1.Items.Count <= 0)
                        {
                            this.RadAjaxManager1.ResponseScripts.Add("alert('请指定岗位！')");
                            return;
                        }
                    }
                    // The duplicate check runs only when the login has changed, so an unchanged
                    // login is not reported as taken by its own record.
                    if (ip.CurrentInstanceInfo.UserLogin != this.txtLogId.Text && ip.hasLoginId(txtLogId.Text))
                    {
                        this.RadAjaxManager1.ResponseScripts.Add("alert('登录名已存在，请修改！')");
                        return;
                    }
                    ip.CurrentInstanceInfo.Code = txtCode.Text;

                    ip.CurrentInstanceInfo.Email = txtEmail.Text;
                    ip.CurrentInstanceInfo.MobilePhone = txtMobilePhone.Text;
                    ip.CurrentInstanceInfo.RealName = txtName.Text;
                    ip.CurrentInstanceInfo.UserLogin = txtLogId.Text;
                    if (string.IsNullOrEmpty(Request.QueryString["id"]))
                    {
                        ip.CurrentInstanceInfo.Deptid = new Guid(DropDownList1.SelectedValue);
                        ip.CurrentInstanceInfo.Password = txtPwd.Text;
                    }
                    // Every save through this form sets the state back to Normal, whatever it was
                    // before.
                    ip.CurrentInstanceInfo.State = (short)PersonState.Normal;

                    ip.Update(ip.CurrentInstanceInfo);
                    this.SystemPlat.OperateLog.Info("运行端-组织结构-修改人员", "修改人员" + ip.CurrentInstanceInfo.RealName + "成功！");
                    if (string.IsNullOrEmpty(this.Request.QueryString["id"]))
                    {
                        UpdatePost(chkpost1, ip);
                    }
                    break;
            }
            // After any successful edit by id, the client is asked to run CloseAndRebind(0).
            this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind(0);");
        }
        else
        {
            if (base.Request.QueryString["updatemyself"] == "1")
            {
                // The self-edit path changes neither the department nor the password.
                if (ip.CurrentInstanceInfo.UserLogin != this.txtLogId.Text && ip.hasLoginId(txtLogId.Text))
                {
                    this.RadAjaxManager1.ResponseScripts.Add("alert('登录名已存在，请修改！')");
                    return;
                }

                ip.CurrentInstanceInfo.Code = txtCode.Text;

                ip.CurrentInstanceInfo.Email = txtEmail.Text;
                ip.CurrentInstanceInfo.MobilePhone = txtMobilePhone.Text;
                ip.CurrentInstanceInfo.RealName = txtName.Text;
                ip.CurrentInstanceInfo.UserLogin = txtLogId.Text;
                ip.CurrentInstanceInfo.State = (short)PersonState.Normal;

                ip.Update(ip.CurrentInstanceInfo);
                // Posts are rewritten only when chkpost1 has items. An empty list leaves the
                // stored posts unchanged instead of clearing them.
                if (chkpost1.Items.Count > 0)
                {
                    UpdatePost(chkpost1, ip);
                }
                this.RadAjaxManager1.ResponseScripts.Add("alert('修改成功！');");
            }
            else
            {
                // New person: the record is filled from the form with a new Guid as Userid. The
                // password is passed through SecurityUtil.MD5Encrypt before it is stored.
                PersonInfo pi = new PersonInfo();
                pi.Deptid = new Guid(DropDownList1.SelectedValue);
                pi.Email = txtEmail.Text;
                pi.Code = txtCode.Text;
                pi.CreateDate = System.DateTime.Now;
                pi.MenuShowType = (short)MenuType.ByGuoup;
                // Manages must not be null when stored, so an empty string is set explicitly.
                pi.Manages = string.Empty; // PersonInfo.Manages 不可为空(CanBeNull=false)
                pi.MobilePhone = txtMobilePhone.Text;
                pi.Password = SecurityUtil.MD5Encrypt(txtPwd.Text);
                pi.RealName = txtName.Text;
                pi.State = (short)PersonState.Normal;
                pi.UserLogin = txtLogId.Text;
                pi.Userid = Guid.NewGuid();
                IPerson ips = this.SystemPlat.Factory.CreatPerson();
                // The login check runs on a fresh IPerson before Add, so nothing is written when
                // the login already exists.
                if (ips.hasLoginId(txtLogId.Text))
                {
                    this.RadAjaxManager1.ResponseScripts.Add("alert('登录名已存在，请修改！')");
                    return;
                }
                ips.Add(pi);
                // CurrentInstanceInfo is set to the new record before AddPostToPerson, which works
                // through this object's PostCollection.
                ips.CurrentInstanceInfo = pi;
                AddPostToPerson(ips);
                // The VAdd panel is shown next, and its btnAdd_Click resets the form for another
                // entry.
                VAdd.Visible = true;
                VPerson.Visible = false;
                VDept.Visible = false;
                VPost.Visible = false;

                this.SystemPlat.OperateLog.Info("运行端-组织结构-新增人员", "新增人员" + pi.RealName + "成功！");
            }
        }

    }

    #region ------------------**岗位**-------------

    /// <summary>
    /// 更新岗位
    /// </summary>
    /// <param name="chk">绑定的ListBox</param>
    /// <param name="ip">当前正在操作的人员</param>
    private string UpdatePost(ListBox chk, IPerson ip)
    {
        #region 操作List

        // The ListBox items are turned into PostInfo objects by parsing each item value as a post
        // id. Their labels are collected for the log.
        List<PostInfo> listpost = new List<PostInfo>();
        //实例化岗位
        IPost ipt = this.SystemPlat.Factory.CreatPost();
        //声明用于存贮日志的字符串
        string str = string.Empty;
        //循环ListBox每个选项
        foreach (ListItem li in chk.Items)
        {
            //根据Id加入list 
            listpost.Add(ipt.getInstance(new Guid(li.Value)));
            str += li.Text + ",";
        }
        //先置空，再遍历list，只有类型为人员的加入到listpost2，然后与listpost拼接，最后加入人员的岗位list。
        List<PostInfo> listpost2 = new List<PostInfo>();
        // Existing posts of type "Person" never appear in the ListBox, so they are carried over
        // here.
        foreach (PostInfo pt in ip.PostCollection)
        {
            if (pt.OrgType == "Person")
            {
                listpost2.Add(pt);
            }
        }
        // The final list is those kept posts followed by the ListBox posts. For example, stored
        // [P1 (Person), P2 (Department)] with ListBox [P3] becomes [P1, P3], and P2 is removed. An
        // empty ListBox leaves only the "Person" posts.
        listpost2.AddRange(listpost);
        // The collection is replaced in memory first, and Update then writes it back.
        ip.PostCollection.ReplaceWith(listpost2, false);
        
        //保存更改
        ip.PostCollection.Update();
        // Trimming the trailing comma turns "A_x,B_y," into "A_x,B_y". With no items the result is
        // an empty string.
        return str.TrimEnd(',');
        #endregion
    }
    #endregion

    #region ------------------**人员**-------------

    /// <summary>
    /// 新增人员的时候循环遍历harea新增岗位
    /// </summary>
    /// <param name="person"></param>
    private void AddPostToPerson(IPerson person)
    {
        //实例化岗位
        IPost ipt = this.SystemPlat.Factory.CreatPost();
        // Unlike UpdatePost, this only appends to the collection and replaces nothing. It suits a
        // person who was just created and has no posts yet.
        PostInfo post;
        //循环ListBox每个选项
        foreach (ListItem li in chkpost1.Items)
        {
            // Items with an empty value are skipped, so new Guid never sees an empty string.
            if (!string.IsNullOrEmpty(li.Value))
            {
                //根据Id加入list 
                post = ipt.getInstance(new Guid(li.Value));
                person.PostCollection.Add(post);
                // Update runs after each Add, so every post is written as soon as it is added
                // rather than in one batch.
                person.PostCollection.Update();
            }
        }
    }
    /// <summary>
    /// 新增人员
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The person panel is shown again and the pickers are rebound as for a new person,
        // matching the default branch of Page_Load.
        VPerson.Visible = true;
        VDept.Visible = false;
        VPost.Visible = false;
        VAdd.Visible = false;
        BindDept(DropDownList1);
        BindPost(RadTreeView2, null, chkpost1);
        // The loop visits only VPerson's direct child controls. Among them it clears text boxes,
        // combo selections and list boxes, and unchecks tree nodes.
        for (int i = 0; i < VPerson.Controls.Count; i++)
        {
            if (VPerson.Controls[i] is RadTextBox)
            {
                (VPerson.Controls[i] as RadTextBox).Text = "";
            }
            if (VPerson.Controls[i] is RadComboBox)
            {
                (VPerson.Controls[i] as RadComboBox).SelectedItem.Text = "";
                (VPerson.Controls[i] as RadComboBox).SelectedItem.Value = "";
            }
            if (VPerson.Controls[i] is ListBox)
            {
                (VPerson.Controls[i] as ListBox).Items.Clear();
            }
            if (VPerson.Controls[i] is RadTreeView)
            {
                foreach (RadTreeNode node in (VPerson.Controls[i] as RadTreeView).GetAllNodes())
                {
                    node.Checked = false;
                }
            }
        }

        // Both buttons are made visible again, because the self-edit path may have hidden Cancel.
        btnSubmitperson.Visible = true;
        btnCancelperson.Visible = true;
    }

    #endregion

    #region ---------------**外设**----------

    protected void postAdd_Click(object sender, EventArgs e)
    {
        RadTreeView radtree;
        ListBox chkpost;
        // The tree and list pair follows the mode: RadTreeView1/ChkPost for "post", and
        // RadTreeView2/chkpost1 for the person form.
        if (Request.QueryString["type"] == "post")
        {
            radtree = RadTreeView1;
            chkpost = ChkPost;
        }
        else
        {
            radtree = RadTreeView2;
            chkpost = chkpost1;
        }
        foreach (RadTreeNode node in radtree.CheckedNodes)
        {
            // A checked node is added only if no existing item has the same value (post id), so
            // checking it again creates no duplicate.
            bool bol = false;
            foreach (ListItem li in chkpost.Items)
            {
                if (li.Value == node.Value)
                {
                    bol = true;
                    break;
                }
            }
            if (!bol)
            {
                // The label is the parent node's text, an underscore and the node's text, the same
                // format BindPost uses.
                ListItem list = new ListItem(node.Parent.Text + "_" + node.Text, node.Value);
                chkpost.Items.Add(list);
            }
        }
    }

    protected void postRemove_Click(object sender, EventArgs e)
    {
        ListBox chkpost;
        if (Request.QueryString["type"] == "post")
        {
            chkpost = ChkPost;
        }
        else
        {
            chkpost = chkpost1;
        }
        System.Collections.ArrayList nodes = new System.Collections.ArrayList();
        // Selected indices are collected from last to first, so removing them in that order never
        // shifts an index still to be removed. For example, with items 1 and 3 selected, removing
        // 3 and then 1 is correct, whereas removing 1 first would move the old item 3 to position
        // 2.
        for (int i = chkpost.Items.Count - 1; i >= 0; i--)
        {
            if (chkpost.Items[i].Selected)
            {
                nodes.Add(i);
            }
        }
        for (int i = 0; i < nodes.Count; i++)
        {
            chkpost.Items.RemoveAt((int)nodes[i]);
        }
    }

    /// <summary>
    /// Collapsing a node inside the combo's tree causes a postback. The combo of the current mode
    /// is set to reopen afterwards so the tree stays on screen.
    /// </summary>
    protected void RadTreeView_NodeCollapse(object o, RadTreeNodeEventArgs e)
    {
        if (Request.QueryString["type"] == "dept")
        {
            DropDownList2.OpenDropDownOnLoad = true;
        }
        else
        {
            DropDownList1.OpenDropDownOnLoad = true;
        }
    }

    /// <summary>
    /// Copies the clicked node into the combo's selected item. That text and value are what
    /// btnSubmit_Click reads through SelectedValue.
    /// </summary>
    protected void RadTreeView_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        RadComboBox drp;
        RadTreeView treeview;
        if (Request.QueryString["type"] == "dept")
        {
            drp = DropDownList2;
            treeview = (RadTreeView)drp.SelectedItem.FindControl("depttree1");
        }
        else
        {
            drp = DropDownList1;
            treeview = (RadTreeView)drp.SelectedItem.FindControl("depttree");
        }
        if (treeview != null)
        {
            // This reads treeview.SelectedNode without a null check, so it expects the clicked
            // node to be selected.
            drp.SelectedItem.Text = treeview.SelectedNode.Text;
            drp.SelectedItem.Value = treeview.SelectedNode.Value;
        }
        // The dropdown is closed after a choice, which undoes the reopening set by
        // RadTreeView_NodeCollapse.
        drp.OpenDropDownOnLoad = false;
    }
    #endregion
}

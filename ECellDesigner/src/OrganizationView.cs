/*
 * Shows one organisation tree, the company plus either departments or groups depending on the type
 * given, next to lists of the selected node's persons and posts. Selecting a node runs
 * loadMembers. Each edit method writes to the system service through Server and then reloads
 * either the whole tree with Fresh or just the two lists. The ribbon tabs appear and disappear
 * through the Activate and Deactivate calls, which raise OrganizationViewActivate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 机构设置页（部门人员设置、组设置、设计器权限）：左边部门或组的树，右边所选部门（组）的人员和岗位。
    /// 主窗体功能区的部门、人员、岗位、组按钮作用在它上面。
    /// </summary>
    public class OrganizationView : UserControl, IDockView
    {
        private TreeView _tree = new TreeView();
        private ListView _persons = new ListView();
        private ListView _posts = new ListView();
        private OrganizationType _type;
        /// <summary>
        /// Each instance gets a fresh Guid, so FindView never matches an earlier view and every
        /// open creates a new window.
        /// </summary>
        private Guid _myId = Guid.NewGuid();

        public OrganizationView(OrganizationType type)
        {
            _type = type;
            _tree.Dock = DockStyle.Left;
            _tree.Width = 220;
            _tree.HideSelection = false;
            // Every change of the selected node reloads both lists from the server.
            _tree.AfterSelect += (s, e) => loadMembers();
            foreach (ListView l in new[] { _persons, _posts })
            {
                l.View = View.Details;
                l.FullRowSelect = true;
                l.HideSelection = false;
            }
            _persons.Dock = DockStyle.Fill;
            _persons.Columns.Add("姓名", 120);
            _persons.Columns.Add("登录名", 120);
            _persons.Columns.Add("编号", 100);
            _posts.Dock = DockStyle.Bottom;
            _posts.Height = 150;
            _posts.Columns.Add("岗位", 200);
            // Docking is laid out starting from the last added control. The tree therefore takes
            // the full height on the left, the post list takes the bottom of the remaining width,
            // and the person list fills the rest.
            Controls.Add(_persons);
            Controls.Add(_posts);
            Controls.Add(_tree);
            Fresh();
        }

        private SystemPlatServiceClient Server { get { return ServerHelper.Instance.SystemServer; } }

        public DockViewActivateEventHandler OrganizationViewActivate;

        /// <summary>
        /// 读入部门（或组）树
        /// </summary>
        public void Fresh()
        {
            // Company organisations come first, then those of this view's type. Two passes let a
            // child attach to its parent whatever the order of the list. A node with no parent, or
            // with a parent that is not in the list, becomes a root.
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            Dictionary<Guid, TreeNode> nodes = new Dictionary<Guid, TreeNode>();
            List<OrganizationInfo> all = Server.getAllOrganization(OrganizationType.Company).Concat(Server.getAllOrganization(_type)).ToList();
            foreach (OrganizationInfo o in all)
                nodes[o.Id] = new TreeNode(o.Name) { Tag = o };
            foreach (OrganizationInfo o in all)
            {
                TreeNode parent;
                if (o.Parentid.HasValue && nodes.TryGetValue(o.Parentid.Value, out parent))
                    parent.Nodes.Add(nodes[o.Id]);
                else
                    _tree.Nodes.Add(nodes[o.Id]);
            }
            // The tree is fully expanded and then redrawn once, because drawing was suspended by
            // BeginUpdate.
            _tree.ExpandAll();
            _tree.EndUpdate();
        }

        public OrganizationType Type { get { return _type; } }
        /// <summary>
        /// Each node and list item carries its model object in Tag, and these casts rely on that.
        /// </summary>
        public OrganizationInfo SelectedOrg { get { return _tree.SelectedNode == null ? null : (OrganizationInfo)_tree.SelectedNode.Tag; } }
        public PersonInfo SelectedPerson { get { return _persons.SelectedItems.Count == 0 ? null : (PersonInfo)_persons.SelectedItems[0].Tag; } }
        public PostInfo SelectedPost { get { return _posts.SelectedItems.Count == 0 ? null : (PostInfo)_posts.SelectedItems[0].Tag; } }

        private void loadMembers()
        {
            // Both lists are cleared first, so they stay empty when nothing is selected.
            _persons.Items.Clear();
            _posts.Items.Clear();
            OrganizationInfo org = SelectedOrg;
            if (org == null)
                return;
            foreach (PersonInfo p in org is CompanyInfo ? new List<PersonInfo>() : Server.getOrganizationPersons(org))   // 公司没有人员集合（服务端的Company不列人员）
                _persons.Items.Add(new ListViewItem(new[] { p.RealName, p.UserLogin, p.Code }) { Tag = p });
            foreach (PostInfo p in Server.getOrganizationPosts(org))
                _posts.Items.Add(new ListViewItem(p.Name) { Tag = p });
        }

        #region 部门、组
        public void NewOrg()
        {
            // A new organisation needs a selected parent; with none selected nothing happens.
            // After the add, the whole tree is rebuilt.
            OrganizationInfo parent = SelectedOrg;
            if (parent == null)
                return;
            string name, remark;
            if (!editOrg(parent, null, out name, out remark))
                return;
            OrganizationInfo org = _type == OrganizationType.Groups ? (OrganizationInfo)new GroupInfo() : new DepartementInfo();   // 服务端按类建组织命令
            org.Id = Guid.NewGuid();
            org.Name = name;
            org.Remark = remark;
            org.Parentid = parent.Id;
            Server.AddOrganizations(new List<OrganizationInfo> { org });
            Fresh();
        }

        public void ModifyOrg()
        {
            OrganizationInfo org = SelectedOrg;
            string name, remark;
            // The tree parent is passed so that the department dialog compares names among the
            // right siblings. Afterwards only the node text is updated instead of reloading the
            // tree.
            if (org == null || !editOrg(_tree.SelectedNode.Parent == null ? null : (OrganizationInfo)_tree.SelectedNode.Parent.Tag, org, out name, out remark))
                return;
            org.Name = name;
            org.Remark = remark;
            Server.UpdateOrganizations(new List<OrganizationInfo> { org });
            _tree.SelectedNode.Text = name;
        }

        public void DelOrg()
        {
            OrganizationInfo org = SelectedOrg;
            // Nodes without a Parentid cannot be deleted here, and the user must also confirm.
            if (org == null || !org.Parentid.HasValue || !confirm("确定删除“" + org.Name + "”吗？"))
                return;
            Server.RemoveOrganizations(new List<OrganizationInfo> { org });
            Fresh();
        }

        /// <summary>
        /// 编辑parent下的新组织（org为null）或org的名称和描述
        /// </summary>
        private bool editOrg(OrganizationInfo parent, OrganizationInfo org, out string name, out string remark)
        {
            // On cancel the outputs stay null and the method returns false. Groups use the plain
            // group dialog. Departments use the department dialog, which receives the parent's
            // subtree (or the whole map when there is no parent or it is not found) and the node
            // being edited, so existing names can be compared.
            name = remark = null;
            string name0 = org == null ? string.Empty : org.Name, remark0 = org == null ? string.Empty : org.Remark;
            if (_type == OrganizationType.Groups)
            {
                using (GroupEditDlg dlg = new GroupEditDlg())
                {
                    dlg.GroupName = name0;
                    dlg.GroupRemark = remark0;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return false;
                    name = dlg.GroupName;
                    remark = dlg.GroupRemark;
                    return true;
                }
            }
            IComponent<OrganizationInfo> map = new DrameTix.OrganizationProxy(ServerHelper.Instance, OrganizationType.Departement).OrganizationMap;   // 服务端现有的组织：同级部门不重名
            IComponent<OrganizationInfo> siblings = (parent == null ? null : map.FindByDataId(parent.Id)) ?? map, self = org == null ? null : map.FindByDataId(org.Id);
            using (DeptSettingDlg dlg = new DeptSettingDlg(siblings, self == null ? null : self.DataItem as DepartementInfo))
            {
                dlg.DeptName = name0;
                dlg.Remark = remark0;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;
                name = dlg.DeptName;
                remark = dlg.Remark;
                return true;
            }
        }
        #endregion

        #region 人员
        private string ask(string title, string value)
        {
            // Reuses one shared input dialog and returns null on cancel, so callers chain the
            // prompts with null checks.
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Title = title;
            dlg.Input = value;
            return dlg.ShowDialog(this) == DialogResult.OK ? dlg.Input : null;
        }

        private bool confirm(string text)
        {
            return MessageBox.Show(this, text, "E-Cell设计器", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void AddPerson()
        {
            OrganizationInfo org = SelectedOrg;
            string name, login;
            // Cancelling either prompt stops before anything is sent. The person is created first
            // and then linked to the selected organisation in a second call.
            if (org == null || (name = ask("姓名", string.Empty)) == null || (login = ask("登录名", string.Empty)) == null)
                return;
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), RealName = name, UserLogin = login, Password = SecurityUtil.MD5Encrypt(string.Empty), Deptid = org.Id, CreateDate = DateTime.Now, State = 1, Manages = string.Empty };   // Manages不可为空
            Server.AddPersons(new List<PersonInfo> { p });
            Server.AddOrgPersons(org, new List<PersonInfo> { p });
            loadMembers();
        }

        public void ModifyPerson()
        {
            PersonInfo p = SelectedPerson;
            string name;
            if (p == null || (name = ask("姓名", p.RealName)) == null)
                return;
            p.RealName = name;
            Server.UpdatePersons(new List<PersonInfo> { p });
            // Only the real name is edited here; all other fields are sent back unchanged.
            loadMembers();
        }

        public void DelPerson()
        {
            PersonInfo p = SelectedPerson;
            if (p == null || !confirm("确定删除“" + p.RealName + "”吗？"))
                return;
            // In a group view only the membership is removed and the person remains. In any other
            // view the person record itself is deleted.
            if (_type == OrganizationType.Groups)
                Server.RemoveOrgPersons(SelectedOrg, new List<PersonInfo> { p });
            else
                Server.RemovePersons(new List<PersonInfo> { p });
            loadMembers();
        }

        /// <summary>
        /// 从列表中选一项（部门或人员）
        /// </summary>
        private T pick<T>(string title, IEnumerable<T> items, Func<T, string> text) where T : class
        {
            // The temporary form is disposed by the using block. Items are key/value pairs whose
            // Key is displayed. Double-click or OK accepts, and null is returned on cancel or when
            // nothing is selected.
            using (Form f = new Form { Text = title, Width = 300, Height = 400, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (T i in items)
                    list.Items.Add(new KeyValuePair<string, T>(text(i), i));
                list.DisplayMember = "Key";
                Button ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                f.Controls.Add(list);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                list.DoubleClick += (s, e) => f.DialogResult = DialogResult.OK;
                if (f.ShowDialog(this) != DialogResult.OK || list.SelectedItem == null)
                    return null;
                return ((KeyValuePair<string, T>)list.SelectedItem).Value;
            }
        }

        /// <summary>
        /// 人员调到另一个部门
        /// </summary>
        public void ChangePersonDept()
        {
            PersonInfo p = SelectedPerson;
            if (p == null)
                return;
            // Only departments are offered, whatever this view's type.
            OrganizationInfo org = pick("调整部门", Server.getAllOrganization(OrganizationType.Departement), o => o.Name);
            if (org == null)
                return;
            p.Deptid = org.Id;   // 部门人员集合的增删是人员本身的增删(会丢掉岗位和组)，调部门只改人员的部门
            Server.UpdatePersons(new List<PersonInfo> { p });
            loadMembers();
        }

        /// <summary>
        /// 人员改任岗位表中选中的岗位
        /// </summary>
        public void ChangePersonPost()
        {
            PersonInfo p = SelectedPerson;
            PostInfo post = SelectedPost;
            if (p == null || post == null)
                return;
            // Replaces all the person's current posts with the selected one. The lists are not
            // reloaded because neither of them changes.
            Server.RemoveUserPosts(p, Server.getUserPosts(p));
            Server.AddUserPosts(p, new List<PostInfo> { post });
        }

        /// <summary>
        /// 组成员：从全部人员中选一个加入选中的组
        /// </summary>
        public void AddMember()
        {
            OrganizationInfo org = SelectedOrg;
            PersonInfo p;
            // Any user can be picked, shown as the real name with the login in brackets.
            if (org == null || (p = pick("新建组成员", Server.getAllUser(), x => x.RealName + "（" + x.UserLogin + "）")) == null)
                return;
            Server.AddOrgPersons(org, new List<PersonInfo> { p });
            loadMembers();
        }

        public void DesignerRights(PersonInfo p)
        {
            // Null means no person is selected, so no dialog opens.
            if (p == null)
                return;
            using (DesignerPurviewDlg dlg = new DesignerPurviewDlg(p))
                dlg.ShowDialog(this);
        }
        #endregion

        #region 岗位
        /// <summary>
        /// Needs a selected organisation, which owns the new post. The OrgType is taken from the
        /// organisation's class, and any class other than company or group counts as a department.
        /// </summary>
        public void AddPost()
        {
            OrganizationInfo org = SelectedOrg;
            string name;
            if (org == null || (name = ask("岗位名称", string.Empty)) == null)
                return;
            PostInfo parent = SelectedPost;
            Server.AddPosts(new List<PostInfo> { new PostInfo { Id = Guid.NewGuid(), Name = name, Orgid = org.Id, OrgType = org is CompanyInfo ? "Company" : org is GroupInfo ? "Groups" : "Departement", Parentid = (parent ?? Server.CreatePostRoot()).Id } });   // 岗位树：没有选上级岗位时挂在岗位根下；OrgType为所属组织的区分码（网页按它取组织）
            loadMembers();
        }

        public void ModifyPost()
        {
            PostInfo p = SelectedPost;
            string name;
            if (p == null || (name = ask("岗位名称", p.Name)) == null)
                return;
            p.Name = name;
            Server.UpdatePosts(new List<PostInfo> { p });
            loadMembers();
        }

        public void DelPost()
        {
            PostInfo p = SelectedPost;
            if (p == null || !confirm("确定删除岗位“" + p.Name + "”吗？"))
                return;
            Server.RemovePosts(new List<PostInfo> { p });
            loadMembers();
        }

        /// <summary>
        /// 选中岗位的成员列在人员表中
        /// </summary>
        public void BrowsePost()
        {
            PostInfo p = SelectedPost;
            if (p == null)
                return;
            // Replaces the person list with the post's members and leaves the tree selection as it
            // is; selecting a node again restores that node's members.
            _persons.Items.Clear();
            foreach (PersonInfo person in Server.getPostPersons(p))
                _persons.Items.Add(new ListViewItem(new[] { person.RealName, person.UserLogin, person.Code }) { Tag = person });
        }
        #endregion

        #region IDockView
        /// <summary>
        /// Expects the view to sit directly in the UserDockForm that showView created. Closing that
        /// window goes through the usual Closing handler.
        /// </summary>
        public bool Close()
        {
            ((Telerik.WinControls.Docking.UserDockForm)Parent).Close();
            return true;
        }
        public Guid Owner { get { return Guid.Empty; } }
        public Guid MyId { get { return _myId; } }
        public DockViewActivateEventHandler DockViewActivateEvent { get { return OrganizationViewActivate; } }
        /// <summary>
        /// Never vetoes a tab switch.
        /// </summary>
        public bool PreDeactivate() { return true; }
        /// <summary>
        /// Sends bTabItemVisible true so that dockView_Activate shows the organisation tabs.
        /// Deactivate sends default arguments, where the flag is false, so the tabs are hidden.
        /// </summary>
        public void Activate(bool bChangeRibbon)
        {
            if (bChangeRibbon && OrganizationViewActivate != null)
                OrganizationViewActivate(this, new DockViewActivateEventArgs { bTabItemVisible = true });
        }
        public void Deactivate(bool bChangeRibbon)
        {
            if (bChangeRibbon && OrganizationViewActivate != null)
                OrganizationViewActivate(this, new DockViewActivateEventArgs());
        }
        #endregion
    }
}

/*
 * Drives the organisation pages from the ribbon: one test creates a department, post, person and
 * group, then checks them through SystemServer; the other seeds departments on the server and
 * checks the duplicate-name refusal and renaming. Page opens or reuses the OrganizationView of the
 * needed kind and selects the tree node that the next ribbon command acts on. The local Wait polls
 * for a message box while a handler runs, so an error message fails the test at once with its text
 * instead of hanging. Names carry random suffixes so runs do not collide.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ECellDesigner;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：部门、岗位、人员与组（部门人员设置、组设置页）
    public class DesignJobsOrg
    {
        /// <summary>
        /// Appends eight hex characters of a fresh GUID.
        /// </summary>
        static string Uniq(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Clicks a ribbon button on the open organisation page (the first click opens it) with its tree on the node named so.</summary>
        static OrganizationView Page(string button, string node)
        {
            OrganizationView v = Designer.Get(() => Designer.Form.ActivePage() as OrganizationView);
            // Buttons whose names start with group need the Groups view and all others the
            // department view; the button is clicked only when that view is not already active,
            // since on an open page the same button runs its own command.
            if (v == null || v.Type != (button.StartsWith("group") ? OrganizationType.Groups : OrganizationType.Departement))
                Designer.Wait(Designer.Click(button));
            // Read again, because the click may have opened a new page.
            v = Designer.Get(() => (OrganizationView)Designer.Form.ActivePage());
            Designer.Do(() =>
            {
                TreeView tree = Designer.Of<TreeView>(v, "_tree");
                // Searches all levels, not just the roots; First throws if no node has that text.
                tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == node);
            });
            return v;
        }
        /// <summary>
        /// Flattens the tree in pre-order: each node, then all of its descendants.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection c) { return c.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))); }

        /// <summary>Waits for a click's handler; a message box it shows (an error) fails the test at once.</summary>
        static void Wait(IAsyncResult r)
        {
            // At most 1200 polls of 100 ms, about two minutes, before falling back to
            // Designer.Wait.
            for (int i = 0; i < 1200 && !r.IsCompleted; i++)
            {
                // Message boxes are recognised by the type name MessageBoxForm; Assert.True(false,
                // …) fails with the box's text.
                if (Designer.Get(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")))
                    Assert.True(false, Designer.Box());
                System.Threading.Thread.Sleep(100);
            }
            Designer.Wait(r);
        }

        static void Input(string value)
        {
            // Sets Input on the Input1Dlg and confirms it; adding a person asks twice, first the
            // name and then the login.
            Designer.Dialog<Input1Dlg>(d => d.Input = value);
            Designer.Press(Designer.Find<Input1Dlg>());
        }

        [Fact]
        public void DeptPostPersonAndGroupAreCreatedFromTheRibbon()
        {
            string dept = Uniq("部门"), post = Uniq("岗位"), name = Uniq("张三"), login = Uniq("u"), group = Uniq("组");
            string company = Designer.Get(() => ServerHelper.Instance.SystemServer.getAllOrganization(OrganizationType.Company).First().Name);
            // Opens the department page at the company node, so the new department is created
            // directly under it.
            OrganizationView v = Page("deptNewButton", company);
            IAsyncResult r = Designer.Click("deptNewButton");                // 新建部门
            DeptSettingDlg dd = Designer.Find<DeptSettingDlg>();
            Designer.Do(() => dd.DeptName = dept);
            Designer.Press(dd);
            Wait(r);
            // Selects the new department, so the post and the person are created inside it.
            Page("deptNewButton", dept);
            r = Designer.Click("stationAddButton");                          // 新建岗位
            Input(post);
            Wait(r);
            r = Designer.Click("personAddButton");                           // 新建人员：姓名、登录名
            Input(name);
            Input(login);
            Wait(r);
            // Index 0 is the right choice because the new department holds only this one person
            // and this one post.
            Designer.Do(() => { Designer.Of<ListView>(v, "_persons").Items[0].Selected = true; Designer.Of<ListView>(v, "_posts").Items[0].Selected = true; });
            Wait(Designer.Click("personChangeStationButton"));      // 人员改任选中的岗位
            Designer.Shot("people");

            OrganizationView g = Page("groupNewButton", company);            // 组设置页
            r = Designer.Click("groupNewButton");                            // 新建组
            GroupEditDlg gd = Designer.Find<GroupEditDlg>();
            Designer.Do(() => gd.GroupName = group);
            Designer.Press(gd);
            Wait(r);
            Page("groupNewButton", group);
            r = Designer.Click("groupMemberNewButton");                      // 新建组成员：从全部人员中选
            // The member dialog is found by its title; the list entry is chosen by containing the
            // unique login, and OK closes the dialog.
            Designer.Dialog<Form>(f => f.Text == "新建组成员", f =>
            {
                ListBox l = Designer.All(f).OfType<ListBox>().Single();
                l.SelectedIndex = Enumerable.Range(0, l.Items.Count).First(i => l.GetItemText(l.Items[i]).Contains(login));
                f.DialogResult = DialogResult.OK;
            });
            Wait(r);

            var s = ServerHelper.Instance.SystemServer;
            OrganizationInfo d = s.getAllOrganization(OrganizationType.Departement).Single(o => o.Name == dept);
            // Single also proves that exactly one person landed in the new department.
            PersonInfo p = s.getOrganizationPersons(d).Single();
            Assert.Equal(new[] { name, login }, new[] { p.RealName, p.UserLogin });
            Assert.Equal(post, s.getUserPosts(p).Single().Name);
            Assert.Equal(d.Id, s.getUserPosts(p).Single().Orgid);
            // The post's organisation type is stored as the string Departement, spelled as the
            // enum member.
            Assert.Equal("Departement", s.getUserPosts(p).Single().OrgType);   // 网页（Person.aspx?type=post）按它取岗位的组织
            Assert.Equal(login, s.getOrganizationPersons(s.getAllOrganization(OrganizationType.Groups).Single(o => o.Name == group)).Single().UserLogin);
            // Builds the person's own menu with root 菜单, adds 表单 under the root and saves with
            // Update; GetAll must return both, root first.
            var own = DrameTix.UserDefineMenu.Create(ServerHelper.Instance, UserDefineType.Self, p, new MenuInfo { Id = Guid.NewGuid(), Name = "菜单" });   // 人员自己的菜单（如SelfDefineGroupControl建岗位的）
            var tree = own.BuildTree(own.Root);
            tree.Add(new MenuInfo { Id = Guid.NewGuid(), Name = "表单", Parentid = tree.DataItem.Id }, false);
            tree.Update();
            Assert.Equal(new[] { "菜单", "表单" }, own.GetAll().Select(m => m.Name));
            // Closes both views so later tests start without open organisation pages.
            Designer.Do(() => { g.Close(); v.Close(); });
        }

        [Fact]
        public void DeptDialogRefusesASiblingsNameAndRenames()
        {
            Assert.NotNull(Designer.Form);
            var s = ServerHelper.Instance.SystemServer;
            OrganizationInfo company = s.getAllOrganization(OrganizationType.Company).First();
            string parent = Uniq("部门"), dept = Uniq("部门");
            DepartementInfo p = new DepartementInfo { Id = Guid.NewGuid(), Name = parent, Parentid = company.Id };
            s.AddOrganizations(new System.Collections.Generic.List<OrganizationInfo> { p });
            // Seeds the parent under the company and the named department under the parent
            // directly on the server, bypassing the dialog's checks.
            s.AddOrganizations(new System.Collections.Generic.List<OrganizationInfo> { new DepartementInfo { Id = Guid.NewGuid(), Name = dept, Parentid = p.Id } });
            // With the parent selected, a new department would be a sibling of the seeded one, so
            // its name must be refused.
            OrganizationView v = Page("deptNewButton", parent);             // 下级部门中已有dept
            IAsyncResult r = Designer.Click("deptNewButton");
            DeptSettingDlg dd = Designer.Find<DeptSettingDlg>();
            Designer.Do(() => dd.DeptName = dept);
            Designer.Press(dd);                                               // 同级已有此名：提示，对话框不关
            Assert.Equal("部门名称不能重复！", Designer.Get(() => Designer.Of<ErrorProvider>(dd, "errorProvider1").GetError(Designer.Of<Control>(dd, "radTextBox1"))));
            // A refused name keeps the dialog open.
            Assert.True(Designer.Get(() => dd.Visible));
            Designer.Press(dd, "取消");
            Wait(r);
            // Still exactly one department of that name: the refusal and the cancel saved nothing.
            Assert.Single(s.getAllOrganization(OrganizationType.Departement), o => o.Name == dept);
            Page("deptNewButton", dept);
            // Modify acts on the department now selected in the tree.
            r = Designer.Click("deptModifyButton");                           // 修改部门：改名也改它的权限分支的名字
            dd = Designer.Find<DeptSettingDlg>();
            Designer.Do(() => dd.DeptName = dept + "改");
            Designer.Press(dd);
            Wait(r);
            // Exactly one department carries the new name after the rename.
            Assert.Single(s.getAllOrganization(OrganizationType.Departement), o => o.Name == dept + "改");
            Designer.Do(() => v.Close());
        }
    }
}

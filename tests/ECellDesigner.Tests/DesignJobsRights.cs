using System;
using System.Collections.Generic;
using System.Linq;
using AxCELL50Lib_ECELL;
using DrameTix.SystemPlatReference;
using ECellDesigner;
using PELRILOR.Common;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.UI;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：表单的运行时权限（填报、查看、修改）、单元格权限
    public class DesignJobsRights
    {
        /// <summary>A new form of a new package, open in the designer, and its settings dialog (表单属性).</summary>
        static BillSettingDlg settings(out BillOfDocumentView v, out IAsyncResult r)
        {
            Guid bp = Designer.Bp();
            Designer.Wait(Designer.Click("newBillButton"));
            v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            r = Designer.Click("billPropertiesBtnElmt");
            BillSettingDlg dlg = Designer.Find<BillSettingDlg>();
            Designer.Do(() =>
            {
                dlg.BillName = "表单" + bp.ToString("N");
                Designer.Of<RadTabStrip>(dlg, "radTabStrip1").SelectedTab = Designer.Of<TabItem>(dlg, "tabItem2");   // 填报权限
                Designer.Of<RadComboBox>(dlg, "radComboBox1").SelectedIndex = 1;                                   // 按照部门或岗位职务
            });
            return dlg;
        }

        static void close(BillOfDocumentView v)
        {
            bool dirty = Designer.Get(() => v.IsDirty);
            IAsyncResult c = Designer.Form.BeginInvoke(new Action(() => Designer.Form.FindView(v.BillCell.Detail.Id).Close()));
            if (dirty) Designer.Dialog<System.Windows.Forms.Form>(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = System.Windows.Forms.DialogResult.No);   // 不保存
            Designer.Wait(c);
        }

        /// <summary>A new department of the company and a post of it.</summary>
        static OrganizationInfo deptAndPost(out PostInfo post)
        {
            Assert.NotNull(Designer.Form);
            SystemPlatServiceClient sys = ServerHelper.Instance.SystemServer;
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            OrganizationInfo dept = new DepartementInfo { Id = Guid.NewGuid(), Name = "部门" + tag, Parentid = sys.getAllOrganization(OrganizationType.Company).First().Id, OrgType = "Departement" };
            sys.AddOrganizations(new List<OrganizationInfo> { dept });
            post = new PostInfo { Id = Guid.NewGuid(), Name = "岗位" + tag, Orgid = dept.Id, Parentid = sys.CreatePostRoot().Id };
            sys.AddPosts(new List<PostInfo> { post });
            return dept;
        }

        /// <summary>In an OrgRightControl (按照部门或岗位职务): checks the department, or selects it and checks its post.</summary>
        static void choose(OrgRightControl orgRight, OrganizationInfo dept, PostInfo post)
        {
            DeptAndStationControl c = Designer.Of<DeptAndStationControl>(orgRight, "deptAndStationControl1");
            RadTreeView tree = Designer.Of<RadTreeView>(c, "radTreeView1");
            RadTreeNode node = all(tree.Nodes).Single(n => n.Text == dept.Name);
            if (post == null) { node.Checked = true; return; }                                                  // 勾选部门
            tree.SelectedNode = node;                                                                          // 部门的岗位列进右边
            DataListBoxItem2 item = Designer.Of<DragListBox>(c, "radListBox1").Items.OfType<DataListBoxItem2>().Single(i => i.Id == post.Id);
            item.Checked = true;                                                                                  // 勾选岗位（点击勾选框）
            typeof(DragListBoxItem).GetMethod("onCheckedEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(item, new object[] { item, new ListBoxDragDropEventArgs(item, item.ParentListBox, null) });
        }

        /// <summary>Waits for the dialog's timer to enable its 确定 (radButton1): a click on it while disabled is dropped.</summary>
        static void okEnabled(System.Windows.Forms.Form dlg)
        {
            for (int i = 0; i < 100 && !Designer.Get(() => Designer.Of<RadButton>(dlg, "radButton1").Enabled); i++)
                System.Threading.Thread.Sleep(100);
        }

        [Fact]
        public void FormWriteRightIsGivenToAPostSavedAndReadBack()
        {
            PostInfo post;
            OrganizationInfo dept = deptAndPost(out post);
            BillOfDocumentView v;
            IAsyncResult r;
            BillSettingDlg dlg = settings(out v, out r);
            Designer.Do(() => choose(Designer.Of<OrgRightControl>(dlg, "orgRightControl1"), dept, post));
            Designer.Shot("rights");
            okEnabled(dlg);
            Designer.Press(dlg);
            Designer.Wait(r);
            IAsyncResult save = Designer.Click("saveButtonElement");
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(save);

            Guid formId = Designer.Get(() => v.BillCell.Detail.Id);
            BillRTRight rt = (BillRTRight)ServerHelper.Instance.LoadRTRight(formId);
            Assert.Equal(new[] { post.Id }, ((DeptAndStationSet)rt.WriteRight).StationList);
            close(v);
        }

        [Fact]
        public void FormLookOverRightsAdvancedAreSavedAndReadBack()
        {
            PostInfo post;
            OrganizationInfo dept = deptAndPost(out post);
            BillOfDocumentView v;
            IAsyncResult r;
            BillSettingDlg dlg = settings(out v, out r);
            Designer.Do(() => Designer.Of<RadComboBox>(dlg, "radComboBox1").SelectedIndex = 0);                   // 填报不限制
            Func<IAsyncResult> advanced = () => Designer.Form.BeginInvoke(new Action(() =>                           // 查看权限的高级设置
            {
                Designer.Of<RadTabStrip>(dlg, "radTabStrip1").SelectedTab = Designer.Of<TabItem>(dlg, "tabItem3");
                Designer.Of<RadButton>(dlg, "radButton4").PerformClick();
            }));
            IAsyncResult a = advanced();
            ProfessionalLookOverRightDlg lo = Designer.Find<ProfessionalLookOverRightDlg>();
            AxCell grid = Designer.Of<AxCell>(Designer.Of<ProfessionalLookOverRightControl>(lo, "_control"), "axCell1");
            Func<string, int, object, IAsyncResult> cellEvent = (name, row, arg) => Designer.Form.BeginInvoke(new Action(() => typeof(ProfessionalLookOverRightControl)
                .GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Designer.Of<ProfessionalLookOverRightControl>(lo, "_control"), new[] { grid, arg })));
            foreach (var row in new[] { Tuple.Create(1, post, Relationship.RelationshipType.查看本组织所有人填报数据), Tuple.Create(2, (PostInfo)null, Relationship.RelationshipType.查看本人填报数据) })
            {
                Designer.Wait(Designer.Press(lo, "增加"));
                IAsyncResult c = cellEvent("axCell1_ButtonCellClicked", row.Item1, new _DCell2000Events_ButtonCellClickedEvent(1, row.Item1, 0));   // 组织：选择
                ChooseOrgRightDlg org = Designer.Find<ChooseOrgRightDlg>();
                Designer.Do(() => choose(Designer.Of<OrgRightControl>(org, "orgRightControl1"), dept, row.Item2));
                okEnabled(org);
                Designer.Press(org);
                Designer.Wait(c);
                Designer.Do(() => grid.SetDroplistCellKey(2, row.Item1, 0, ((int)row.Item3).ToString()));            // 与填报人关系
                Designer.Wait(cellEvent("axCell1_DropCellSelected", row.Item1, new _DCell2000Events_DropCellSelectedEvent(2, row.Item1)));
            }
            Designer.Wait(Designer.Press(lo, "增加"));                                                              // 没选组织的一行：不完整
            Designer.Press(lo);
            Assert.Equal("高级权限设置信息不完整！", Designer.Box());
            Designer.Wait(Designer.Press(lo, "删除"));
            Designer.Press(lo);
            Designer.Wait(a);
            Designer.Press(dlg);
            Designer.Wait(r);
            IAsyncResult save = Designer.Click("saveButtonElement");
            Assert.Equal("保存后是否发布？", Designer.Box());
            Designer.Wait(save);

            Guid formId = Designer.Get(() => v.BillCell.Detail.Id);
            DrameTix.RightProxy rights = new DrameTix.RightProxy(ServerHelper.Instance);
            Assert.NotNull(rights.getRightDesignView(formId));
            Assert.Equal(new[] { dept.Id + "Organization" + RestrictType.Self, post.Id + "Post" + RestrictType.Equal }.OrderBy(s => s),
                rights.getDataRestricts(formId).Select(d => d.Ownerid + d.OwnerType + d.RestrictType).Distinct().OrderBy(s => s));
            Designer.Do(() => { v.Close(); ServerHelper.Instance.OpenBill(formId); });                             // 重新打开：两行回到高级设置里
            v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            r = Designer.Click("billPropertiesBtnElmt");
            dlg = Designer.Find<BillSettingDlg>();
            a = advanced();
            lo = Designer.Find<ProfessionalLookOverRightDlg>();
            grid = Designer.Of<AxCell>(Designer.Of<ProfessionalLookOverRightControl>(lo, "_control"), "axCell1");
            Assert.Equal(new[] { "2", "1" }, Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).Select(i => grid.GetDroplistCellKey(2, i, 0)).ToList()));
            Designer.Press(lo, "取消");
            Designer.Wait(a);
            Designer.Press(dlg, "取消");
            Designer.Wait(r);
            close(v);
        }

        [Fact]
        public void FormSettingsRefuseAnEmptyChoiceOfDepartmentsAndPosts()
        {
            BillOfDocumentView v;
            IAsyncResult r;
            BillSettingDlg dlg = settings(out v, out r);   // 按照部门或岗位职务，一个也没选
            System.Threading.Thread.Sleep(500);                                                   // 对话框的计时器检查
            Assert.False(Designer.Get(() => Designer.All(dlg).Single(c => c.Text == "确定").Enabled));
            Designer.Press(dlg, "取消");
            Designer.Wait(r);
            close(v);
        }

        [Fact]
        public void ChosenParentDepartmentIsShownWithoutChoosingItsChild()
        {
            PostInfo post;
            OrganizationInfo dept = deptAndPost(out post);
            ServerHelper.Instance.SystemServer.AddOrganizations(new List<OrganizationInfo> { new DepartementInfo { Id = Guid.NewGuid(), Name = dept.Name + "下级", Parentid = dept.Id, OrgType = "Departement" } });
            DeptAndStationSet set = new DeptAndStationSet();
            set.DeptList.Add(dept.Id);
            Designer.Do(() => { DeptAndStationControl c = new DeptAndStationControl(); c.Load(); c.UpdateUI(set); });   // 再打开：上级部门勾着
            Assert.Equal(new[] { dept.Id }, set.DeptList);
        }

        [Fact]
        public void FormRuntimeBlanksOnlyHiddenCells()
        {
            // 工作流节点的单元格权限：可编辑 Edit、只读 ReadOnely、可见 Visiable、隐藏 Hide（ConfigureDlg 的四个列表）
            Designer.Bp();
            Designer.Wait(Designer.Click("newBillButton"));
            BillOfDocumentView v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            AxCell cell = v.BillCell.CellControl;
            Designer.Do(() => { cell.SetCellString(1, 1, 0, "金额："); cell.SelectRange(2, 1, 2, 1); });
            Designer.Do(() => v.Monicker = "表单" + Guid.NewGuid().ToString("N"));
            Designer.Wait(Designer.Click("singleDataItemButton"));
            IAsyncResult save = Designer.Click("saveButtonElement");
            Designer.Box();
            Designer.Wait(save);
            Guid formId = Designer.Get(() => v.BillCell.Detail.Id);
            close(v);

            PELRILOR.BusinessPackage.Imp.FormList runtime = new PELRILOR.BusinessPackage.Imp.FormList();
            string key = runtime.GetListFormItem(formId).Single().Fieldid.ToString();
            PersonInfo admin = ServerHelper.Instance.SystemServer.getAllUser().First(p => p.Userid == Designer.AdminId);
            string record = null;
            System.Threading.Thread th = new System.Threading.Thread(() => record = runtime.SetBillXML(formId, "<document><singlenode id=\"" + key + "\" value=\"100\"/></document>", "", admin, "").ToString());
            th.Start(); th.Join();   // 在测试线程上连库，SQL Server 替身答 Unsupported transaction request 0：运行时放在新线程里
            Func<CellRight.RightType, string> shown = t =>
            {
                AxCell c = Designer.Get(() => new AxCell());
                byte[] b = null;
                th = new System.Threading.Thread(() => b = runtime.GetCellBinary(formId, record, new List<CellRight> { new CellRight(key, t) }, null));
                th.Start(); th.Join();
                c.ReadFromBuffer(b);
                return c.GetCellString(2, 1, 0);
            };
            Assert.Equal("100", shown(CellRight.RightType.Edit));
            Assert.Equal("100", shown(CellRight.RightType.Visiable));
            Assert.Equal("100", shown(CellRight.RightType.ReadOnely));
            Assert.Equal("", shown(CellRight.RightType.Hide));
        }

        [Fact]
        public void LookOverAndModifyRightsGiveOneRecordPerChosenFunction()
        {
            foreach (LookOverAndModifyRightSet rs in new LookOverAndModifyRightSet[] { new LookOverRightSet(), new ModifyRightSet() })
            {
                rs.FunctionTree.FunctionList.AddRange(new[] { FunctionEnum.查看, FunctionEnum.打印 });                   // 两个功能点
                List<DBExchangeRightInfo> derlist = new List<DBExchangeRightInfo>();
                rs.ToDataRestrictInfo(derlist, new DBExchangeRightInfo(new DataRestrictInfo { Code = "X", Ownerid = Guid.NewGuid(), OwnerType = "Post", Flags = true }));
                Assert.Equal(new[] { "X" + Rights.FormPrint, "X" + Rights.FormView }, derlist.Where(d => d.DRI != null).Select(d => d.DRI.Code).OrderBy(c => c));
            }
        }

        static IEnumerable<RadTreeNode> all(RadTreeNodeCollection nodes) { return nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes))); }
    }
}

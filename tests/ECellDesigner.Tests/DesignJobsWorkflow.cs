/*
 * Drives the designer's workflow, routing-condition and business-package screens through their
 * real dialogs, then checks what the server stored. Each workflow test first calls
 * HostWorkflowDesigner, which hosts the workflow designer service in this process once and points
 * ServerHelper's designer client at it; s_hosted, guarded by s_lock, shares that setup across
 * tests. NewBill gives every test its own package and form, so tests share no server data. Drag
 * and Mouse replay mouse events on the chart on the main form's thread. Wizard and Route fill the
 * dialogs those events open, and PackageRow and OpenFile drive the package manager and its file
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using AxBILLONELib;
using ECellDesigner.Workflow;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using WorkflowClient.WorkflowDesignerReferences;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：工作流设计（工作流向导、流转条件），业务包的导出与导入
    public class DesignJobsWorkflow
    {
        /// <summary>
        /// Guards s_hosted so that callers running at the same time host the service at most once.
        /// </summary>
        static readonly object s_lock = new object();
        /// <summary>
        /// Set only after the client is in place, so if hosting throws, the next test tries again;
        /// once true it stays true for the process.
        /// </summary>
        static bool s_hosted;

        /// <summary>
        /// 工作流设计服务（站点的 WorkflowDesigner.svc：022 的 UserWorkflowDesigner）在本进程中，ServerHelper 的设计器客户端指向它
        /// </summary>
        static void HostWorkflowDesigner()
        {
            lock (s_lock)
            {
                if (s_hosted)
                    return;
                // Fails early when the designer's main form is not up, before anything is hosted.
                Assert.NotNull(Designer.Form);
                BasicHttpBinding binding;
                // Host returns the address, and through binding the binding, that the client must
                // use to reach the hosted service.
                EndpointAddress address = Designer.Host(new PELRILOR.Workflows.UserActivity.UserWorkflowDesigner(), typeof(PELRILOR.Workflows.IWorkflowDesigner), "WorkflowDesigner.svc", out binding);
                WorkflowDesignerClient client = new WorkflowDesignerClient(binding, address);
                // Applied to the endpoint before any call, while WCF still allows its behaviors to
                // change.
                MelveTor.KnownTypesBehavior.Apply(client.Endpoint);
                // Overwrites the private _Designeclient field of the ServerHelper singleton, so
                // ServerHelper's designer client is now this one.
                typeof(ServerHelper).GetField("_Designeclient", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ServerHelper.Instance, client);
                s_hosted = true;
            }
        }

        /// <summary>服务端建的一张表单（在新业务包中）</summary>
        static Guid NewBill(out BusinessPackageInfo bp)
        {
            Assert.NotNull(Designer.Form);
            // InitBP supplies the defaults; the id and a name built from its first eight hex
            // digits are overwritten, so every call makes a distinct package. For example, an id
            // starting 3f2a9c1e gives 业务包3f2a9c1e.
            bp = ServerHelper.Instance.BillServer.InitBP();
            bp.Id = Guid.NewGuid();
            bp.BusinessName = "业务包" + bp.Id.ToString("N").Substring(0, 8);
            // The package is saved, with no arguments, before the form that is saved into it.
            ServerHelper.Instance.BillServer.SaveBusinessPackage(bp, new List<BusinessArgInfo>());
            TableMapInfo table;
            // Saves a form with one field labelled 金额 of type 数字, the cell Route later selects;
            // only the form id is returned.
            return Designer.SavedBill(bp.Id, out table, "金额", "数字").Id;
        }

        /// <summary>在流程图上拖出一个部件（先按工具按钮）</summary>
        static void Drag(WfDesignerDlg dlg, string tool, int x0, int y0, int x1, int y1)
        {
            // The tool button is pressed and awaited first, so the chart is in the mode that
            // creates that kind of part on a drag.
            Designer.Wait(Designer.Press(dlg, tool));
            AxBillOne chart = Designer.Of<AxBillOne>(dlg, "axBillOne1");
            // Both handlers are looked up here on the test thread; only their invocation is
            // posted.
            Action down = Mouse(chart, "OnMouseDown", 1, x0, y0), up = Mouse(chart, "OnMouseUp", 1, x1, y1);
            // Down and up are posted together without waiting, because the release can open a
            // modal prompt or wizard that would block; callers then pick up that dialog with
            // Designer.Find or Designer.Box.
            Designer.Form.BeginInvoke(new Action(() => { down(); up(); }));
        }

        /// <summary>流程图在 (x, y) 收到的鼠标事件（OnMouseDown、OnMouseUp、OnMouseDoubleClick），在主窗体的线程上调用</summary>
        static Action Mouse(AxBillOne chart, string handler, int clicks, int x, int y)
        {
            // Control's mouse handlers are protected, so they are found by reflection; a handler
            // name that matches none leaves m null, and the returned action then throws.
            MethodInfo m = typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            // Always a left-button event with zero wheel delta; x and y are client pixels of the
            // chart. The caller chooses the thread.
            return () => m.Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0) });
        }

        /// <summary>工作流向导：填名称，逐页“下一步”到最后一页（经过处理人一页时指定部门 dept），完成</summary>
        static void Wizard(ConfigureDlg w, string name, string dept = null)
        {
            // The name is set before paging. An empty name makes the wizard stay open with its
            // error on the name box, which the first test checks.
            Designer.Do(() => Designer.Of<Telerik.WinControls.UI.RadTextBox>(w, "rtxtName").Text = name);
            // Pages forward until the finish button rbtnOk is enabled, at most eight times; the
            // press on 完  成 after the loop happens either way.
            for (int i = 0; i < 8 && !Designer.Get(() => Designer.Of<Control>(w, "rbtnOk").Enabled); i++)
            {
                Designer.Wait(Designer.Press(w, "下一步"));
                Control add = Designer.Of<Control>(w, "rbtnAddOPL");
                // The assignee page is recognised by its visible add button; without a department,
                // or on any other page, the loop just moves on.
                if (dept == null || !Designer.Get(() => add.Visible))
                    continue;
                // The org/post-level option is switched on before add is clicked.
                Designer.Do(() => Designer.Of<Telerik.WinControls.UI.RadRadioButton>(w, "rbtOrgPostLevel").ToggleState = Telerik.WinControls.Enumerations.ToggleState.On);
                // Posted rather than run directly, because add opens a modal dialog; r completes
                // only once that dialog has closed.
                IAsyncResult r = Designer.Form.BeginInvoke(new Action(() => ((Telerik.WinControls.UI.RadButton)add).PerformClick()));
                SelectAssimbeDlg s = Designer.Find<SelectAssimbeDlg>();                  // 指定部门/岗位职务/岗位级别：勾选部门
                // Ticks the node whose text equals dept in the first visible tree; First throws
                // when no such department is listed, failing the test.
                Designer.Do(() => Designer.All(s).OfType<Telerik.WinControls.UI.RadTreeView>().First(t => t.Visible).Nodes.Cast<Telerik.WinControls.UI.RadTreeNode>()
                    .First(n => n.Text == dept).CheckState = Telerik.WinControls.Enumerations.ToggleState.On);
                // Polls up to 50 times at 100 ms, about five seconds, for OK to become enabled
                // after the tick.
                for (int k = 0; k < 50 && !Designer.Get(() => Designer.Of<Control>(s, "rbtnOk").Enabled); k++)
                    System.Threading.Thread.Sleep(100);
                // Not awaited itself: OK closes the modal dialog, which lets the pending add click
                // r finish.
                Designer.Press(s, "确  定");
                Designer.Wait(r);
                // Cleared so that the department is added only once, even if the loop passes the
                // assignee page again.
                dept = null;
            }
            Designer.Wait(Designer.Press(w, "完  成"));
        }

        [Fact]
        public void WorkflowIsDesignedSavedAndReadBack()
        {
            HostWorkflowDesigner();
            string dept = "部门" + Guid.NewGuid().ToString("N").Substring(0, 8);      // 审批任务的处理人所在部门
            // Any existing company serves as the parent. The department name is unique per run, so
            // Wizard's tree search can match only this one.
            OrganizationInfo company = ServerHelper.Instance.SystemServer.getAllOrganization(OrganizationType.Company).First();
            DepartementInfo d = new DepartementInfo { Id = Guid.NewGuid(), Name = dept, Parentid = company.Id };
            ServerHelper.Instance.SystemServer.AddOrganizations(new List<OrganizationInfo> { d });
            BusinessPackageInfo bp;
            Guid formId = NewBill(out bp);
            Designer.Do(() => ServerHelper.Instance.OpenBill(formId));
            // Opens the workflow designer for the form now open; the pending result is awaited
            // later, before the dialog is closed.
            IAsyncResult r = Designer.Click("wfDesignButton");
            WfDesignerDlg dlg = Designer.Find<WfDesignerDlg>();
            Drag(dlg, "普通任务", 20, 20, 220, 60);
            // Dragging the first task onto an empty chart raises a prompt to make it the start
            // task; Box returns the prompt's text.
            Assert.Equal("还没有起始任务，是否将该任务设置为起始？", Designer.Box());
            ConfigureDlg w = Designer.Find<ConfigureDlg>();
            Wizard(w, "");                                                                // 名称为空：向导不关，回到第一页，提示在名称上
            Assert.Equal("名称不能为空！", Designer.Get(() => Designer.Of<ErrorProvider>(w, "errorProvider1").GetError(Designer.Of<Control>(w, "rtxtName"))));
            // The same wizard, still open after the empty-name attempt, is finished with a name.
            Wizard(w, "申请");
            Drag(dlg, "普通任务", 20, 120, 220, 160);
            Wizard(Designer.Find<ConfigureDlg>(), "审批", dept);
            // Drags from inside 申请 at (100,40) to inside 审批 at (100,140), which opens the path
            // condition dialog; it is accepted with no condition.
            Drag(dlg, "任务流向", 100, 40, 100, 140);
            WorkflowPathConfigDlg path = Designer.Find<WorkflowPathConfigDlg>();
            Designer.Wait(Designer.Press(path, "确定"));
            Designer.Shot("workflow");
            Designer.Wait(r);
            Designer.Wait(Designer.Press(dlg, "关闭"));                                 // 关闭时存回服务端

            Assert.True(ServerHelper.Instance.WFDesigner.hasWorkflow(formId));
            // Keyed by activity name, with each configure deserialized from its stored bytes;
            // ToDictionary throws if two activities share a name.
            Dictionary<string, PELRILOR.Workflows.Configure> configs = ServerHelper.Instance.WFDesigner.getWorkflowConfigures(formId)
                .ToDictionary(c => c.ActivityName, c => PELRILOR.Common.SerializerUtil.ObjectDeserialize<PELRILOR.Workflows.Configure>(c.Configure.Bytes));
            // The start task is stored as StarWorkflow and the second task under its chart label
            // LabelEx2. Ordinal ordering keeps the comparison independent of culture.
            Assert.Equal(new[] { "LabelEx2", "StarWorkflow" }, configs.Keys.OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("申请", configs["StarWorkflow"].Name);                          // 起始任务：流向审批，另有结束条件
            Assert.Equal(new[] { "LabelEx2", "EndWorkflow" }, configs["StarWorkflow"].ConditionPath.Values.Select(c => c.CommandName));
            Assert.Equal("审批", configs["LabelEx2"].Name);
            Assert.Equal(PELRILOR.Workflows.AssigneScheme.AssigneType.DeptPostLevel, configs["LabelEx2"].ActivityScheme.AssignType);
            // The assignment holds exactly the department ticked in the wizard.
            Assert.Equal(new Guid?[] { d.Id }, configs["LabelEx2"].ActivityScheme.DeptAssembleds.Select(a => a.Organization));
            Assert.Contains("LabelEx2", ServerHelper.Instance.WFDesigner.GetWorkflowXaml(formId));

            r = Designer.Click("wfDesignButton");                                        // 再打开：读回流程图
            dlg = Designer.Find<WfDesignerDlg>();
            AxBillOne chart = Designer.Of<AxBillOne>(dlg, "axBillOne1");
            // On the chart the start task keeps its label LabelEx1, while the server stores it as
            // StarWorkflow; both names appearing shows the chart was read back.
            Assert.Equal(new[] { "申请", "审批" }, Designer.Get(() => new[] { chart.GetPartValueString(chart.GetPartID("LabelEx1")), chart.GetPartValueString(chart.GetPartID("LabelEx2")) }));
            Designer.Wait(r);
            // (40,40) is inside the start task's box (x 20 to 220, y 20 to 60) and left of the
            // path at x=100.
            Designer.Form.BeginInvoke(Mouse(chart, "OnMouseDoubleClick", 2, 40, 40));
            w = Designer.Find<ConfigureDlg>();                                           // 双击起始任务（框内，不在流向上）：向导显示它读回的配置
            Assert.Equal("申请", Designer.Get(() => Designer.Of<Control>(w, "rtxtName").Text));
            Designer.Wait(Designer.Press(w, "取  消"));
            Designer.Wait(Designer.Press(dlg, "关闭"));
            // Closes the form view that this test opened.
            Designer.Do(() => Designer.Form.FindView(formId).Close());
        }

        /// <summary>流转条件：有运算符时在表单上点选金额的单元格（B1），填运算符和值；确定</summary>
        static void Route(BillOfDocumentView v, string op, string value)
        {
            // Called right after a path is dragged, so the dialog found is the one that drag
            // opened.
            WorkflowPathConfigDlg path = Designer.Find<WorkflowPathConfigDlg>();
            if (op != null)
            {
                // Selecting cell (2,1) on the form, the amount cell B1, is how the condition row
                // gets its field. With op null, the path is accepted without a condition.
                Designer.Do(() => v.BillCell.CellControl.MoveToCell(2, 1));
                // Row 0 of the condition grid: column 1 takes the operator and column 2 the value,
                // for example ">" and "1000".
                Designer.Do(() => { DataGridViewRow row = Designer.Of<DataGridView>(path, "_grid").Rows[0]; row.Cells[1].Value = op; row.Cells[2].Value = value; });
            }
            Designer.Wait(Designer.Press(path, "确定"));
            Designer.Do(() => v.BillCell.CellControl.MoveToCell(1, 1));                 // 下一次点选时选中的单元格有变
        }

        [Fact]
        public void TaskIsDeletedWithItsPath()
        {
            HostWorkflowDesigner();
            BusinessPackageInfo bp;
            Guid formId = NewBill(out bp);
            Designer.Do(() => ServerHelper.Instance.OpenBill(formId));
            // Kept so that Route can select cells on this form.
            BillOfDocumentView v = Designer.Get(() => (BillOfDocumentView)Designer.Form.ActivePage());
            IAsyncResult r = Designer.Click("wfDesignButton");
            WfDesignerDlg dlg = Designer.Find<WfDesignerDlg>();
            string[] names = { "填报销单", "主管审批", "财务复核" };
            // Task i spans y=20+100i to 60+100i. From the second task on, a path joins the centres
            // at x=100 from y=40+100(i-1) to 40+100i. Only the path into 财务复核 (i=2) gets a
            // condition, > 1000.
            for (int i = 0; i < 3; i++)
            {
                Drag(dlg, "普通任务", 20, 20 + 100 * i, 220, 60 + 100 * i);
                // Only the first task raises the start-task prompt.
                if (i == 0)
                    Designer.Box();
                Wizard(Designer.Find<ConfigureDlg>(), names[i]);
                if (i > 0)
                {
                    Drag(dlg, "任务流向", 100, 40 + 100 * (i - 1), 100, 40 + 100 * i);
                    Route(v, i == 2 ? ">" : null, "1000");
                }
            }
            Drag(dlg, "普通任务", 320, 220, 520, 260);                                  // 主管审批的第二条流向：出纳付款（在财务复核右边）
            Wizard(Designer.Find<ConfigureDlg>(), "出纳付款");
            // From the centre of 主管审批 at (100,140) to inside 出纳付款 at (420,240), with the condition
            // <= 1000.
            Drag(dlg, "任务流向", 100, 140, 420, 240);
            Route(v, "<=", "1000");
            Designer.Wait(r);
            AxBillOne chart = Designer.Of<AxBillOne>(dlg, "axBillOne1");
            // Run synchronously, since selecting opens no dialog. (40,240) lies inside 财务复核's box
            // (y 220 to 260), away from every path.
            Designer.Do(Mouse(chart, "OnMouseDown", 1, 40, 240));   // 点财务复核的框内（不在流向上）选中它
            Designer.Wait(Designer.Press(dlg, "删除"));
            Designer.Do(() => Application.DoEvents());                                   // 键在消息队列中
            Designer.Wait(Designer.Press(dlg, "关闭"));
            Dictionary<string, PELRILOR.Workflows.Configure> configs = ServerHelper.Instance.WFDesigner.getWorkflowConfigures(formId)
                .Select(c => PELRILOR.Common.SerializerUtil.ObjectDeserialize<PELRILOR.Workflows.Configure>(c.Configure.Bytes)).ToDictionary(c => c.Name);
            // Keyed by task name; after the delete only three tasks remain.
            Assert.Equal(new[] { "主管审批", "出纳付款", "填报销单" }, configs.Keys.OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "LabelEx6", "EndWorkflow" }, configs["主管审批"].ConditionPath.Values.Select(c => c.CommandName));   // 主管审批不再流向财务复核，仍先流向出纳付款
            Assert.Equal(new[] { "<= 1000" }, configs["主管审批"].ConditionPath.Values.First().Condition.Values.Select(c => c.Express + " " + c.Validator));   // 点选的金额单元格上的条件
            r = Designer.Click("wfDesignButton");                                        // 再打开：财务复核和它的流向都不在了
            dlg = Designer.Find<WfDesignerDlg>();
            chart = Designer.Of<AxBillOne>(dlg, "axBillOne1");
            // 0 means no part of that name exists. Parts are numbered in creation order (LabelEx1
            // 填报销单, LabelEx2 主管审批, LineEx3, LabelEx4 财务复核, LineEx5, LabelEx6 出纳付款), so LabelEx4
            // and LineEx5 are the deleted task and its incoming path.
            Assert.Equal(new[] { 0, 0 }, Designer.Get(() => new[] { chart.GetPartID("LabelEx4"), chart.GetPartID("LineEx5") }));
            Designer.Wait(r);
            Designer.Wait(Designer.Press(dlg, "关闭"));
            Designer.Do(() => Designer.Form.FindView(formId).Close());
        }

        [Fact]
        public void ClickOnATasksNameSelectsTheTask()
        {
            HostWorkflowDesigner();
            BusinessPackageInfo bp;
            Guid formId = NewBill(out bp);
            Designer.Do(() => ServerHelper.Instance.OpenBill(formId));
            IAsyncResult r = Designer.Click("wfDesignButton");
            WfDesignerDlg dlg = Designer.Find<WfDesignerDlg>();
            Drag(dlg, "普通任务", 20, 20, 220, 60);
            Designer.Box();
            Wizard(Designer.Find<ConfigureDlg>(), "申请");
            Drag(dlg, "普通任务", 20, 120, 220, 160);
            Wizard(Designer.Find<ConfigureDlg>(), "审批");
            Drag(dlg, "任务流向", 100, 40, 100, 140);                                   // 流向从申请的中心到审批的中心，经过两个名称
            Designer.Wait(Designer.Press(Designer.Find<WorkflowPathConfigDlg>(), "确定"));
            Designer.Wait(r);
            AxBillOne chart = Designer.Of<AxBillOne>(dlg, "axBillOne1");
            // (120,40) lies on 申请's name and also on the path, which runs at x=100 across both
            // names.
            Designer.Form.BeginInvoke(Mouse(chart, "OnMouseDoubleClick", 2, 120, 40));
            ConfigureDlg w = Designer.Find<ConfigureDlg>();                              // 双击申请的名称：打开申请的配置，不是流转条件
            Assert.Equal("申请", Designer.Get(() => Designer.Of<Control>(w, "rtxtName").Text));
            Designer.Wait(Designer.Press(w, "取  消"));
            // (120,140) lies on 审批's name, which the path also crosses.
            Designer.Do(Mouse(chart, "OnMouseDown", 1, 120, 140));   // 点审批的名称选中它
            Designer.Wait(Designer.Press(dlg, "删除"));
            Designer.Do(() => Application.DoEvents());                                   // 键在消息队列中
            Assert.Equal(new[] { 0, 0 }, Designer.Get(() => new[] { chart.GetPartID("LabelEx2"), chart.GetPartID("LineEx3") }));   // 删去的是审批（和它的流向），不只是流向
            Designer.Wait(Designer.Press(dlg, "关闭"));
            Designer.Do(() => Designer.Form.FindView(formId).Close());
        }

        /// <summary>在打开的文件对话框中填文件名，按“打开”</summary>
        static void OpenFile(string file)
        {
            // The open dialog is recognised as a form of type DialogForm, and Designer.Of finds
            // its FileDialog under the name owner.
            Designer.Dialog<Form>(f => f.GetType().Name == "DialogForm", f =>
            {
                FileDialog fd = Designer.Of<FileDialog>(f, "owner");
                // The file-name box and the open button are private fields of FileDialog, so they
                // are read by reflection; an unknown field name throws.
                Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd);
                ((ComboBox)field("fileNameComboBox")).Text = file;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }

        /// <summary>业务包管理重新打开（列出服务端的业务包），选中 bp 的一行</summary>
        static void PackageRow(BusinessPackageInfo bp)
        {
            Designer.Do(() => Designer.All(Designer.Form).OfType<BusinessManagerSettingView>().ToList().ForEach(x => x.Close()));   // 打开时才列出业务包
            IAsyncResult r = Designer.Click("radButtonElement110");                      // 新建（总可用）打开业务包管理，取消新建
            Designer.Press(Designer.Find<BPInfoDlg>(), "取消");                         // 导出等按钮随上次的选中行，可能已停用
            Designer.Wait(r);
            BusinessManagerSettingView v = Designer.Get(() => (BusinessManagerSettingView)Designer.Form.ActivePage());
            AxCELL50Lib_ECELL.AxCell grid = Designer.Of<AxCELL50Lib_ECELL.AxCell>(v, "axCell1");
            // Row 0 is the header, so rows 1 to GetRows(0)-1 are searched in column 1 for the
            // package name. With 5 rows, that is rows 1 to 4. First throws when the package is not
            // listed.
            int row = Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).First(i => grid.GetCellString(1, i, 0) == bp.BusinessName));
            // Selecting (1,0) first ensures the selection changes even when the row was already
            // selected.
            Designer.Do(() => { grid.SelectRange(1, 0, 1, 0); grid.SelectRange(1, row, 1, row); });
        }

        [Fact]
        public void BusinessPackageArgumentsAreChangedRemovedAndAdded()
        {
            BusinessPackageInfo bp = ServerHelper.Instance.BillServer.InitBP();
            bp.Id = Guid.NewGuid();
            bp.BusinessName = "业务包" + bp.Id.ToString("N").Substring(0, 8);
            // Starts with two arguments, 税率=0.13 and 币种=CNY.
            ServerHelper.Instance.BillServer.SaveBusinessPackage(bp, new List<BusinessArgInfo> { new BusinessArgInfo(new IdBusinessArg(bp.Id, "税率"), "0.13", ""), new BusinessArgInfo(new IdBusinessArg(bp.Id, "币种"), "CNY", "") });
            PackageRow(bp);
            IAsyncResult r = Designer.Click("radButtonElement112");                      // 修改：税率改为0.09，删去币种，加上结算方式
            BPInfoDlg dlg = Designer.Find<BPInfoDlg>();
            Designer.Do(() =>
            {
                DataGridView g = Designer.Of<DataGridView>(dlg, "_grid");
                // Single throws if the grid shows the argument twice or not at all.
                g.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[0].Value == "税率").Cells[1].Value = "0.09";
                g.Rows.Remove(g.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[0].Value == "币种"));
                g.Rows.Add("结算方式", "月结", "");
            });
            Designer.Press(dlg);
            Designer.Wait(r);
            PackageRow(bp);                                                                // 重新打开再修改：参数如改
            r = Designer.Click("radButtonElement112");
            dlg = Designer.Find<BPInfoDlg>();
            // The grid's empty new-row placeholder is skipped. Sorting makes the check independent
            // of row order.
            Assert.Equal(new[] { "税率=0.09", "结算方式=月结" }, Designer.Get(() => Designer.Of<DataGridView>(dlg, "_grid").Rows.Cast<DataGridViewRow>()
                .Where(x => !x.IsNewRow).Select(x => x.Cells[0].Value + "=" + x.Cells[1].Value).OrderBy(a => a).ToList()));
            Designer.Press(dlg, "取消");
            Designer.Wait(r);
        }

        [Fact]
        public void BusinessPackageIsExportedAndImportedBack()
        {
            BusinessPackageInfo bp;
            Guid formId = NewBill(out bp);
            PackageRow(bp);
            string file = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "YWB.xml";   // 服务端（本进程）导出到它的目录
            // Deleted first, so the content check reads only this export.
            System.IO.File.Delete(file);
            Designer.Wait(Designer.Click("radButtonElement114"));                        // 导出选中的业务包
            Assert.Contains(bp.BusinessName, System.IO.File.ReadAllText(file));
            Designer.Shot("packages-export");

            // Deleted on the server so that the import must recreate the package with its original
            // id.
            ServerHelper.Instance.BillServer.DeleteBusinessPackage(bp.Id);
            Assert.DoesNotContain(ServerHelper.Instance.BillServer.GetAllBusinessPackage(), p => p.Id == bp.Id);
            IAsyncResult r = Designer.Click("radButtonElement113");                      // 导入：选导出的文件
            OpenFile(file);
            Designer.Wait(r);
            Assert.Contains(ServerHelper.Instance.BillServer.GetAllBusinessPackage(), p => p.Id == bp.Id && p.BusinessName == bp.BusinessName);
            // The package's one form comes back with it.
            Assert.Equal(new[] { formId }, ServerHelper.Instance.BillServer.GetListBill(bp.Id).Select(f => f.Id));
            BusinessManagerSettingView v = Designer.Get(() => (BusinessManagerSettingView)Designer.Form.ActivePage());   // 重新列出，导入的业务包在内
            AxCELL50Lib_ECELL.AxCell grid = Designer.Of<AxCELL50Lib_ECELL.AxCell>(v, "axCell1");
            // Exactly one row proves the re-listed grid shows the imported package and does not
            // repeat it.
            Assert.Equal(1, Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).Count(i => grid.GetCellString(1, i, 0) == bp.BusinessName)));
        }
    }
}

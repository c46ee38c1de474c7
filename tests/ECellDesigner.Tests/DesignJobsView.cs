/*
 * Drives the designer's main form by UI automation against a live server. Each test opens a page
 * with Designer.Click, fills dialogs on the UI thread with Designer.Do and confirms them with
 * Designer.Press. It then checks both the server, through Server, and the controls' private
 * fields, read with Designer.Of. A click or press that opens a dialog returns an IAsyncResult, and
 * the test waits on it only after acting in and closing that dialog. The first test prepares an
 * interface on the server and builds a two-table view with a join; the others create an interface
 * through the UI and open one that has no tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using ECellDesigner;
using PELRILOR.Model;
using Xunit;

namespace ECellDesigner.Tests
{
    // 设计器的作业：视图管理（表与连接）、数据接口管理（外部表及其字段）
    public class DesignJobsView
    {
        /// <summary>
        /// Shared server client used for all setup and server-side checks.
        /// </summary>
        static DrameTix.SystemPlatReference.SystemPlatServiceClient Server { get { return ServerHelper.Instance.BillServer; } }

        // 服务端保存的新数据接口，指向本机（ECELL_SQL_PORT）的数据库 db
        static DataSourceInfo NewDataSource(string db)
        {
            // The random eight-character suffix keeps interface names unique across runs. The port
            // comes from ECELL_SQL_PORT, with a fixed fallback when that is unset. The interface
            // is saved before it is returned, so callers can query its tables at once.
            DataSourceInfo ds = new DataSourceInfo { Id = Guid.NewGuid(), DsName = "接口" + Guid.NewGuid().ToString("N").Substring(0, 8), Server = "127.0.0.1",
                Port = int.Parse(Environment.GetEnvironmentVariable("ECELL_SQL_PORT") ?? "14330"), Db = db, Loginid = "sa", LoginPwd = "sa" };
            Server.SaveDataSource(ds);
            return ds;
        }

        [Fact]
        public void ViewOfTwoTablesWithAJoinIsSavedListedAndReopened()
        {
            // Fails early if the designer form is not up.
            Assert.NotNull(Designer.Form);
            // 准备：一个指向本库的数据接口，启用其中两张表（DataSource、ExternalTable），引用树随之刷新
            DataSourceInfo ds = NewDataSource("ECell");
            // Only these two tables get IsUse = 1 and are saved back; the rest are left as the
            // server lists them.
            foreach (ExternalTableInfo t in Server.GetDataBaseTable(ds).Where(t => t.TableName == "DataSource" || t.TableName == "ExternalTable"))
            {
                t.IsUse = 1;
                Server.SaveExternalTable(t);
            }
            ServerHelper.Instance.ECellSystem.Refresh();
            // Single throws if a table or field is missing or doubled, so setup fails at once
            // rather than joining the wrong columns.
            FieldMapInfo id = Server.GetListTableByDs(ds.Id).Where(t => t.Name == "DataSource").Select(t => Server.GetListByTableId(t.Id).Single(f => f.Name == "Id")).Single();
            FieldMapInfo dsid = Server.GetListTableByDs(ds.Id).Where(t => t.Name == "ExternalTable").Select(t => Server.GetListByTableId(t.Id).Single(f => f.Name == "Dsid")).Single();
            Guid bp = Designer.Bp();
            string name = "视图" + Guid.NewGuid().ToString("N").Substring(0, 8);

            Designer.Wait(Designer.Click("radButtonElement119"));      // 视图管理
            // Read on the UI thread: the page the click made active.
            VMView list = Designer.Get(() => (VMView)Designer.Form.ActivePage());
            IAsyncResult r = Designer.Click("radButtonElement116");    // 新建视图
            RDVDlg dlg = Designer.Find<RDVDlg>();
            Designer.Do(() => Designer.Of<TextBox>(dlg, "_name").Text = name);
            foreach (string table in new[] { "DataSource", "ExternalTable" })
            {
                IAsyncResult add = Designer.Press(dlg, "添加数据表");
                RefChooseDlg choose = Designer.Find<RefChooseDlg>();
                Designer.Do(() =>                                           // 数据接口的页、“数据表”组里选中表
                {
                    // The chooser has one tab per interface, titled by DsName, so the random name
                    // picks this test's tab; its one list box holds the enabled tables.
                    TabPage page = Designer.Of<TabControl>(Designer.Of<RefChooseControl>(choose, "_refChooseControl"), "_tabs").TabPages.Cast<TabPage>().Single(p => p.Text == ds.DsName);
                    Telerik.WinControls.UI.RadListBox l = Designer.All(page).OfType<Telerik.WinControls.UI.RadListBox>().Single();
                    l.SelectedItem = l.Items.Cast<Telerik.WinControls.UI.RadListBoxItem>().Single(i => i.Text == table);
                });
                // Confirming the chooser lets the pending add-table press finish, and the test
                // waits on it before adding the next table.
                Designer.Press(choose);
                Designer.Wait(add);
            }
            RDVView canvas = Designer.Of<RDVView>(dlg, "_rdvView");
            AxBILLONELib.AxBillOne bill = Designer.Of<AxBILLONELib.AxBillOne>(canvas, "axBillOne1");
            Designer.Press(dlg, "连接");                                // 从 DataSource.Id 拖到 ExternalTable.Dsid
            // BeginInvoke queues the drag without waiting, because the link-property dialog the
            // drop opens has to be pressed from here before the drag can return.
            IAsyncResult drag = Designer.Form.BeginInvoke(new Action(() =>
            {
                // Mouse down on the Id field's part, then mouse up on the Dsid part, acts as a
                // drag from one field to the other.
                foreach (var end in new[] { Tuple.Create("OnMouseDown", id), Tuple.Create("OnMouseUp", dsid) })
                {
                    int x0 = 0, y0 = 0, x1 = 0, y1 = 0;
                    // GetPartRect fills the part's corners, and the event goes to their midpoint;
                    // corners (10,20) and (50,40) give (30,30).
                    bill.GetPartRect(bill.GetPartID(RDVView.S_Guid2PartName(end.Item2.Id)), ref x0, ref y0, ref x1, ref y1);
                    // The control's non-public mouse handlers are called by reflection, as no real
                    // mouse is used.
                    typeof(AxBILLONELib.AxBillOne).GetMethod(end.Item1, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(bill, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (x0 + x1) / 2, (y0 + y1) / 2, 0) });
                }
            }));
            Designer.Press(Designer.Find<LinkPropertyDlg>());             // 连接属性：内连接
            Designer.Wait(drag);
            // Confirming the view dialog saves the view and lets the new-view click finish.
            Designer.Press(dlg);
            Designer.Wait(r);

            Assert.Contains(Server.GetListView(bp), v => v.Name == name);
            AxCell grid = Designer.Of<AxCell>(list, "axCell1");
            // Row 0 is the header, so rows 1 to GetRows-1 are searched in column 1; Single fails
            // if the name is absent or listed twice.
            int row = Designer.Get(() => Enumerable.Range(1, grid.GetRows(0) - 1).Single(i => grid.GetCellString(1, i, 0) == name));
            // Selecting row 0 before the target row makes the selection change even if the target
            // was already selected.
            Designer.Do(() => { grid.SelectRange(1, 0, 1, 0); grid.SelectRange(1, row, 1, row); });
            r = Designer.Click("radButtonElement117");                   // 修改视图：表与连接回到图上
            dlg = Designer.Find<RDVDlg>();
            canvas = Designer.Of<RDVView>(dlg, "_rdvView");
            Designer.Shot("views");
            // _tables is keyed by table Id strings; both sides are sorted, so the check ignores
            // order.
            Assert.Equal(new[] { id.Tableid, dsid.Tableid }.OrderBy(g => g), Designer.Get(() => Designer.Of<Dictionary<string, List<FieldMapInfo>>>(canvas, "_tables").Keys.Select(k => new Guid(k)).OrderBy(g => g).ToList()));
            ViewOnInfo on = Designer.Get(() => Designer.Of<Dictionary<Guid, ViewOnInfo>>(canvas, "_tableLink").Values.Single());
            // The join is stored with Dsid as its front field and Id as its back field, the
            // reverse of the drag order.
            Assert.Equal(new[] { dsid.Id, id.Id }, new[] { on.FrontField, on.BackField });
            Assert.Equal(1, Designer.Get(() => Designer.Of<List<ViewJoinInfoEx>>(canvas, "_joinList").Count));
            // Cancel closes the reopened dialog without saving and lets the edit click finish.
            Designer.Press(dlg, "取消");
            Designer.Wait(r);
            Designer.Do(() => list.Close());
        }

        [Fact]
        public void DataSourceIsAddedAndItsTableEnabledWithItsFields()
        {
            string name = "接口" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Designer.Wait(Designer.Click("radButtonElement105"));      // 数据接口管理
            IAsyncResult r = Designer.Click("btnDIMgrNew");
            DataInterfaceSettingDlg dlg = Designer.Find<DataInterfaceSettingDlg>();
            // With name, server and database empty, Press brings up a message box whose text Box
            // reads, and the dialog stays open for the next Press.
            Designer.Press(dlg);                                            // 名称、服务器、数据库为空：对话框提示，不保存
            Assert.Equal("名称、服务器和数据库不能为空。", Designer.Box());
            Designer.Do(() =>
            {
                Designer.Of<TextBox>(dlg, "_name").Text = name;
                Designer.Of<TextBox>(dlg, "_server").Text = "127.0.0.1";    // 外部库：本库（经SQL Server替身）
                Designer.Of<NumericUpDown>(dlg, "_port").Value = int.Parse(Environment.GetEnvironmentVariable("ECELL_SQL_PORT") ?? "14330");
                Designer.Of<TextBox>(dlg, "_db").Text = "ECell";
                // A chained assignment gives login and password the same text.
                Designer.Of<TextBox>(dlg, "_login").Text = Designer.Of<TextBox>(dlg, "_pwd").Text = "sa";
            });
            Designer.Press(dlg);
            Designer.Wait(r);
            // Single on the unique name shows the save reached the server exactly once.
            DataSourceInfo ds = Server.GetAllDataSource().Single(d => d.DsName == name);

            Designer.Do(() =>                                                   // 左侧“数据接口”页双击它，打开其数据表
            {
                // Reads the designer's private interface page and calls the tree's non-public
                // double-click handler by reflection, which opens this interface's tables.
                TreeView tree = Designer.Of<TreeView>(Designer.Field<DataInterfaceSettingPage>("_diPage"), "_tree");
                TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            });
            DataInterfaceSettingView v = Designer.Get(() => (DataInterfaceSettingView)Designer.Form.ActivePage());
            AxCell tables = Designer.Of<AxCell>(v, "axCellTables"), fields = Designer.Of<AxCell>(v, "axCellRows");
            // Finds a table's row by the name in column 2, skipping header row 0; First throws if
            // the table is not listed.
            Func<string, int> rowOf = table => Enumerable.Range(1, tables.GetRows(0) - 1).First(i => tables.GetCellString(2, i, 0) == table);
            Designer.Do(() =>
            {
                int row = rowOf("DataSource");
                tables.SelectRange(1, row, 1, row);
            });
            // Selecting DataSource fills the field grid, so the DsName column must be listed.
            Assert.Contains("DsName", Designer.Get(() => Enumerable.Range(1, fields.GetRows(0) - 1).Select(i => fields.GetCellString(1, i, 0)).ToList()));
            double[] checks = Designer.Get(() =>                                // 选中行不动，勾上另一行（ExternalTable）的启用框：勾留在那一行
            {
                int other = rowOf("ExternalTable"), row = rowOf("DataSource");
                // Sets the other row's enable box to 1 and fires the grid's private
                // CheckCellChanged delegate by reflection, as a user's tick would.
                tables.SetCellDouble(1, other, 0, 1);
                ((Delegate)typeof(AxCell).GetField("CheckCellChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tables))
                    .DynamicInvoke(tables, new _DCell2000Events_CheckCellChangedEvent(1, other));
                // Both boxes are read right after the tick: the selected row must stay 0 and the
                // ticked row 1. Re-selecting DataSource afterwards makes it the current table
                // again.
                double[] c = { tables.GetCellDouble(1, row, 0), tables.GetCellDouble(1, other, 0) };
                tables.SelectRange(1, other, 1, other);                         // 再点回 DataSource 行
                tables.SelectRange(1, row, 1, row);
                return c;
            });
            Assert.Equal(new double[] { 0, 1 }, checks);
            // The enable button acts on the selected DataSource table, which the server checks
            // below.
            Designer.Wait(Designer.Click("radImageButtonElement1"));    // 启用
            Designer.Shot("datasources");
            // Closes the settings page and every open interface management page, so the next click
            // builds a fresh list.
            Designer.Do(() => { v.Close(); Designer.All(Designer.Form).OfType<DataInterfaceMgrView>().ToList().ForEach(x => x.Close()); });
            Designer.Wait(Designer.Click("radButtonElement105"));      // 再次打开数据接口管理：列出服务端的全部接口
            AxCell list = Designer.Of<AxCell>(Designer.Get(() => (DataInterfaceMgrView)Designer.Form.ActivePage()), "axCell1");
            // The reopened grid must list exactly the server's interfaces, compared as sorted
            // names.
            Assert.Equal(Server.GetAllDataSource().Select(d => d.DsName).OrderBy(n => n), Designer.Get(() => Enumerable.Range(1, list.GetRows(0) - 1).Select(i => list.GetCellString(1, i, 0)).OrderBy(n => n).ToList()));

            ExternalTableInfo et = Server.GetDataBaseTable(ds).Single(t => t.TableName == "DataSource");
            // The enabled table now has IsUse 1, is listed for the interface under the same Id,
            // and its DsName column reads as nvarchar.
            Assert.Equal(1, et.IsUse);
            Assert.Contains(Server.GetListTableByDs(ds.Id), t => t.Id == et.Id && t.Name == "DataSource");
            Assert.Contains(Server.GetTableField(et), f => f.FieldName == "DsName" && f.FieldType == "nvarchar");
        }

        [Fact]
        public void DataSourceWithoutTablesOpensWithNoFields()
        {
            Assert.NotNull(Designer.Form);
            DataSourceInfo ds = NewDataSource("master");
            Assert.Empty(Server.GetDataBaseTable(ds));                                     // master 库里没有表：也就没有选中的表
            // Builds the view straight on the UI thread instead of through the menu; it is
            // disposed at the end.
            DataInterfaceSettingView v = Designer.Get(() => new DataInterfaceSettingView(ds.Id));
            Assert.Equal("总数  0  个", Designer.Get(() => Designer.Of<Control>(v, "lblRowsTotal").Text));
            Designer.Do(() => v.Dispose());
        }
    }
}

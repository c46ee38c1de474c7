using System;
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
        static DrameTix.SystemPlatReference.SystemPlatServiceClient Server { get { return ServerHelper.Instance.BillServer; } }

        [Fact]
        public void DataSourceIsAddedAndItsTableEnabledWithItsFields()
        {
            string name = "接口" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Designer.Wait(Designer.Click("radButtonElement105"));      // 数据接口管理
            IAsyncResult r = Designer.Click("btnDIMgrNew");
            DataInterfaceSettingDlg dlg = Designer.Find<DataInterfaceSettingDlg>();
            Designer.Press(dlg);                                            // 名称、服务器、数据库为空：对话框提示，不保存
            Assert.Equal("名称、服务器和数据库不能为空。", Designer.Box());
            Designer.Do(() =>
            {
                Designer.Of<TextBox>(dlg, "_name").Text = name;
                Designer.Of<TextBox>(dlg, "_server").Text = "127.0.0.1";    // 外部库：本库（经SQL Server替身）
                Designer.Of<NumericUpDown>(dlg, "_port").Value = int.Parse(Environment.GetEnvironmentVariable("ECELL_SQL_PORT") ?? "14330");
                Designer.Of<TextBox>(dlg, "_db").Text = "ECell";
                Designer.Of<TextBox>(dlg, "_login").Text = Designer.Of<TextBox>(dlg, "_pwd").Text = "sa";
            });
            Designer.Press(dlg);
            Designer.Wait(r);
            DataSourceInfo ds = Server.GetAllDataSource().Single(d => d.DsName == name);

            Designer.Do(() =>                                                   // 左侧“数据接口”页双击它，打开其数据表
            {
                TreeView tree = Designer.Of<TreeView>(Designer.Field<DataInterfaceSettingPage>("_diPage"), "_tree");
                TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            });
            DataInterfaceSettingView v = Designer.Get(() => (DataInterfaceSettingView)Designer.Form.ActivePage());
            AxCell tables = Designer.Of<AxCell>(v, "axCellTables"), fields = Designer.Of<AxCell>(v, "axCellRows");
            Designer.Do(() =>
            {
                int row = Enumerable.Range(1, tables.GetRows(0) - 1).First(i => tables.GetCellString(2, i, 0) == "DataSource");
                tables.SelectRange(1, row, 1, row);
            });
            Assert.Contains("DsName", Designer.Get(() => Enumerable.Range(1, fields.GetRows(0) - 1).Select(i => fields.GetCellString(1, i, 0)).ToList()));
            Designer.Wait(Designer.Click("radImageButtonElement1"));    // 启用
            Designer.Shot("datasources");
            Designer.Do(() => v.Close());

            ExternalTableInfo et = Server.GetDataBaseTable(ds).Single(t => t.TableName == "DataSource");
            Assert.Equal(1, et.IsUse);
            Assert.Contains(Server.GetListTableByDs(ds.Id), t => t.Id == et.Id && t.Name == "DataSource");
            Assert.Contains(Server.GetTableField(et), f => f.FieldName == "DsName" && f.FieldType == "nvarchar");
        }
    }
}

/*
 * Shows external data sources in a tree, with their tables and views as child nodes whose Tag is a
 * TableMapInfo. Fresh rebuilds the tree from the server, SelectedDataSource maps any selection to
 * its data source, and double-clicking a data source node raises OpenDataSource.
 */
using System;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 左侧的数据接口页：外部数据源及其数据表、视图的树。双击数据源引发OpenDataSource（由主窗口打开设置视图）。
    /// </summary>
    public class DataInterfaceSettingPage : UserControl
    {
        private TreeView _tree = new TreeView();

        public event EventHandler<DataSourceInfoChangeEventArgs> OpenDataSource;

        public DataInterfaceSettingPage()
        {
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            // Table and view nodes carry a TableMapInfo tag, so double-clicking them raises
            // nothing.
            _tree.NodeMouseDoubleClick += delegate (object s, TreeNodeMouseClickEventArgs e)
            {
                DataSourceInfo dsi = e.Node.Tag as DataSourceInfo;
                if (dsi != null && OpenDataSource != null)
                    OpenDataSource(this, new DataSourceInfoChangeEventArgs(dsi));
            };
            this.Controls.Add(_tree);
        }

        /// <summary>
        /// 选中节点所在的数据源，没有时为null
        /// </summary>
        public DataSourceInfo SelectedDataSource
        {
            get
            {
                TreeNode n = _tree.SelectedNode;
                // Walks up from a selected table or view to its data source node.
                while (n != null && !(n.Tag is DataSourceInfo))
                    n = n.Parent;
                return n == null ? null : (DataSourceInfo)n.Tag;
            }
        }

        /// <summary>
        /// 从服务端重新读入数据源、数据表和视图
        /// </summary>
        public void Fresh()
        {
            // The tree is rebuilt from scratch between BeginUpdate and EndUpdate, so the earlier
            // selection and expansion are lost.
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (DataSourceInfo dsi in ServerHelper.Instance.BillServer.GetAllDataSource())
            {
                TreeNode node = _tree.Nodes.Add(dsi.DsName);
                node.Tag = dsi;
                foreach (TableMapInfo t in ServerHelper.Instance.BillServer.GetListTableByDs(dsi.Id))
                    node.Nodes.Add(t.Name).Tag = t;
                foreach (TableMapInfo v in ServerHelper.Instance.BillServer.GetListViewByDs(dsi.Id))
                    node.Nodes.Add(v.Name + "（视图）").Tag = v;
            }
            _tree.EndUpdate();
        }
    }
}

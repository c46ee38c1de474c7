/*
 * The left-hand tree of business packages, each with three fixed folders for forms, reports and
 * base data, and the forms of that package sorted into them by FormType. Fresh rebuilds the whole
 * tree from the server and keeps the packages that were expanded. After a save, a view reaches
 * this page through S_Singleton to rename a node, or to add one after the first save.
 * Double-clicking a form node raises OpenForm, and selecting any node raises SelectedChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 左侧的业务设计页：业务包及其表单、报表、基础档案的树。双击表单类节点引发OpenForm（由主窗口打开视图），
    /// 选中节点引发SelectedChanged。保存后视图通过S_Singleton更新节点名字。
    /// </summary>
    public class BusinessDesignPage2 : UserControl
    {
        /// <summary>
        /// The constructor also sets this field, so the most recently built instance is the one
        /// returned. The getter builds a new one after the old one is disposed.
        /// </summary>
        private static BusinessDesignPage2 s_instance;
        private TreeView _tree = new TreeView();

        /// <summary>
        /// 双击了一个表单（节点Tag为FormListInfo）
        /// </summary>
        public event EventHandler<DockViewActivateEventArgs> OpenForm;
        public event TreeViewEventHandler SelectedChanged;

        public static BusinessDesignPage2 S_Singleton
        {
            get
            {
                if (s_instance == null || s_instance.IsDisposed)
                    s_instance = new BusinessDesignPage2();
                return s_instance;
            }
        }

        public BusinessDesignPage2()
        {
            _tree.Dock = DockStyle.Fill;
            _tree.HideSelection = false;
            _tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tree_NodeMouseDoubleClick);
            // AfterSelect is passed on with this control as the sender.
            _tree.AfterSelect += delegate (object s, TreeViewEventArgs e) { if (SelectedChanged != null) SelectedChanged(this, e); };
            this.Controls.Add(_tree);
            s_instance = this;
        }

        /// <summary>
        /// 选中的节点的数据（BusinessPackageInfo或FormListInfo），没有时为null
        /// </summary>
        public object SelectedData
        {
            get { return _tree.SelectedNode == null ? null : _tree.SelectedNode.Tag; }
        }

        /// <summary>
        /// 选中节点所在的业务包
        /// </summary>
        public BusinessPackageInfo SelectedPackage
        {
            get
            {
                TreeNode n = _tree.SelectedNode;
                // The walk goes up the parent chain to the package node. It yields null when
                // nothing is selected.
                while (n != null && !(n.Tag is BusinessPackageInfo))
                    n = n.Parent;
                return n == null ? null : (BusinessPackageInfo)n.Tag;
            }
        }

        /// <summary>
        /// 从服务端重新读入业务包和它们的表单，保持展开的业务包
        /// </summary>
        public void Fresh()
        {
            // Expanded packages are remembered by package Id, so the state survives rebuilding the
            // nodes. Every top-level node is a package node, as built below.
            HashSet<Guid> expanded = new HashSet<Guid>(_tree.Nodes.Cast<TreeNode>().Where(n => n.IsExpanded).Select(n => ((BusinessPackageInfo)n.Tag).Id));
            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (BusinessPackageInfo bp in ServerHelper.Instance.BillServer.GetAllBusinessPackage())
            {
                TreeNode bpNode = _tree.Nodes.Add(bp.BusinessName);
                bpNode.Tag = bp;
                // The folder positions are fixed: 0 is forms, 1 is reports and 2 is base data.
                // changeName relies on these positions.
                TreeNode bills = bpNode.Nodes.Add("表单");
                TreeNode reports = bpNode.Nodes.Add("报表");
                TreeNode baseData = bpNode.Nodes.Add("基础档案");
                foreach (FormListInfo f in ServerHelper.Instance.BillServer.GetListBill(bp.Id))
                {
                    // A FormType below 11 goes to base data, 21 and above goes to reports, and 11
                    // to 20 goes to forms. For example, 12 lands in the forms folder.
                    TreeNode parent = f.FormType < 11 ? baseData : f.FormType >= 21 ? reports : bills;
                    // The node key is the form's Id as text, so changeName can find it with
                    // Nodes.Find.
                    parent.Nodes.Add(f.Id.ToString(), f.FormName).Tag = f;
                }
                if (expanded.Contains(bp.Id))
                    bpNode.ExpandAll();
            }
            _tree.EndUpdate();
        }

        public void ChangeBaseDataName(Guid bpid, Guid id, string name)
        {
            changeName(bpid, id, name, 2);
        }

        public void ChangeReportingName(Guid bpid, Guid id, string name)
        {
            changeName(bpid, id, name, 1);
        }

        /// <summary>
        /// 更新（或在第一次保存后加入）业务包下某类的一个表单节点
        /// </summary>
        private void changeName(Guid bpid, Guid id, string name, int folder)
        {
            // The package node is matched by its Id, and nothing happens when the package is not
            // in the tree.
            TreeNode bpNode = _tree.Nodes.Cast<TreeNode>().FirstOrDefault(n => ((BusinessPackageInfo)n.Tag).Id == bpid);
            if (bpNode == null)
                return;
            // The search goes through all descendants, so the form is found in whichever folder it
            // sits.
            TreeNode[] found = bpNode.Nodes.Find(id.ToString(), true);
            if (found.Length > 0)
                found[0].Text = name;
            else
                bpNode.Nodes[folder].Nodes.Add(id.ToString(), name).Tag = ServerHelper.Instance.BillServer.GetFormList(id);
        }

        private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            FormListInfo f = e.Node.Tag as FormListInfo;
            // Package and folder nodes are ignored, and nothing happens when no one has subscribed
            // to OpenForm.
            if (f == null || OpenForm == null)
                return;
            DockViewActivateEventArgs args = new DockViewActivateEventArgs();
            args.dataInfo = f;
            args.myId = f.Id;
            args.strTitle = f.FormName;
            args.fileOperation = FileOperation.open;
            OpenForm(this, args);
        }
    }
}

/*
 * Shows a borderless popup under a cell with a checkbox tree. The root node has no Tag and stands
 * for all functions, and each child carries one FunctionEnum in its Tag. One of the Init methods
 * must choose the function set before ShowDlg, which fills the tree from a FunctionTree and shows
 * the popup. Check changes go straight into that same FunctionTree object, and the popup closes as
 * soon as it loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;

namespace ECellDesigner
{
    /// <summary>
    /// 单元格下方弹出的功能权限树：“全部”及可选的功能，勾选直接写入FunctionTree；
    /// 失去焦点时关闭，关闭处理按Col、Row刷新单元格。
    /// </summary>
    public class FunctionTreeDlg : Form
    {
        private TreeView _tree = new TreeView();
        /// <summary>
        /// Empty until an Init method runs; ShowDlg then shows only the root node.
        /// </summary>
        private FunctionEnum[] _functions = new FunctionEnum[0];
        private FunctionTree _ft;
        /// <summary>
        /// True while the code itself sets check marks. tree_AfterCheck ignores those changes, so
        /// only user clicks update the FunctionTree.
        /// </summary>
        private bool _bInit;

        public FunctionTreeDlg()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Size = new Size(160, 200);
            _tree.CheckBoxes = true;
            _tree.Dock = DockStyle.Fill;
            _tree.AfterCheck += new TreeViewEventHandler(tree_AfterCheck);
            this.Controls.Add(_tree);
            this.Deactivate += delegate { this.Close(); };
        }

        public int Col { get; private set; }
        public int Row { get; private set; }

        public void InitBaseDataFunction()
        {
            _functions = new FunctionEnum[] { FunctionEnum.新增, FunctionEnum.查看, FunctionEnum.导出, FunctionEnum.打印, FunctionEnum.修改, FunctionEnum.删除, FunctionEnum.作废, FunctionEnum.取消作废, FunctionEnum.导入 };
        }

        public void InitLookOverFunction()
        {
            _functions = new FunctionEnum[] { FunctionEnum.查看, FunctionEnum.打印, FunctionEnum.导出 };
        }

        public void InitModifyFuncion()
        {
            _functions = new FunctionEnum[] { FunctionEnum.修改, FunctionEnum.删除 };
        }

        public void ShowDlg(AxCell cell, int col, int row, FunctionTree ft)
        {
            Col = col;
            Row = row;
            _ft = ft;
            _bInit = true;
            TreeNode root = _tree.Nodes.Add("全部");
            root.Checked = ft.SelectAll;
            foreach (FunctionEnum f in _functions)
            {
                TreeNode n = root.Nodes.Add(f.ToString());
                n.Tag = f;
                // A child is checked when everything is selected or when the function appears in
                // FunctionList.
                n.Checked = ft.SelectAll || ft.FunctionList.Contains(f);
            }
            root.Expand();
            _bInit = false;
            int left = 0, top = 0, right = 0, bottom = 0;
            cell.GetCellPosition(col, row, ref left, ref top, 0);
            // The second position call fills right and bottom. The popup's top-left corner is
            // placed at the cell's left edge and bottom edge, converted to screen coordinates.
            cell.GetCellPosition(col, row, ref right, ref bottom, 1);
            this.Location = cell.PointToScreen(new Point(left, bottom));
            this.Show(cell.FindForm());
        }

        /// <summary>
        /// “全部”勾上时所有功能随之勾上；功能的勾选写入FunctionList
        /// </summary>
        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_bInit)
                return;
            if (e.Node.Tag == null)
            {
                // A root click sets the flag and every child to follow it. FunctionList then
                // becomes either every function of the current set or empty.
                _ft.SelectAll = e.Node.Checked;
                _bInit = true;
                foreach (TreeNode n in e.Node.Nodes)
                    n.Checked = e.Node.Checked;
                _bInit = false;
                _ft.FunctionList.Clear();
                if (e.Node.Checked)
                    _ft.FunctionList.AddRange(_functions);
                return;
            }
            FunctionEnum f = (FunctionEnum)e.Node.Tag;
            // Remove then Add keeps each function listed at most once.
            _ft.FunctionList.Remove(f);
            if (e.Node.Checked)
                _ft.FunctionList.Add(f);
            else if (_ft.SelectAll)
            {
                // Unchecking one function while all were selected clears SelectAll and the root
                // check without re-entering this handler. Functions already in FunctionList stay
                // there.
                _ft.SelectAll = false;
                _bInit = true;
                e.Node.Parent.Checked = false;
                _bInit = false;
            }
        }
    }
}

/*
 * Single-selection dialog over the data-item tree from DataItemTreeDlg that hands back one field
 * id. ShowDlg stores the column, row and view context, builds the tree, preselects the node for
 * the current field and pops up at the cell. A double-click on a field node stores its id for
 * SelectFieldId, sets DialogResult to OK and closes. Nodes whose Guid tag is empty or a table id
 * are drawn gray by _createNode and ignored on double-click, so only field nodes can be picked.
 */
using System;
using System.Windows.Forms;
using PELRILOR;
using AxCELL50Lib_ECELL;
using Telerik.WinControls.UI;
using System.Drawing;
namespace ECellDesigner
{
    public class SelectDataItemDlg : DataItemTreeDlg
    {
        private Guid _selectFieldID;
        public SelectDataItemDlg()
        {
            // Checkboxes are turned off because a choice is made by double-clicking one node, not
            // by checking nodes.
            TreeCtrl.TriStateMode = false;
            TreeCtrl.CheckBoxes = false;
            TreeCtrl.DoubleClick += TreeCtrl_DoubleClick;
        }
        void TreeCtrl_DoubleClick(object sender, EventArgs e)
        {
            RadTreeNode tn = TreeCtrl.SelectedNode;
            if (tn != null)
            {
                Guid nodeid = (Guid)tn.Tag;
                // This is the same test _createNode uses to gray a node, so a double-click on a
                // gray node does nothing.
                if (nodeid == Guid.Empty || this.isTableId(nodeid))
                {
                    return;
                }
                else
                {
                    _selectFieldID = nodeid;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
       
        protected override RadTreeNode _createNode(string ss, Guid id)
        {
            RadTreeNode node = new RadTreeNode();
            node.Text = ss;
            node.Tag = id;
            if (id == Guid.Empty || this.isTableId(id))
            {
                node.ForeColor = Color.Gray;
                return node;
            }
            else
            {
                return node;
            }
        }
        public Guid SelectFieldId
        {
            get { return _selectFieldID; }
        }
        public void ShowDlg(AxCell cell, int col, int row, Guid fieldID, BillOfDocumentView bodv)
        {
            _col = col;
            _row = row;
            _bodv = bodv;
            initTree(bodv);
            foreach (RadTreeNode node in TreeCtrl.Nodes)
            {
                foreach (RadTreeNode node1 in node.Nodes)
                {
                    foreach (RadTreeNode node2 in node1.Nodes)
                    {
                        // Only third-level nodes (root, child, grandchild) are compared. On a
                        // match the id is stored, and the two checks below use it to break out of
                        // the outer loops too.
                        if ((Guid)node2.Tag == fieldID)
                        {
                            _selectFieldID = fieldID;
                            TreeCtrl.SelectedNode = node2;
                            break;
                        }
                    }
                    if (_selectFieldID != Guid.Empty)
                        break;
                }
                if (_selectFieldID != Guid.Empty)
                    break;
            }
            int cellx = 0, celly = 0;
            // The two position queries differ only in their last argument; the x coordinate is
            // taken from the first query and the y coordinate from the second.
            cell.GetCellPosition(col, row, ref cellx, ref celly, 0);
            int cellx1 = 0, celly1 = 0;
            cell.GetCellPosition(col, row, ref cellx1, ref celly1, 1);
            this.Location = new Point(cellx, celly1);
            // Show is modeless, with the cell's parent as owner, so the caller reads the choice
            // later through SelectFieldId and DialogResult.
            this.Show(cell.Parent);
        }
    }
}

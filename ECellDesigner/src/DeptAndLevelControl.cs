/*
 * Lets the user pick departments from a checkable tree and levels from a list, and records the
 * picks as id lists in a DeptAndLevelSet. Load fills both views from the server: the tree from the
 * organization map, and the levels ordered by OrderNo. UpdateUI then binds a set and checks each
 * node and item whose id it holds. After that, each check change adds or removes the id in that
 * set, and an addition is first confirmed by canSelect against the rights given through
 * ReadonlyRT. Load must run before UpdateUI, because UpdateUI only updates nodes and items that
 * already exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class DeptAndLevelControl : UserControl
    {
        public DeptAndLevelControl()
        {
            InitializeComponent();
            // Level check changes go to radListBox1_ItemCheckedEvent, while each tree node gets
            // its own handler in createNode.
            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
        }

        private void DeptAndLevelControl_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width evenly between the two docked group boxes. Integer division drops a
            // pixel on odd widths: 327 gives 163 each, with a 1-pixel gap.
            groupBox1.Width = this.Width / 2;
            groupBox2.Width = groupBox1.Width;
        }

        /// <summary>
        /// Rights that limit which ids may be checked; null means no limit (see canSelect). They
        /// can only be set, not read back.
        /// </summary>
        private BillRTRight _readonlyRT;

        public BillRTRight ReadonlyRT
        {
            set { _readonlyRT = value; }
        }

        public void Load()
        {
            // Clearing drops every node, so check states bound by an earlier UpdateUI are lost
            // until UpdateUI is called again.
            radTreeView1.Nodes.Clear();
            PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo> data = new DrameTix.OrganizationProxy(ServerHelper.Instance, PELRILOR.SysManager.OrganizationType.Departement).getMap();

            // Top-level children are added without the GroupInfo filter that initTree applies
            // below them. SelectedNode is reassigned on each pass, so the last top-level node ends
            // up selected.
            foreach (PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo> element in data.Child)
            {
                RadTreeNode m_tnmain = createNode(element);
                radTreeView1.Nodes.Add(m_tnmain);
                initTree(element, m_tnmain);
                m_tnmain.Expanded = true;

                radTreeView1.SelectedNode = m_tnmain;
            }

            this.radListBox1.Items.Clear();
            {
                IList<PELRILOR.SysManager.Model.LevelInfo> collection = ServerHelper.Instance.ECellSystem.LevelCollection.ToList();
                var orderlist = from p in collection orderby p.OrderNo select p;

                foreach (var item in orderlist)
                {
                    addList(item);
                }
            }
        }

        private void addList(PELRILOR.SysManager.Model.LevelInfo levelinfo)
        {
            // The item carries the level id, which the check handler and UpdateUI compare against
            // LevelList; the full LevelInfo is kept in Tag.
            DataListBoxItem2 o = new DataListBoxItem2(levelinfo.Id);
            o.RealText = levelinfo.Name;
            o.Tag = levelinfo;
            radListBox1.AddItem(o);
        }

        /// <summary>
        /// Recursively mirrors the organization subtree under tree, depth first, and expands each
        /// added node. A null Child list ends the branch, and a GroupInfo entry is skipped together
        /// with everything beneath it.
        /// </summary>
        private void initTree(PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo> treedata, RadTreeNode tree)
        {
            IList<PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo>> list = treedata.Child;
            if (list == null)
            {
                return;
            }
            foreach (PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo> element in list)
            {
                if (element.DataItem is PELRILOR.SysManager.Model.GroupInfo)
                {
                    continue;
                }
                var tn = createNode(element);
                tree.Nodes.Add(tn);
                initTree(element, tn);
                tn.Expanded = true;
            }
        }

        private RadTreeNode createNode(PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo> infos)
        {
            RadTreeNode tn = new RadTreeNode();
            tn.ShowCheckBox = true;
            tn.Text = infos.DataItem.Name;
            tn.Tag = infos;
            tn.CheckedChanged += new EventHandler(tn_CheckedChanged);
            return tn;
        }

        /// <summary>
        /// Checks in order: no rights set, an unrestricted LookOverRight, then the id in DeptList
        /// or LevelList of LookOverRight, then the same in each DeptAndLevelSet in LookOverSet. The
        /// first match allows the id. Both lists are searched whatever kind the id is, so a
        /// department id found only in a LevelList still passes.
        /// </summary>
        private bool canSelect(Guid id)
        {
            if (_readonlyRT == null)
            {
                return true;
            }
            if (_readonlyRT.LookOverRight.Type == OrgType.不限制)
            {
                return true;
            }

            var buff1 = _readonlyRT.LookOverRight as DeptAndLevelSet;
            if (buff1 != null)
            {
                if (buff1.DeptList.Where(p => p == id).Count() > 0)
                {
                    return true;
                }
                if (buff1.LevelList.Where(p => p == id).Count() > 0)
                {
                    return true;
                }
            }

            foreach (var org in _readonlyRT.LookOverSet)
            {
                var buff = org as DeptAndLevelSet;
                if (buff != null)
                {
                    if (buff.DeptList.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                    if (buff.LevelList.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private DeptAndLevelSet _dals;
        private bool _syncing;
        private void tn_CheckedChanged(object sender, EventArgs e)
        {
            // Nodes exist and can change state before UpdateUI supplies a set, or while UpdateUI
            // syncs the tree; those changes are ignored.
            if (_dals == null || _syncing)
            {
                return;
            }

            RadTreeNode tn = sender as RadTreeNode;
            Guid id = getDeptId(tn);
            // The existInTree test keeps an id from being added to DeptList twice.
            if (tn.CheckState == ToggleState.On && !existInTree(id))
            {
                if (!canSelect(id))
                {
                    // If reverting the box raises CheckedChanged again, that pass finds the id
                    // absent from DeptList and changes nothing.
                    tn.CheckState = ToggleState.Off;
                    return;
                }
                _dals.DeptList.Add(id);
                return;
            }
            // Any state other than On, including the tri-state middle state, removes the id.
            if (tn.CheckState != ToggleState.On && existInTree(id))
            {
                _dals.DeptList.Remove(id);
            }
        }

        private bool existInTree(Guid id)
        {
            if (_dals == null)
            {
                return false;
            }

            return _dals.DeptList.Where(p => p == id).Count() > 0;
        }

        private Guid getDeptId(RadTreeNode tn)
        {
            var datainfos = tn.Tag as PELRILOR.Common.IComponent<PELRILOR.SysManager.Model.OrganizationInfo>;
            return datainfos.DataItem.Id;
        }


        /// <summary>
        /// Expects _dals to have been bound by UpdateUI. The same rules as the tree apply to
        /// LevelList: add only if allowed, remove only if present.
        /// </summary>
        private void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            if (e.src.Checked && !existLevel(e.src.Id))
            {
                if (!canSelect(e.src.Id))
                {
                    e.src.Checked = false;
                    return;
                }
                _dals.LevelList.Add(e.src.Id);
            }
            if (!e.src.Checked && existLevel(e.src.Id))
            {
                _dals.LevelList.Remove(e.src.Id);
            }
        }
        private bool existLevel(Guid id)
        {
            return _dals.LevelList.Where(p => p == id).Count() > 0;
        }


        public void UpdateUI(OrgSet orgset)
        {
            // Assigned before the boxes are set, so level check events raised during the sync act
            // on this set; tree check events during the sync are ignored.
            _dals = orgset as DeptAndLevelSet;
            if (_dals == null)
            {
                return;
            }

            // The try/finally clears the flag even if the walk throws. A flag left true would make
            // tn_CheckedChanged ignore every later click.
            _syncing = true;
            try
            {
                foreach (RadTreeNode element in this.radTreeView1.Nodes)
                {
                    Guid id = getDeptId(element);
                    element.Checked = existInTree(id);
                    // Each node is set from its own membership, and its children are set after it,
                    // depth first.
                    updateSubTree(element.Nodes);
                }
            }
            finally
            {
                _syncing = false;
            }

            foreach (RadItem element in this.radListBox1.Items)
            {
                DataListBoxItem2 o = element as DataListBoxItem2;
                // Each Checked value mirrors current membership, so a level handler run here finds
                // nothing to add or remove.
                o.Checked = existLevel(o.Id);
            }
        }

        private void updateSubTree(RadTreeNodeCollection radTreeNodeCollection)
        {
            foreach (RadTreeNode element in radTreeNodeCollection)
            {
                Guid id = getDeptId(element);
                element.Checked = existInTree(id);
                updateSubTree(element.Nodes);
            }
        }
    }
}

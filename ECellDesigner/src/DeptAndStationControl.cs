/*
 * Edits a DeptAndStationSet through two panes. On the left, a department tree built from the
 * organization map; checking a node adds its id to the set's DeptList and unchecking removes it.
 * On the right, the posts (stations) of the selected department; checking one adds its id to
 * StationList. Load builds the tree, and UpdateUI then binds a set, mirrors its department ids
 * into node check states and selects the department of the first station. Both lists are edited in
 * place in the bound set. Additions can be refused by canSelect, which reads the ReadonlyRT right,
 * and by single-select mode, which allows only one department.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using DrameTix;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using System.Linq;

namespace ECellDesigner
{
    public class DeptAndStationControl : UserControl
    {
        /// <summary>
        /// Right that limits which ids can be checked; while null, canSelect accepts every id.
        /// </summary>
        BillRTRight _readonlyRT;
        /// <summary>
        /// When true, DeptList may hold at most one id, and stations of every other department are
        /// listed disabled.
        /// </summary>
        bool _bLeftSingleSelectMode = false;

        /// <summary>
        /// Null until UpdateUI receives a DeptAndStationSet; while null, tree check changes are
        /// ignored and stations are listed without restoring check states.
        /// </summary>
        DeptAndStationSet _dass; //本次编辑的内容

        // True while UpdateUI writes the set's check states into the tree.
        bool _bUpdatingUI = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DragListBox radListBox1;


        /// <summary>
        /// Hides the station pane and lets the department tree fill the whole control.
        /// </summary>
        public void EnableDeptOnly()
        {
            groupBox2.Visible = false;
            groupBox1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Switches off the tree's check boxes and tri-state mode, so the tree is used only to
        /// choose whose stations are listed.
        /// </summary>
        public void EnableStationOnly()
        {
            radTreeView1.TriStateMode = false;
            radTreeView1.CheckBoxes = false;
        }

        public DeptAndStationControl()
        {
            InitializeComponent();

            this.radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
        }

        private void DeptAndStationControl_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width evenly between the two panes; for example, a width of 430 gives
            // each group box 215.
            this.groupBox1.Width = this.Width / 2;
            this.groupBox2.Width = this.groupBox1.Width;
        }

        public BillRTRight ReadonlyRT
        {
            set
            {
                this._readonlyRT = value;
            }
        }



        public void Load()
        {
            radTreeView1.Nodes.Clear();

            // Each top-level child of the department map becomes a root node. Each root is
            // expanded and selected in turn, so the last root stays selected.
            IComponent<OrganizationInfo> treedata = new OrganizationProxy(ServerHelper.Instance, OrganizationType.Departement).getMap();
            foreach (IComponent<OrganizationInfo> child in treedata.Child)
            {
                RadTreeNode tn = createNode(child);
                radTreeView1.Nodes.Add(tn);
                initTree(child, tn);
                tn.Expanded = true;
                radTreeView1.SelectedNode = tn;
            }
        }


        private void initTree(IComponent<OrganizationInfo> treedata, RadTreeNode tree)
        {
            IList<IComponent<OrganizationInfo>> children = treedata.Child;
            // A node without children ends this branch of the recursion.
            if (children == null)
            {
                return;
            }
            foreach (IComponent<OrganizationInfo> child in children)
            {
                // GroupInfo entries are skipped together with their whole subtree, so only
                // organization nodes reach the tree.
                if (!(child.DataItem is GroupInfo))
                {
                    RadTreeNode tn = createNode(child);
                    tree.Nodes.Add(tn);
                    initTree(child, tn);
                    tn.Expanded = true;
                }
            }

        }

        private RadTreeNode createNode(IComponent<OrganizationInfo> infos)
        {
            RadTreeNode tn = new RadTreeNode();
            tn.ShowCheckBox = true;
            tn.Text = infos.DataItem.Name;
            tn.Tag = infos;
            // The handler runs for programmatic check changes as well as user clicks, which is why
            // it checks _bUpdatingUI.
            tn.CheckedChanged += new EventHandler(tn_CheckedChanged);      
            return tn;
        }

        private void fillStation(Guid deptId)
        {
            this.radListBox1.Items.Clear();


            bool bReadOnly = false;
            // With one department already chosen in single-select mode, stations of any other
            // department are read-only. For example, with DeptList = [A], filling stations for B
            // disables every item.
            if (_bLeftSingleSelectMode && _dass!=null && _dass.DeptList.Count>0)
            {
                //已经选过一个部门了
                bReadOnly = deptId != _dass.DeptList[0];
            }

            OrganizationProxy o = new OrganizationProxy(ServerHelper.Instance, OrganizationType.Departement, deptId);
            IList<PostInfo> stationlist = o.PostCollection;
            foreach (PostInfo item in stationlist)
            {
                addStation(item, bReadOnly);
            }

            // Without a bound set, items keep the check state they were added with.
            if (_dass == null)
            {
                return;
            }

            //重新设置选中状态
            List<Guid> ll = _dass.StationList;
            // Each listed station is checked exactly when its id is in the set's StationList.
            foreach (DataListBoxItem2 item in radListBox1.Items)
            {
                
                if (existStation(item.Id, ll))
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
                
        }

        private void addStation(PostInfo item,bool bReadOnly)
        {
            DataListBoxItem2 dli = new DataListBoxItem2(item.Id);
            dli.RealText = item.Name;
            dli.Tag = item;
            

            if (bReadOnly)
            {
                dli.Enabled = false;
            }
            else
            {
                dli.Enabled = true;
            }
            radListBox1.AddItem(dli);
        }

        /// <summary>
        /// Returns true when no right is set, when the right's type is 不限制, or when the id appears
        /// in either list of LookOverRight or of any DeptAndStationSet in LookOverSet. Otherwise it
        /// returns false. The id is matched against both the department and station lists,
        /// whichever kind it is.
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
            DeptAndStationSet tmp = _readonlyRT.LookOverRight as DeptAndStationSet;
            if (tmp != null)
            {
                if (tmp.DeptList.Where(p => p == id).Count() > 0)
                {
                    return true;
                }
                if (tmp.StationList.Where(p => p == id).Count() > 0)
                {
                    return true;
                }
            }
            foreach (OrgSet ot in _readonlyRT.LookOverSet)
            {
                tmp = ot as DeptAndStationSet;
                if (tmp != null)
                {
                    if (tmp.DeptList.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                    if (tmp.StationList.Where(p => p == id).Count() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void EnableLeftSingleSelectMode()
        {
            this._bLeftSingleSelectMode = true;
            this.radTreeView1.TriStateMode =false;
        }

        //树，决定部门集
        void tn_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored before a set is bound, and while UpdateUI mirrors the set into the tree, so
            // that mirroring does not edit the set.
            if (_dass==null || _bUpdatingUI)
            {
                return;
            }
            
            RadTreeNode rtn = sender as RadTreeNode;
            Guid id = getDeptId(rtn);
            // An id is added only when its node turns On and it is not already in DeptList, which
            // keeps the list free of duplicates.
            if (rtn.CheckState == ToggleState.On && !existInTree(id))
            {
                if (_bLeftSingleSelectMode && _dass.DeptList.Count > 0)
                {
                    //只能选择一个
                    rtn.CheckState = ToggleState.Off;
                    return;
                }
                if (!canSelect(id))
                {
                    rtn.CheckState = ToggleState.Off;
                    return;
                }
                //选中了
                _dass.DeptList.Add(id);
            }
            else if (rtn.CheckState != ToggleState.On && existInTree(id))
            {
                //取消
                _dass.DeptList.Remove(id);
            }
        }

        //列表，决定岗位集
        void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            // With no selected node there is no department context, so the check change is not
            // recorded.
            Guid deptid = selectDeptId();
            if (deptid == Guid.Empty)
            {
                return;
            }
            List<Guid> l = _dass.StationList;
            // Same add and remove rule as the tree: a refused station is unchecked again, and a
            // duplicate is never added.
            if (e.src.Checked && !existStation(e.src.Id, l))
            {
                if (!canSelect(e.src.Id))
                {
                    e.src.Checked = false;
                    return;
                }
                l.Add(e.src.Id);
            }
            else if (!e.src.Checked && existStation(e.src.Id, l))
            {
                l.Remove(e.src.Id);
            }
        }

        private bool existStation(Guid id, List<Guid> ll)
        {
            return ll.Where(p => p == id).Count() > 0;
        }

        private Guid selectDeptId()
        {
            if (this.radTreeView1.SelectedNode == null)
            {
                return Guid.Empty;
            }
            return getDeptId(this.radTreeView1.SelectedNode);
        }

        /// <summary>
        /// The Tag must be the IComponent&lt;OrganizationInfo&gt; that createNode stored.
        /// </summary>
        private Guid getDeptId(RadTreeNode tn)
        {
            IComponent<OrganizationInfo> load = tn.Tag as IComponent<OrganizationInfo>;
            return load.DataItem.Id;

        }

        private bool existInTree(Guid id)
        {
            if (_dass == null)
            {
                return false;
            }
            return _dass.DeptList.Where(p => p == id).Count() > 0;
        }
        
        private void radTreeView1_Selected(object sender, EventArgs e)
        {
            RadTreeNode p = radTreeView1.SelectedNode;
            if (p == null)
            {
                return;
            }
            // The Tag is cast to IDbComponent here; a node whose data is not one leaves the
            // station list as it was.
            IDbComponent<OrganizationInfo> tn = p.Tag as IDbComponent<OrganizationInfo>;
            if (tn == null)
            {
                return;
            }
            fillStation(tn.DataItem.Id);
        }

        public void UpdateUI(OrgSet orgset)
        {
            //UI是根据设置而来
            _dass = orgset as DeptAndStationSet;
            // Any other OrgSet type clears the binding and leaves the tree's check states
            // untouched.
            if (_dass == null)
            {
                return;
            }
            
            _bUpdatingUI = true;
            // The try/finally ensures an exception while mirroring cannot leave the check handler
            // permanently disabled.
            try
            {
                foreach (RadTreeNode tn in radTreeView1.Nodes)
                {
                    Guid deptid = getDeptId(tn);
                    tn.Checked = existInTree(deptid);
                    updateSubTree(tn.Nodes);
                }
            }
            finally
            {
                _bUpdatingUI = false;
            }

            // When stations exist, the department that owns the first station is fetched from the
            // server, then searched among the roots and their subtrees depth-first. If it is not
            // found, no node stays selected. Otherwise, the first root is selected.
            if (_dass.StationList.Count > 0)
            {
                radTreeView1.SelectedNode =null;
                RadTreeNode t = null;
                Guid orgid = new PostProxy(ServerHelper.Instance).getInstance(_dass.StationList[0]).Orgid;
                foreach (RadTreeNode tn in radTreeView1.Nodes)
                {
                    if (getDeptId(tn) == orgid)
                    {
                        t = tn;
                        break;
                    }
                    t = findTreeNode(orgid, tn.Nodes);
                    if (t != null)
                    {
                        break;
                    }
                }
                if (t != null)
                {
                    radTreeView1.SelectedNode = t;
                }
            }
            else
            {
                if (radTreeView1.Nodes.Count > 0)
                {
                    radTreeView1.SelectedNode = radTreeView1.Nodes[0];
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node in tree order with this department id, or
        /// null if none matches.
        /// </summary>
        private RadTreeNode findTreeNode(Guid deptid,RadTreeNodeCollection radTreeNodeCollection)
        {
            foreach (RadTreeNode tn in radTreeNodeCollection)
            {
                if (getDeptId(tn) == deptid)
                {
                    return tn;
                }
                RadTreeNode tn2 = findTreeNode(deptid, tn.Nodes);
                if (tn2 != null)
                {
                    return tn2;
                }
            }
            return null;
        }

        private void updateSubTree(RadTreeNodeCollection radTreeNodeCollection)
        {
            foreach (RadTreeNode tn in radTreeNodeCollection)
            {
                Guid deptid = getDeptId(tn);
                tn.Checked = existInTree(deptid);
                updateSubTree(tn.Nodes);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radListBox1 = new DragListBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radTreeView1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 425);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "部门";
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.CheckBoxes = true;
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(3, 17);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(194, 405);
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.TriStateMode = true;
            this.radTreeView1.Selected += new System.EventHandler(this.radTreeView1_Selected);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radListBox1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(230, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 425);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "岗位";
            // 
            // radListBox1
            // 
            this.radListBox1.AllowDragDropBetweenDragListBoxs = false;
            this.radListBox1.AllowDragInSelf = false;
            this.radListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListBox1.Location = new System.Drawing.Point(3, 17);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(194, 405);
            this.radListBox1.TabIndex = 0;
            // 
            // DeptAndStationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "DeptAndStationControl";
            this.Size = new System.Drawing.Size(430, 425);
            this.SizeChanged += new System.EventHandler(this.DeptAndStationControl_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

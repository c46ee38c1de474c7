/*
 * Edits one person's designer rights in a modal dialog: which business packages they may design
 * and which departments and groups they may manage. The constructor reads the person's rights
 * through RightProxy and splits each code into a 36-character id and a right name. It uses these
 * to fill the package grid, the department tree and the group list. A code without an id prefix
 * stands for "all" and switches an all box on instead. Ticks are tracked in _bpks (packages) and
 * _dals (department and group ids). The flags _bSelectingAll and _bNodeChecked keep bulk "all"
 * updates and single-item clicks from re-triggering each other. radButton1_Click rebuilds the code
 * list from the controls and sends it to SaveManagerRights.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrameTix;
using PELRILOR.Common;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public partial class DesignerPurviewDlg : Form
    {
        /// <summary>
        /// Writes a debug line with the user id and then one line per code when radButton1_Click
        /// saves.
        /// </summary>
        static log4net.ILog s_log = log4net.LogManager.GetLogger(typeof(DesignerPurviewDlg));
        /// <summary>
        /// The person whose rights are read in the constructor and written back in
        /// radButton1_Click.
        /// </summary>
        PersonInfo _pi;

        /// <summary>
        /// InitializeComponent must create the controls, and loadOrg and loadGroup must fill the
        /// tree and list, before updateUI or the "all" handlers can tick them. The all boxes are
        /// switched on only after their rows or nodes exist, because their handlers act on whatever
        /// is present at that moment.
        /// </summary>
        public DesignerPurviewDlg(PersonInfo pi)
        {
            _pi = pi;
            InitializeComponent();
            
            loadOrg();
            loadGroup();

            // This list-level event is what keeps _dals in step with group ticks.
            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);

            var bllr = new RightProxy(ServerHelper.Instance);
            IList<RightInfo> comprights = bllr.getManagerRights(pi, RightCategory.Package);
            bool bpdef = false;
            foreach (RightInfo ri in comprights)
            {
                // A bare package-design code grants every package. The grid is filled first, and
                // then radCheckBox1 goes On, whose handler ticks all six cells of every row. The
                // loop then stops, so any per-package codes after it are ignored.
                if (ri.Code == Rights.PackageDesign.ToString())
                {
                    loadBp();
                    this.radCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    bpdef = true;
                    break;
                }
                // Any other code is an id followed by a right name; for example, a 36-character
                // guid plus the export right's name sets Export for that package. Codes shorter
                // than 36 characters or with a bad id all group under Guid.Empty.
                Guid id = GetGuid(ri.Code);
                // The first right seen for a package creates its BPkPurview, and later rights for
                // the same id set further flags on that entry.
                if (_bpks.ContainsKey(id))
                {
                    _addBPk(id, GetRights(ri.Code));
                }
                else
                {
                    _bpks.Add(id, new BPkPurview());
                    _addBPk(id, GetRights(ri.Code));
                }
            }

            // Without the all-packages code the grid is filled only now, after _bpks holds every
            // flag, so loadBp can copy those flags into the rows.
            if (!bpdef)
            {
                loadBp();
            }
            foreach (var kv in _bpks)
            {
                kv.Value.ClearDirtyFlag();
            }

            #region load org

            // Organisation codes use the same id-plus-right layout. Only codes whose right part is
            // the organisation-setting right add their id to _dals; other suffixes are skipped.
            comprights = bllr.getManagerRights(pi, RightCategory.Organziation);
            foreach (RightInfo ri in comprights)
            {
                // When all organisations are granted, the toggle handler ticks the tree and list
                // instead and fills _dals. The early return skips updateUI.
                if (Rights.OrganziationSetting.ToString() == ri.Code)
                {
                    //部门id全部
                    this.radCheckBox2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    return;
                }

                if (Rights.OrganziationSetting.ToString() == GetRights(ri.Code))
                {
                    _dals.Add(GetGuid(ri.Code));
                }
            }

            #endregion load org

            // Ticks the tree nodes and list items whose ids were gathered into _dals.
            updateUI();
        }

        void DesignerPurviewDlg_Load(object sender, EventArgs e)
        {
            // The system-service tab is hidden, and _hideUI leaves only the design column, so the
            // user sees one tab with a name column and one checkbox column.
            this.tabItem3.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            _hideUI();
            this.radTabStrip1.SelectedTab = tabItem1;
        }

        void _hideUI()
        {
            this.Column3.Visible = false;
            this.Column4.Visible = false;
            this.Column5.Visible = false;
            this.Column6.Visible = false;
            this.Column7.Visible = false;
            // The design column also takes the width of the five hidden columns: 47 × 6 = 282
            // pixels. The hidden cells still hold values, and savebp reads them.
            this.Column2.Width = this.Column2.Width * 6;
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // This category mask is sent along with the codes; the code list itself is built by
            // the three save steps below.
            var cat = RightCategory.Package | RightCategory.Comprehensive | RightCategory.Organziation | RightCategory.ReportService;
            var bll = new RightProxy(ServerHelper.Instance);
            List<RightInfo> rils = new List<RightInfo>();

            // Each save step appends its codes to the same list.
            savebp(rils);
            saveorg(rils);
            savesystemserver(rils);

            s_log.DebugFormat("保存设计器权限 Userid: {0}", _pi.Userid.ToString());
            foreach (var ri in rils)
            {
                s_log.DebugFormat("code: {0}", ri.Code);
            }

            // DialogResult is set only after this call returns, so an exception here leaves the
            // dialog open.
            bll.SaveManagerRights(_pi, rils, cat, true);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        void savebp(List<RightInfo> ll)
        {
            // _bpks is rebuilt from the grid, so the flags read at load time are dropped and the
            // rows become the only source.
            _bpks.Clear();

            // When all packages are granted, one bare package-design code replaces every
            // per-package code.
            if (_IsPackageAll)
            {
                RightInfo ri = new RightInfo();
                ri.Code = Rights.PackageDesign.ToString();
                ll.Add(ri);
                return;
            }

            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // Each row's Tag must be the BusinessPackageInfo put there by loadBp. Each row's
                // id must be distinct, since Dictionary.Add throws on a repeated key.
                BusinessPackageInfo bpi = dr.Tag as BusinessPackageInfo;
                BPkPurview bp = new BPkPurview();
                bp.bpkid = bpi.Id;
                // A cell holds either a bool from Rows.Add or the toggle handler, or the column's
                // "true"/"false" string. ToString gives "True" or "true", and bool.Parse accepts
                // both. A null cell value would throw here.
                bp.Design = bool.Parse(dr.Cells[1].Value.ToString());
                bp.Export = bool.Parse(dr.Cells[2].Value.ToString());
                bp.Import = bool.Parse(dr.Cells[3].Value.ToString());
                bp.Del = bool.Parse(dr.Cells[4].Value.ToString());
                bp.Backup = bool.Parse(dr.Cells[5].Value.ToString());
                bp.Recover = bool.Parse(dr.Cells[6].Value.ToString());
                _bpks.Add(bpi.Id, bp);
            }

            // ToRights receives the shared list once for each package entry.
            foreach (var kv in _bpks)
            {
                kv.Value.ToRights(ll);
            }
        }

        void saveorg(List<RightInfo> ll)
        {
            // All selected gives one bare organisation-setting code. Otherwise there is one code
            // per id in _dals, which holds department and group ids alike.
            if (OrgSelAll)
            {
                RightInfo ri = new RightInfo();
                ri.Code = Rights.OrganziationSetting.ToString();
                ll.Add(ri);
                return;
            }

            foreach (Guid id in _dals)
            {
                RightInfo ri = new RightInfo();
                // Guid.ToString() gives the 36-character hyphenated form, which is exactly where
                // GetGuid and GetRights split these codes when they are read back.
                ri.Code = id.ToString() + Rights.OrganziationSetting.ToString();
                ll.Add(ri);
            }
        }

        void savesystemserver(List<RightInfo> ll)
        {
        }

        
        #region package

        /// <summary>
        /// Returns the part after the 36-character id. A code of exactly 36 characters gives an
        /// empty string, and a shorter or null code throws inside and also gives an empty string.
        /// </summary>
        static public string GetRights(string ss)
        {
            try
            {
                return ss.Substring(36);
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Parses the first 36 characters as a Guid. A shorter, null or badly formed code is caught
        /// and yields Guid.Empty, so all such codes map to that one key.
        /// </summary>
        static public Guid GetGuid(string ss)
        {
            try
            {
                string idss = ss.Substring(0, 36);
                Guid id = new Guid(idss);

                return id;
            }
            catch (Exception)
            {
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Package flags keyed by package id: filled from server codes in the constructor and
        /// rebuilt from the grid in savebp.
        /// </summary>
        Dictionary<Guid, BPkPurview> _bpks = new Dictionary<Guid, BPkPurview>();

        /// <summary>
        /// The package list comes from ServerHelper.Instance.CurrentUserId, not from _pi; only the
        /// ticks come from _pi's rights through _bpks. Each row gets the name and then six bools in
        /// the order design, export, import, delete, backup, restore. Its Tag holds the package for
        /// savebp.
        /// </summary>
        void loadBp()
        {
            var bll = ServerHelper.Instance.BillServer;
            var rs = bll.GetListBP(ServerHelper.Instance.CurrentUserId);
            foreach (var v in rs)
            {
                if (_IsPackageAll)
                {
                    var id = dataGridView1.Rows.Add(new object[] { v.BusinessName, false, false, false, false, false, false });
                    dataGridView1.Rows[id].Tag = v;
                    continue;
                }

                if (_bpks.ContainsKey(v.Id))
                {
                    var p = _bpks[v.Id];
                    var id = dataGridView1.Rows.Add(new object[] { v.BusinessName, p.Design, p.Export, p.Import, p.Del, p.Backup, p.Recover });
                    dataGridView1.Rows[id].Tag = v;
                    continue;
                }

                // A package with no stored rights gets an all-false row.
                var id2 = dataGridView1.Rows.Add(new object[] { v.BusinessName, false, false, false, false, false, false });
                dataGridView1.Rows[id2].Tag = v;
            }
        }

        /// <summary>
        /// Sets the one flag named by right on an entry that must already be in _bpks; otherwise
        /// the indexer throws KeyNotFoundException. An unknown right name changes nothing.
        /// </summary>
        void _addBPk(Guid id, string right)
        {
            if (right == Rights.PackageDesign.ToString())
            {
                _bpks[id].Design = true;
                return;
            }

            if (right == Rights.PackageExport.ToString())
            {
                _bpks[id].Export = true;
                return;
            }

            if (right == Rights.PackageImport.ToString())
            {
                _bpks[id].Import = true;
                return;
            }

            if (right == Rights.PackageDelete.ToString())
            {
                _bpks[id].Del = true;
                return;
            }

            if (right == Rights.PackageBackup.ToString())
            {
                _bpks[id].Backup = true;
                return;
            }

            if (right == Rights.PackageRestore.ToString())
            {
                _bpks[id].Recover = true;
                return;
            }
        }

        /// <summary>
        /// Mirrors radCheckBox1. The setter does nothing while _bSelectingAll is set, so a bulk
        /// grid update cannot switch the box back off.
        /// </summary>
        bool _IsPackageAll
        {
            get { return this.radCheckBox1.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On; }
            set { if (!_bSelectingAll) (this.radCheckBox1).ToggleState = value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
        }

        /// <summary>
        /// A click in a checkbox column (index above 0; column 0 is the read-only name) while "all"
        /// is on switches the all box off. _bNodeChecked is raised around this so that
        /// radCheckBox1_ToggleStateChanged returns early and leaves the other cells ticked instead
        /// of clearing the whole grid.
        /// </summary>
        void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_bSelectingAll)
            {
                return;
            }

            _bNodeChecked = true;
            if (e.ColumnIndex > 0 && _IsPackageAll)
            {
                _IsPackageAll = false;
            }
            _bNodeChecked = false;
        }

        #endregion package

        #region Org

        /// <summary>
        /// True while an "all" handler or updateUI sets many items at once; item handlers return
        /// early while it is set.
        /// </summary>
        bool _bSelectingAll;
        /// <summary>
        /// True while a single-item handler runs. The "all" toggle handlers return early while it
        /// is set, and OrgSelAll can only be written while it is set.
        /// </summary>
        bool _bNodeChecked;
        /// <summary>
        /// Mirrors radCheckBox2. Its setter acts only inside an item handler, so only a single tick
        /// or untick can switch the all box off.
        /// </summary>
        bool OrgSelAll
        {
            get { return this.radCheckBox2.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On; }
            set { if (_bNodeChecked)(this.radCheckBox2).ToggleState = value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
        }

        /// <summary>
        /// Ids of ticked departments and groups in one list. An id is added at most once, because
        /// every add is guarded by _existInTree or _existGroup.
        /// </summary>
        List<Guid> _dals = new List<Guid>();

        /// <summary>
        /// Builds the department tree from the company map, with each top-level entry as an
        /// expanded root node over its descendants. The last root added ends up selected.
        /// </summary>
        void loadOrg()
        {
            this.radTreeView1.Nodes.Clear();

            var bll = new OrganizationProxy(ServerHelper.Instance, OrganizationType.Company);
            IComponent<OrganizationInfo> ilists = bll.getMap();

            foreach (var v in ilists.Child)
            {
                var tn = _createNode(v);
                this.radTreeView1.Nodes.Add(tn);
                __initTree(v, tn);
                tn.Expanded = true;
                this.radTreeView1.SelectedNode = tn;
            }
        }

        void updateUI()
        {
            // The item handlers ignore the sync, so the tree's tri-state cascade adds no ids to
            // _dals.
            _bSelectingAll = true;
            foreach (Telerik.WinControls.UI.RadTreeNode tn in this.radTreeView1.Nodes)
            {
                Guid id = __getDeptId(tn);
                // Each node is set, parent first and then its subtree through ___updateSubTree,
                // from whether its own id is in _dals.
                tn.Checked = _existInTree(id);
                ___updateSubTree(tn.Nodes);
            }

            foreach (Telerik.WinControls.RadItem ri in this.radListBox1.Items)
            {
                // Every item comes from _addGroupListItem as a DataListBoxItem2; any other item
                // type would make dlbi null here.
                DataListBoxItem2 dlbi = ri as DataListBoxItem2;
                dlbi.Checked = _existGroup(dlbi.Id);
            }
            _bSelectingAll = false;
        }

        /// <summary>
        /// Applies the same rule as updateUI's root loop to each level below the roots.
        /// </summary>
        void ___updateSubTree(Telerik.WinControls.UI.RadTreeNodeCollection radTreeNodeCollection)
        {
            foreach (Telerik.WinControls.UI.RadTreeNode tn in radTreeNodeCollection)
            {
                Guid id = __getDeptId(tn);
                tn.Checked = _existInTree(id);
                ___updateSubTree(tn.Nodes);
            }
        }

        /// <summary>
        /// Adds the children of treedata under tree, depth first. GroupInfo entries are left out,
        /// since groups appear in radListBox1 through loadGroup. A null Child list ends the branch.
        /// </summary>
        void __initTree(IComponent<OrganizationInfo> treedata, Telerik.WinControls.UI.RadTreeNode tree)
        {
            IList<IComponent<OrganizationInfo>> tms = treedata.Child;
            if (tms == null)
            {
                return;
            }

            foreach (var v in tms)
            {
                if (v.DataItem is GroupInfo)
                {
                    continue;
                }

                var tn = _createNode(v);
                tree.Nodes.Add(tn);
                __initTree(v, tn);
                tn.Expanded = true;
            }
        }

        /// <summary>
        /// The Tag keeps the map component so that __getDeptId can read the id back, and every node
        /// reports its own tick changes to tn_CheckedChanged.
        /// </summary>
        Telerik.WinControls.UI.RadTreeNode _createNode(IComponent<OrganizationInfo> infos)
        {
            Telerik.WinControls.UI.RadTreeNode tn = new Telerik.WinControls.UI.RadTreeNode();
            tn.ShowCheckBox = true;
            tn.Text = infos.DataItem.Name;
            tn.Tag = infos;
            tn.CheckedChanged += tn_CheckedChanged;
            return tn;
        }

        /// <summary>
        /// A node whose state is not On, including an indeterminate tri-state parent, is removed
        /// from _dals. Any single change also switches the all box off, with _bNodeChecked raised
        /// so that handler does not clear the other ticks.
        /// </summary>
        void tn_CheckedChanged(object sender, EventArgs e)
        {
            if (_bSelectingAll)
            {
                return;
            }
            _bNodeChecked = true;

            Telerik.WinControls.UI.RadTreeNode tn = sender as Telerik.WinControls.UI.RadTreeNode;
            Guid id = __getDeptId(tn);
            if (tn.CheckState == Telerik.WinControls.Enumerations.ToggleState.On && !_existInTree(id))
            {
                _dals.Add(id);
            }
            else if (!(tn.CheckState == Telerik.WinControls.Enumerations.ToggleState.On) && _existInTree(id))
            {
                _dals.Remove(id);
            }

            OrgSelAll = false;
            _bNodeChecked = false;
        }

        /// <summary>
        /// Adds every node id in the subtree, depth first, skipping ids already in _dals.
        /// </summary>
        private void _addAllOrgIds(Telerik.WinControls.UI.RadTreeNodeCollection nodes)
        {
            foreach (Telerik.WinControls.UI.RadTreeNode tn in nodes)
            {
                Guid id = __getDeptId(tn);
                if (!_existInTree(id))
                {
                    _dals.Add(id);
                }
                _addAllOrgIds(tn.Nodes);
            }
        }

        /// <summary>
        /// A linear scan of _dals; _existGroup performs the same search, because departments and
        /// groups share the list.
        /// </summary>
        bool _existInTree(Guid id)
        {
            var r = from p in _dals where p == id select p;
            return (r.Count() > 0);
        }

        /// <summary>
        /// Relies on the Tag set by _createNode; a node without it would throw here.
        /// </summary>
        Guid __getDeptId(Telerik.WinControls.UI.RadTreeNode tn)
        {
            IComponent<OrganizationInfo> tnn = tn.Tag as IComponent<OrganizationInfo>;
            return tnn.DataItem.Id;
        }

        /// <summary>
        /// Groups arrive as a flat list from ChildToList on the group map. The first item is
        /// selected when there is any.
        /// </summary>
        void loadGroup()
        {
            this.radListBox1.Items.Clear();
            var bll = new OrganizationProxy(ServerHelper.Instance, OrganizationType.Groups);
            var ilists = bll.getMap();
            var r = ilists.ChildToList();

            foreach (var v in r)
            {
                _addGroupListItem(v);
            }

            if (this.radListBox1.Items.Count != 0)
            {
                this.radListBox1.SelectedIndex = 0;
            }
        }

        void _addGroupListItem(OrganizationInfo item)
        {
            DataListBoxItem2 dlbi = new DataListBoxItem2(item.Id);
            dlbi.RealText = item.Name;
            dlbi.Tag = item;
            dlbi.CheckedEvent += lbi_CheckedEvent;

            this.radListBox1.AddItem(dlbi);
        }

        /// <summary>
        /// Only switches the all box off; _dals for groups is updated in
        /// radListBox1_ItemCheckedEvent.
        /// </summary>
        void lbi_CheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            if (_bSelectingAll)
            {
                return;
            }

            _bNodeChecked = true;
            OrgSelAll = false;
            _bNodeChecked = false;
        }

        /// <summary>
        /// e.src is the item whose tick changed. Its id is added to or removed from _dals, and the
        /// all box is switched off the same way as in tn_CheckedChanged.
        /// </summary>
        void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            if (_bSelectingAll)
            {
                return;
            }
            _bNodeChecked = true;

            if (e.src.Checked && !_existGroup(e.src.Id))
            {
                _dals.Add(e.src.Id);
            }
            else if (!e.src.Checked && _existGroup(e.src.Id))
            {
                _dals.Remove(e.src.Id);
            }

            OrgSelAll = false;
            _bNodeChecked = false;
        }

        bool _existGroup(Guid id)
        {
            var r = from p in _dals where p == id select p;
            return (r.Count() > 0);
        }

        #endregion Org

        #region Server
        /// <summary>
        /// Each of these four maps a checkbox on the third tab, which the Load handler collapses,
        /// to a bool.
        /// </summary>
        bool 计划服务
        {
            get { return this.radCheckBox3.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On; }
            set { this.radCheckBox3.ToggleState = value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
        }

        bool 邮件服务
        {
            get { return this.radCheckBox4.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On; }
            set { this.radCheckBox4.ToggleState = value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
        }

        bool 短信服务
        {
            get { return this.radCheckBox5.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On; }
            set { this.radCheckBox5.ToggleState = value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
        }

        bool 系统参数
        {
            get { return this.radCheckBox6.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On; }
            set { this.radCheckBox6.ToggleState = value ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off; }
        }
        #endregion Server

        /// <summary>
        /// Ticks or clears all six cells of every row to follow the all box; an indeterminate state
        /// changes nothing, and rows with Index -1 are skipped. Meanwhile _bSelectingAll blocks the
        /// cell-click handler and the _IsPackageAll setter.
        /// </summary>
        private void radCheckBox1_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (_bNodeChecked)
            {
                return;
            }

            _bSelectingAll = true;

            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if (dr.Index != -1 && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {

                    (dr.Cells[1] as DataGridViewCheckBoxCell).Value = true;
                    (dr.Cells[2] as DataGridViewCheckBoxCell).Value = true;
                    (dr.Cells[3] as DataGridViewCheckBoxCell).Value = true;
                    (dr.Cells[4] as DataGridViewCheckBoxCell).Value = true;
                    (dr.Cells[5] as DataGridViewCheckBoxCell).Value = true;
                    (dr.Cells[6] as DataGridViewCheckBoxCell).Value = true;
                }
                else if (dr.Index != -1 && args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
                {
                    (dr.Cells[1] as DataGridViewCheckBoxCell).Value = false;
                    (dr.Cells[2] as DataGridViewCheckBoxCell).Value = false;
                    (dr.Cells[3] as DataGridViewCheckBoxCell).Value = false;
                    (dr.Cells[4] as DataGridViewCheckBoxCell).Value = false;
                    (dr.Cells[5] as DataGridViewCheckBoxCell).Value = false;
                    (dr.Cells[6] as DataGridViewCheckBoxCell).Value = false;
                }

            }

            _bSelectingAll = false;
        }

        /// <summary>
        /// On: _dals is rebuilt with every department id from the whole tree and every group id,
        /// and the roots and list items are ticked. Off: _dals is emptied and they are unticked.
        /// _bSelectingAll stops tn_CheckedChanged and the list handlers from editing _dals during
        /// these writes.
        /// </summary>
        private void radCheckBox2_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (_bNodeChecked)
            {
                return;
            }

            _bSelectingAll = true;
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                _dals.Clear();
                _addAllOrgIds(this.radTreeView1.Nodes);
                // Only root nodes are ticked here; the ids of all their descendants are already in
                // _dals from _addAllOrgIds.
                foreach (Telerik.WinControls.UI.RadTreeNode tn in this.radTreeView1.Nodes)
                {
                    tn.Checked = true;
                }

                foreach (Telerik.WinControls.RadItem ri in this.radListBox1.Items)
                {
                    (ri as DragListBoxItem).Checked = true;
                    if (!_existGroup((ri as DataListBoxItem2).Id))
                    {
                        _dals.Add((ri as DataListBoxItem2).Id);
                    }
                }

                this.radCheckBox2.IsChecked = true;
            }
            else if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                _dals.Clear();
                foreach (Telerik.WinControls.UI.RadTreeNode tn in this.radTreeView1.Nodes)
                {
                    tn.Checked = false;
                }

                foreach (Telerik.WinControls.RadItem ri in this.radListBox1.Items)
                {
                    (ri as DragListBoxItem).Checked = false;
                }

                this.radCheckBox2.IsChecked = false;
            }

            _bSelectingAll = false;
        }
    }
}

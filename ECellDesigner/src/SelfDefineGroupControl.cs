/*
 * Manages self-defined groups: each list entry is a group, identified by the Guid in its item Tag
 * and mapped to an OrgSet of owners, which are either departments and stations or station levels.
 * The embedded editor holds the group's packages and groups, and its changes set IsDirty.
 * Selecting an entry first offers to save the previous one, then loads the menu tree of the new
 * entry's first owner into the editor. Save clears what the server holds for the group, then
 * writes one copy of the editor's tree for each owner and links each owner to the group.
 * _selfDefineGroups, _currentOrgSet and IsDirty are shared by all of these steps.
 */
namespace ECellDesigner
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using DrameTix;
    using PELRILOR.Common;
    using DrameTix.SystemPlatReference;
    using PELRILOR.Model;
    using PELRILOR.SysManager;
    using PELRILOR.SysManager.Model;
    using MenuTree = DrameTix.MenuTree;

    public partial class SelfDefineGroupControl : UserControl
    {

        private bool _bDirty;
        /// <summary>
        /// Setting this flag also sets whether the save button is enabled. Setting IsDirty is how
        /// most handlers switch that button on or off.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _bDirty;
            }
            set
            {
                _bDirty = value;
                // Some handlers below set saveButton.Enabled directly, so the button can differ
                // from the flag until IsDirty is set again.
                saveButton.Enabled = _bDirty;
            }
        }

        /// <summary>
        /// Keys are the list items themselves, so lookups match by item reference. Save searches
        /// the values for the entry whose value is the same object as _currentOrgSet.
        /// </summary>
        private Dictionary<RadListBoxItem, OrgSet> _selfDefineGroups = new Dictionary<RadListBoxItem, OrgSet>();
        /// <summary>
        /// The OrgSet of the selected entry. It is replaced on selection change, add and
        /// double-click. Save does nothing while it is null.
        /// </summary>
        private OrgSet _currentOrgSet;

        public SelfDefineGroupControl()
        {
            InitializeComponent();

            // Any edit in the editor marks the control dirty, which enables saving.
            editSelfDefineGroupControl1.ContentChange += new EventHandler<EventArgs>(editSelfDefineGroupControl1_ContentChange);

            // When the editor's package selection changes, the package and group buttons are
            // brought in line with what the editor now holds.
            this.editSelfDefineGroupControl1.PkgSelectChanged += (a, b) =>
            {
                this.btnChangeEnabled();
            };

        }

        void editSelfDefineGroupControl1_ContentChange(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // The shared chooser dialog is opened with no preselected set.
            OrgChooseDlg dlg = OrgChooseDlg.S_Singleton(null);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                RadListBoxItem item = createItem(dlg.OrgSet);
                // A fresh Guid becomes the group id. Nothing is written to the server until Save
                // runs.
                item.Tag = Guid.NewGuid();
                // If assigning SelectedIndex raises SelectedIndexChanged at once, the handler runs
                // before the next two lines. It then finds no dictionary entry, sets
                // _currentOrgSet to null, clears the editor and enables saving.
                radListBox1.SelectedIndex = radListBox1.Items.Add(item);
                _currentOrgSet = dlg.OrgSet;
                this._selfDefineGroups.Add(item, dlg.OrgSet);
                // A new group starts with an empty editor.
                this.editSelfDefineGroupControl1.ClearTab2();
            }
        }

        private RadListBoxItem createItem(OrgSet os)
        {
            RadListBoxItem item = new RadListBoxItem();
            // The entry's text comes from the OrgSet at creation and is rewritten on double-click.
            item.Text = ProfessionalWriteRightDlg.S_GetOrgString(os);

            item.DoubleClick += new EventHandler(item_DoubleClick);

            return item;
        }

        /// <summary>
        /// Lets the user choose the owners of an existing entry again. The dialog is seeded with
        /// _currentOrgSet.
        /// </summary>
        void item_DoubleClick(object sender, EventArgs e)
        {
            RadListBoxItem item = sender as RadListBoxItem;

            if (sender == null)
            {
                return;
            }

            OrgChooseDlg dlg = OrgChooseDlg.S_Singleton(_currentOrgSet);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _currentOrgSet = dlg.OrgSet;
                item.Text = ProfessionalWriteRightDlg.S_GetOrgString(_currentOrgSet);
                // Remove followed by Add replaces the value under the same item key, so the item's
                // Tag Guid and list position are kept.
                this._selfDefineGroups.Remove(item);
                this._selfDefineGroups.Add(item, _currentOrgSet);
                // The new owners reach the server only when Save runs.
                IsDirty = true;
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            RadListBoxItem item = this.radListBox1.SelectedItem as RadListBoxItem;

            if (item != null)
            {
                // The position is kept so that a neighbouring entry can be selected after the
                // removal.
                int index = this.radListBox1.SelectedIndex;

                // The flag is cleared first so that the selection change below does not offer to
                // save the group being deleted.
                IsDirty = false;
                this._selfDefineGroups.Remove(item);

                this.radListBox1.Items.Remove(item);
                // The owners are read back from the server, so del removes the group and every
                // menu root of each stored owner. For a group that was never saved the lookup
                // returns null, and only RemoveGroup runs.
                del((Guid)item.Tag, getVirtualGroupOrg((Guid)item.Tag));
                

                // For example, with three entries, deleting index 1 leaves two and selects index
                // 1, the former third entry. Deleting index 2 leaves two, and since 2 is not
                // greater than 2, index 0 is selected.
                if (this.radListBox1.Items.Count > index)
                {
                    this.radListBox1.SelectedIndex = index;
                }
                else if (this.radListBox1.Items.Count > 0)
                {
                    this.radListBox1.SelectedIndex = 0;
                }
                else
                {
                    // The list is now empty, so editing is switched off and the editor is cleared.
                    this.btnChangeEnabled();
                    this.saveButton.Enabled = false;
                    this.pkgNewBtn.Enabled = false;
                    this.editSelfDefineGroupControl1.ClearTab2();
                }
            }
        }

        #region package and group
        private void pkgNewBtn_Click(object sender, EventArgs e)
        {
            // The shared input dialog is reused, and only its title changes between the package
            // and group actions.
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Title = "新建包名称：";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The package is added only to the editor. It is saved with the rest when Save
                // runs.
                this.editSelfDefineGroupControl1.AddTab(dlg.Input);
                this.btnChangeEnabled();
            }
        }

        private void pkgRenameBtn_Click(object sender, EventArgs e)
        {
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Title = "新名称：";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.editSelfDefineGroupControl1.RenameCurrentTab(dlg.Input);
            }
        }

        private void pkgDelBtn_Click(object sender, EventArgs e)
        {
            // The button states are refreshed after deletion because the editor may no longer have
            // a package or group.
            this.editSelfDefineGroupControl1.DelCurrentTab();
            this.btnChangeEnabled();
        }

        private void groupNewBtn_Click(object sender, EventArgs e)
        {
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Title = "组名称：";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The group is added under the editor's current package, and the buttons are
                // refreshed so that group rename and delete can become enabled.
                this.editSelfDefineGroupControl1.AddGroup(dlg.Input);
                this.btnChangeEnabled();
            }
        }

        private void groupRenameBtn_Click(object sender, EventArgs e)
        {
            Input1Dlg dlg = Input1Dlg.Singleton;
            dlg.Title = "新名称：";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.editSelfDefineGroupControl1.RenameCurrentGroup(dlg.Input);
            }
        }

        private void groupDelBtn_Click(object sender, EventArgs e)
        {
            this.editSelfDefineGroupControl1.DelCurrentGroup();
            this.btnChangeEnabled();
        }
        private void saveButton_Click(object sender, EventArgs e)
        {
            Save();
        }
        #endregion

        /// <summary>
        /// Writes the current group to the server. It uses the list item mapped to _currentOrgSet,
        /// whose Tag holds the group Guid. It does nothing while no group has been chosen.
        /// </summary>
        public void Save()
        {
            if (_currentOrgSet != null)
            {
                //保存到服务器
                RadListBoxItem item = this._selfDefineGroups.FirstOrDefault(p => object.ReferenceEquals(p.Value, _currentOrgSet)).Key;
                // The current set has no list entry, so there is no group Guid to save under.
                if (item == null)
                {
                    return;
                }
                Guid vgid = (Guid)item.Tag;
                // The owners stored on the server, not the edited set, decide what is cleared.
                // Owners that were removed from the set therefore also lose their menu roots.
                OrgSet orgString = getVirtualGroupOrg(vgid);
                del(vgid, orgString);

                // Each owner receives its own tree built from the editor. A DeptAndStationSet
                // writes departments, then stations, and a StationLevelSet writes levels.
                DeptAndStationSet tempSet1 = _currentOrgSet as DeptAndStationSet;
                if (tempSet1 != null)
                {
                    foreach (Guid did in tempSet1.DeptList)
                    {
                        saveDept(did, vgid);
                    }

                    foreach (Guid sid in tempSet1.StationList)
                    {
                        saveStation(sid, vgid);
                    }
                }

                StationLevelSet tempSet2 = _currentOrgSet as StationLevelSet;
                if (tempSet2 != null)
                {
                    foreach (Guid sid in tempSet2.LevelList)
                    {
                        saveLevel(sid, vgid);
                    }
                }

                this.IsDirty = false;
            }
        }

        /// <summary>
        /// Removes the group record, then every menu root of every owner in orgset. If orgset is
        /// null, only the group record is removed.
        /// </summary>
        private void del(Guid vgid, OrgSet orgset)
        {
            MenuTree tree = new MenuTree(ServerHelper.Instance);
            tree.RemoveGroup(vgid);
            DeptAndStationSet tempSet1 = orgset as DeptAndStationSet;
            if (tempSet1 != null)
            {
                foreach (Guid did in tempSet1.DeptList)
                {
                    delAllRoot(orgset, did);
                }

                foreach (Guid sid in tempSet1.StationList)
                {
                    delAllRoot(orgset, sid);
                }
            }

            StationLevelSet tempSet2 = orgset as StationLevelSet;
            if (tempSet2 != null)
            {
                foreach (Guid sid in tempSet2.LevelList)
                {
                    delAllRoot(orgset, sid);
                }
            }
        }

        /// <summary>
        /// Creates a menu for the department with a new root and lets the editor fill the tree.
        /// Update stores the tree, and SetActiveMenu marks it active, which is what getRoot later
        /// looks for. The department is then detached from any group and linked to vid as an
        /// Organization owner.
        /// </summary>
        private void saveDept(Guid deptid, Guid vid)
        {
            var dMenu = UserDefineMenu.Create(ServerHelper.Instance,
                            UserDefineType.Assign,
                            new DepartementInfo { Id = deptid },
                            new MenuInfo() { Id = Guid.NewGuid(), Name = "确保有个根" }); ;

            var treess = dMenu.BuildTree(dMenu.Root);

            this.editSelfDefineGroupControl1.Save(treess);

            treess.Update();

            dMenu.SetActiveMenu(treess.DataItem);

            MenuTree tree = new MenuTree(ServerHelper.Instance);
            tree.RemoveOwner(deptid);
            tree.AddMenuTree(deptid, DataRestrictType.Organization, vid);
        }

        /// <summary>
        /// Same steps as saveDept, for a station owner linked as Post.
        /// </summary>
        private void saveStation(Guid stationid, Guid vid)
        {
            var dMenu = UserDefineMenu.Create(ServerHelper.Instance,
                             UserDefineType.Assign,
                             new PostInfo { Id = stationid },
                             new MenuInfo() { Id = Guid.NewGuid(), Name = "确保有个根" });


            var treess = dMenu.BuildTree(dMenu.Root);

            this.editSelfDefineGroupControl1.Save(treess);

            treess.Update();

            dMenu.SetActiveMenu(treess.DataItem);

            MenuTree tree = new MenuTree(ServerHelper.Instance);
            tree.RemoveOwner(stationid);
            tree.AddMenuTree(stationid, DataRestrictType.Post, vid);
        }

        /// <summary>
        /// Same steps as saveDept, for a level owner linked as Level.
        /// </summary>
        private void saveLevel(Guid levelid, Guid vid)
        {
            var dMenu = UserDefineMenu.Create(ServerHelper.Instance,
                             UserDefineType.Assign,
                             new LevelInfo { Id = levelid },
                             new MenuInfo() { Id = Guid.NewGuid(), Name = "确保有个根" });


            var treess = dMenu.BuildTree(dMenu.Root);

            this.editSelfDefineGroupControl1.Save(treess);

            treess.Update();

            dMenu.SetActiveMenu(treess.DataItem);

            MenuTree tree = new MenuTree(ServerHelper.Instance);
            tree.RemoveOwner(levelid);
            tree.AddMenuTree(levelid, DataRestrictType.Level, vid);
        }

        /// <summary>
        /// Each root is removed and then updated, which stores the removal.
        /// </summary>
        private void delAllRoot(OrgSet os, Guid id)
        {
            foreach (var root in getAllRoot(os, id))
            {
                root.Remove();
                root.Update();
            }
        }

        /// <summary>
        /// Shows the active tree of the first owner in _currentOrgSet, which may be null when no
        /// active tree exists. The flag is then reset so the newly shown group starts with no
        /// pending change.
        /// </summary>
        private void load()
        {
            var root = getRoot(_currentOrgSet, Guid.Empty);
            this.editSelfDefineGroupControl1.Load(root);
            IsDirty = false;
        }

        /// <summary>
        /// Picks one owner and returns one tree for each of its menu adapters, or an empty list
        /// when no owner applies. A department is used only when id is Guid.Empty or is in
        /// DeptList. Otherwise, if stations exist, id is used as a station. For example, del passes
        /// a station id, which DeptList does not contain, so the station branch runs. Guid.Empty
        /// picks the first department, else the first station, else the first level.
        /// </summary>
        private List<IComponent<MenuInfo>> getAllRoot(OrgSet os, Guid id)
        {
            UserDefineMenu userMenu = null;

            DeptAndStationSet st1 = os as DeptAndStationSet;
            StationLevelSet st2 = os as StationLevelSet;

            if (st1 != null)
            {
                if (st1.DeptList.Count > 0 && (id == Guid.Empty || st1.DeptList.Contains(id)))
                {
                    if (id == Guid.Empty)
                    {
                        id = st1.DeptList[0];
                    }

                    userMenu = UserDefineMenu.Create(ServerHelper.Instance,
                        UserDefineType.Assign,
                        new DepartementInfo { Id = id });
                }
                else if (st1.StationList.Count > 0)
                {
                    if (id == Guid.Empty)
                    {
                        id = st1.StationList[0];
                    }
                    userMenu = UserDefineMenu.Create(ServerHelper.Instance,
                        UserDefineType.Assign,
                        new PostInfo { Id = id });
                }
            }
            else if (st2 != null)
            {
                if (st2.LevelList.Count > 0)
                {
                    if (id == Guid.Empty)
                    {
                        id = st2.LevelList[0];
                    }
                    userMenu = UserDefineMenu.Create(ServerHelper.Instance,
                        UserDefineType.Assign,
                        new LevelInfo { Id = id });
                }
            }

            List<IComponent<MenuInfo>> retList = new List<IComponent<MenuInfo>>();

            if (userMenu == null)
            {
                return retList;
            }

            var menuAdapters = userMenu.getMuenAdpter();

            foreach (var m in menuAdapters)
            {
                var component = userMenu.BuildTree(new MenuInfo { Id = m.MenuRoot });
                retList.Add(component);
            }

            return retList;
        }

        /// <summary>
        /// Guid.Empty selects the first department, else the first station, else the first level. A
        /// department list that is not empty always takes precedence. It returns the tree of that
        /// owner's active adapter, or null.
        /// </summary>
        private IComponent<MenuInfo> getRoot(OrgSet os, Guid id)
        {
            UserDefineMenu userMenu = null;

            DeptAndStationSet st1 = os as DeptAndStationSet;
            StationLevelSet st2 = os as StationLevelSet;

            if (st1 != null)
            {
                if (st1.DeptList.Count > 0)
                {
                    if (id == Guid.Empty)
                    {
                        id = st1.DeptList[0];
                    }

                    userMenu = UserDefineMenu.Create(ServerHelper.Instance,
                        UserDefineType.Assign,
                        new DepartementInfo { Id = id });
                }
                else if (st1.StationList.Count > 0)
                {
                    if (id == Guid.Empty)
                    {
                        id = st1.StationList[0];
                    }
                    userMenu = UserDefineMenu.Create(ServerHelper.Instance,
                        UserDefineType.Assign,
                        new PostInfo { Id = id });
                }
            }
            else if (st2 != null)
            {
                if (st2.LevelList.Count > 0)
                {
                    if (id == Guid.Empty)
                    {
                        id = st2.LevelList[0];
                    }
                    userMenu = UserDefineMenu.Create(ServerHelper.Instance,
                        UserDefineType.Assign,
                        new LevelInfo { Id = id });
                }
            }

            if (userMenu == null)
            {
                return null;
            }

            var menuAdapters = userMenu.getMuenAdpter();

            // Only the adapter marked active by SetActiveMenu in the save methods is loaded.
            var menu = menuAdapters.Where(p => p.OwnerId == id && p.IsActive).FirstOrDefault();

            if (menu != null)
            {
                var component = userMenu.BuildTree(userMenu.getInstance(menu.MenuRoot));
                return component;
            }

            return null;
        }

        private void radListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The prompt and Save run before _currentOrgSet is replaced, so the previous entry's
            // set is the one saved. The default button is No.
            if (this._currentOrgSet != null && this.IsDirty)
            {
                string text = "自定义分组内容改变，是否保存？";
                string caption = "ECell提示";
                MessageBoxButtons messageBoxButtons = MessageBoxButtons.YesNo;
                DialogResult result;

                // Shows the MessageBox.
                result = MessageBox.Show(this, text, caption, messageBoxButtons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    Save();
                }
            }
            RadListBoxItem item = this.radListBox1.SelectedItem as RadListBoxItem;

            if (item != null)
            {
                // On a miss, TryGetValue leaves _currentOrgSet null, so Save will do nothing until
                // a set is assigned.
                bool success = this._selfDefineGroups.TryGetValue(item, out _currentOrgSet);
                if (success)
                {
                    load();
                }
                else
                {
                    this.editSelfDefineGroupControl1.ClearTab2();
                    // Saving is enabled for an entry that has no mapped set, as happens for a
                    // freshly added entry.
                    this.saveButton.Enabled = true;
                }
                // A package can be created only while an entry is selected.
                this.pkgNewBtn.Enabled = true;
            }
            else
            {
                this.saveButton.Enabled = false;
                this.pkgNewBtn.Enabled = false;

            }

            this.btnChangeEnabled();
        }

        /// <summary>
        /// The package rename, delete and new-group buttons follow HasPkg. The group rename and
        /// delete buttons follow HasGroup. pkgNewBtn is set by the selection handler instead.
        /// </summary>
        private void btnChangeEnabled()
        {
            bool b = this.editSelfDefineGroupControl1.HasPkg;
            this.pkgRenameBtn.Enabled = b;
            this.pkgDelBtn.Enabled = b;
            this.groupNewBtn.Enabled = b;

            b = this.editSelfDefineGroupControl1.HasGroup;
            this.groupRenameBtn.Enabled = b;
            this.groupDelBtn.Enabled = b;
        }

        /// <summary>
        /// Rebuilds a group's owner set from the server. Post and Organization owners go into a
        /// DeptAndStationSet, and Level owners go into a StationLevelSet. If owners of both kinds
        /// exist, only the DeptAndStationSet is returned. It returns null when no owner has one of
        /// these types.
        /// </summary>
        private OrgSet getVirtualGroupOrg(Guid vgid)
        {
            MenuTree tree = new MenuTree(ServerHelper.Instance);

            DeptAndStationSet ret = null;
            StationLevelSet ret1 = null;
            DataRestrictType type;

            var g = tree.GetOwnerByGroupID(vgid);

            foreach (Guid ownerid in g)
            {
                type = tree.GetOwnerTypeByID(ownerid);

                switch (type)
                {
                    case DataRestrictType.Post:
                        if (ret == null)
                        {
                            ret = new DeptAndStationSet();
                        }
                        ret.StationList.Add(ownerid);
                        break;
                    case DataRestrictType.Organization:
                        if (ret == null)
                        {
                            ret = new DeptAndStationSet();
                        }
                        ret.DeptList.Add(ownerid);
                        break;
                    case DataRestrictType.Level:
                        if (ret1 == null)
                        {
                            ret1 = new StationLevelSet();
                        }
                        ret1.LevelList.Add(ownerid);
                        break;
                    default:
                        break;
                }
            }

            if (ret != null)
            {
                return ret;
            }
            else if (ret1 != null)
            {
                return ret1;
            }

            return null;
        }

         

        /// <summary>
        /// Fills the list from the server's groups, with the group Guid in Tag. Groups whose owner
        /// set comes back null are skipped.
        /// </summary>
        private void SelfDefineGroupControl_Load(object sender, EventArgs e)
        {
            MenuTree tree = new MenuTree(ServerHelper.Instance);

            var groups = tree.GetGroups();

            OrgSet org = null;
            RadListBoxItem radItem;
            foreach (Guid vgid in groups)
            {
                org = getVirtualGroupOrg(vgid);
                if (org != null)
                {
                    radItem = createItem(org);
                    radItem.Tag = vgid;
                    this._selfDefineGroups.Add(radItem, org);
                    this.radListBox1.Items.Add(radItem);
                }
            }

            if (this.radListBox1.Items.Count > 0)
            {
                // Selecting the first entry lets the selection handler load its tree into the
                // editor.
                this.radListBox1.SelectedIndex = 0;
            }
        }
    }
}

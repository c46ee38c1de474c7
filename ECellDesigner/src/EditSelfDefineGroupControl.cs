/*
 * Edits a two-level menu of packages and groups. Each tab page is one package and holds exactly
 * one ListBox of group names at Controls[0], which both currentGroups and Save rely on. The public
 * add, rename and delete calls act on the selected tab or list item. They raise ContentChange for
 * edits and PkgSelectChanged whenever the selection can move. Load rebuilds the tabs from a menu
 * tree without raising ContentChange, and Save appends the same shape back under a tree's root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 编辑一个自定义组的菜单：每页一个包，页中列出包里的组。
    /// 从菜单树读入（Load），写回菜单树（Save）：根下是包，包下是组。
    /// </summary>
    public class EditSelfDefineGroupControl : UserControl
    {
        private TabControl _tabs = new TabControl();

        /// <summary>
        /// 包或组有增删改
        /// </summary>
        public event EventHandler<EventArgs> ContentChange;
        /// <summary>
        /// 当前包变了
        /// </summary>
        public event EventHandler PkgSelectChanged;

        public EditSelfDefineGroupControl()
        {
            _tabs.Dock = DockStyle.Fill;
            // Switching tabs changes the current package, so it is reported as a selection change.
            _tabs.SelectedIndexChanged += delegate { pkgChanged(); };
            this.Controls.Add(_tabs);
        }

        private ListBox currentGroups
        {
            // Null when there is no tab. Otherwise this is the page's first control, which addTab
            // always makes the group list.
            get { return _tabs.SelectedTab == null ? null : (ListBox)_tabs.SelectedTab.Controls[0]; }
        }

        public bool HasPkg
        {
            get { return _tabs.SelectedTab != null; }
        }

        public bool HasGroup
        {
            get { return currentGroups != null && currentGroups.SelectedItem != null; }
        }

        private void changed()
        {
            if (ContentChange != null)
                ContentChange(this, EventArgs.Empty);
        }

        private void pkgChanged()
        {
            if (PkgSelectChanged != null)
                PkgSelectChanged(this, EventArgs.Empty);
        }

        #region 包
        public void AddTab(string name)
        {
            addTab(name);
            // Selects the new tab, which is the last one, so group calls that follow act on it.
            _tabs.SelectedIndex = _tabs.TabCount - 1;
            changed();
            pkgChanged();
        }

        private ListBox addTab(string name)
        {
            TabPage page = new TabPage(name);
            ListBox groups = new ListBox();
            groups.Dock = DockStyle.Fill;
            // A group selection change is reported through the same event, so listeners hear about
            // tab and group selection from PkgSelectChanged alone.
            groups.SelectedIndexChanged += delegate { pkgChanged(); };
            page.Controls.Add(groups);
            _tabs.TabPages.Add(page);
            return groups;
        }

        public void RenameCurrentTab(string name)
        {
            if (!HasPkg) return;
            _tabs.SelectedTab.Text = name;
            changed();
        }

        public void DelCurrentTab()
        {
            if (!HasPkg) return;
            _tabs.TabPages.Remove(_tabs.SelectedTab);
            changed();
            pkgChanged();
        }

        /// <summary>
        /// 清空所有包（不算修改）
        /// </summary>
        public void ClearTab2()
        {
            _tabs.TabPages.Clear();
            // Only PkgSelectChanged is raised, so clearing is not reported as an edit. Load relies
            // on this before it rebuilds.
            pkgChanged();
        }
        #endregion

        #region 组
        public void AddGroup(string name)
        {
            if (!HasPkg) return;
            // Items.Add returns the new item's index, so the new group becomes the selected one.
            currentGroups.SelectedIndex = currentGroups.Items.Add(name);
            changed();
        }

        public void RenameCurrentGroup(string name)
        {
            if (!HasGroup) return;
            currentGroups.Items[currentGroups.SelectedIndex] = name;
            changed();
        }

        public void DelCurrentGroup()
        {
            if (!HasGroup) return;
            // Removing the selected item leaves no selection, so the selection-change event is
            // raised as well.
            currentGroups.Items.RemoveAt(currentGroups.SelectedIndex);
            changed();
            pkgChanged();
        }
        #endregion

        /// <summary>
        /// 从菜单树读入包和组；root为null时清空
        /// </summary>
        public void Load(IComponent<MenuInfo> root)
        {
            // Uses ClearTab2 rather than DelCurrentTab, so loading never raises ContentChange. A
            // null root leaves the control empty.
            ClearTab2();
            if (root == null)
                return;
            foreach (IComponent<MenuInfo> pkg in root.Child)
            {
                ListBox groups = addTab(pkg.DataItem.Name);
                foreach (IComponent<MenuInfo> group in pkg.Child)
                    groups.Items.Add(group.DataItem.Name);
            }
            pkgChanged();
        }

        /// <summary>
        /// 把包和组按顺序加到菜单树的根下
        /// </summary>
        public void Save(IComponent<MenuInfo> tree)
        {
            // One counter runs across packages and groups in output order. Two packages with two
            // groups each get serials 0, 1, 2 for the first and 3, 4, 5 for the second.
            int serial = 0;
            foreach (TabPage page in _tabs.TabPages)
            {
                tree.Add(new MenuInfo { Id = Guid.NewGuid(), Name = page.Text, Parentid = tree.DataItem.Id, Serial = serial++ }, false);
                // The package node is read back as the last child of tree, which is the one just
                // added when Add appends at the end. Its Id then becomes the groups' Parentid.
                IComponent<MenuInfo> pkg = tree.Child[tree.Child.Count - 1];
                foreach (string group in ((ListBox)page.Controls[0]).Items)
                    pkg.Add(new MenuInfo { Id = Guid.NewGuid(), Name = group, Parentid = pkg.DataItem.Id, Serial = serial++ }, true);
            }
        }
    }
}

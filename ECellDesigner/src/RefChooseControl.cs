/*
 * A two-pane picker for referenced resources: tabs of grouped lists, plus a list on the right.
 * Build hands the control to a RefUIBuilderBase and calls Level1. The builder then calls back
 * AddTab, AddRadPanelBarGroupElement and the AddLeftListBoxItem overloads, and each of these calls
 * the builder's next level, so the builder decides what each level holds. Choosing a left item
 * with children fills the right list through Level4. Choosing a left item without children, or any
 * right item, stores its MenuInfo and raises Selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// 引用资源的选择面板：第一层每项一页，第二层每项一组（组下为左列表），
    /// 左列表中有下级的项在右列表中列出下级。各层放什么由RefUIBuilder决定。
    /// </summary>
    public class RefChooseControl : UserControl
    {
        private TabControl _tabs = new TabControl();
        private RadListBox _right = new RadListBox();
        /// <summary>
        /// Set by Build and used by every later level callback, so Build must run before any of
        /// them.
        /// </summary>
        private RefUIBuilderBase _builder;
        /// <summary>
        /// Changed only by select; Build does not reset it.
        /// </summary>
        private MenuInfo _selected;

        /// <summary>
        /// 选中了一个资源
        /// </summary>
        public event RefChooseControlSelectedEventHandler Selected;

        public RefChooseControl()
        {
            _tabs.Dock = DockStyle.Fill;
            // The right list is added last, so it docks first and the tabs fill what is left.
            _right.Dock = DockStyle.Right;
            _right.Width = 180;
            // Choosing in the right list always selects directly; its items are never expanded
            // further.
            _right.SelectedIndexChanged += delegate { select(_right.SelectedItem as RadListBoxItem); };
            this.Controls.Add(_tabs);
            this.Controls.Add(_right);
        }

        /// <summary>
        /// 选中的资源，没有时为null
        /// </summary>
        public MenuInfo SelectedInfo
        {
            get { return _selected; }
        }

        /// <summary>
        /// 用builder把资源树的各层放到面板上
        /// </summary>
        public void Build(RefUIBuilderBase builder, IComponent<MenuInfo> tree)
        {
            _builder = builder;
            _tabs.TabPages.Clear();
            _right.Items.Clear();
            // The builder gets the control before Level1 so that its callbacks can reach AddTab
            // and the other add methods.
            builder.RefChooseControl = this;
            builder.Level1(tree.Child);
        }

        public void AddTab(IComponent<MenuInfo> item)
        {
            TabPage page = new TabPage(item.DataItem.Name);
            RadPanelBar panelBar = new RadPanelBar();
            panelBar.Dock = DockStyle.Fill;
            panelBar.AutoScroll = true;
            page.Controls.Add(panelBar);
            _tabs.TabPages.Add(page);
            // The tab's own children go to Level2, which decides which of them become groups on
            // this panel bar.
            _builder.Level2(item.Child, panelBar);
        }

        /// <summary>
        /// 一组：标题和它的左列表
        /// </summary>
        public void AddRadPanelBarGroupElement(RadPanelBar panelBar, IComponent<MenuInfo> item)
        {
            RadListBox l = new RadListBox();
            l.Dock = DockStyle.Top;
            l.Height = 120;
            l.SelectedIndexChanged += delegate { leftSelected(l.SelectedItem as RadListBoxItem); };
            Label title = new Label();
            title.Text = item.DataItem.Name;
            title.Dock = DockStyle.Top;
            panelBar.Controls.Add(l);
            panelBar.Controls.Add(title);
            // Docked controls lay out from the highest index down. Moving the title and then the
            // list to index 0 therefore puts each new group below the earlier ones, with the title
            // above its list.
            panelBar.Controls.SetChildIndex(title, 0);
            panelBar.Controls.SetChildIndex(l, 0);
            _builder.Level3(l, item);
        }

        public void AddLeftListBoxItem(RadListBox l, string name, MenuInfo dataItem)
        {
            l.Items.Add(new RadListBoxItem(name, dataItem));
        }

        /// <summary>
        /// 带下级的项：选中时在右列表列出下级
        /// </summary>
        public void AddLeftListBoxItem(RadListBox l, string name, MenuInfo dataItem, IComponent<MenuInfo> item)
        {
            RadListBoxItem li = new RadListBoxItem(name, dataItem);
            // leftSelected checks the subtree kept in Tag for children.
            li.Tag = item;
            l.Items.Add(li);
        }

        public void AddRightListBox(RadListBox r, string name, MenuInfo dataItem)
        {
            r.Items.Add(new RadListBoxItem(name, dataItem));
        }

        private void leftSelected(RadListBoxItem li)
        {
            if (li == null)
                return;
            // The right list is cleared on every left choice, so it only ever shows the children
            // of the latest left item.
            _right.Items.Clear();
            IComponent<MenuInfo> item = li.Tag as IComponent<MenuInfo>;
            // Only an item carrying a subtree with children expands. Items from the three-argument
            // overload, or with an empty subtree, are selected directly.
            if (item != null && item.Child.Count > 0)
                _builder.Level4(_right, item.Child);
            else
                select(li);
        }

        private void select(RadListBoxItem li)
        {
            if (li == null)
                return;
            // An item whose value is not a MenuInfo sets the selection to null but still raises
            // Selected.
            _selected = li.Value as MenuInfo;
            if (Selected != null)
                Selected(this, new RefChooseControlSelectedEventArgs());
        }
    }
}

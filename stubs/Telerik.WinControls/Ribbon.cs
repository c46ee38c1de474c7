// Stand-in for Telerik's ribbon bar and tab strip (Telerik.WinControls.UI: RadRibbonBar, RadRibbonBarCommandTab,
// RadRibbonBarChunk, RadRibbonBarButtonGroup, ContextualTabGroup, TabItem, RadTabStrip): tab headers and the
// selected tab's groups are shown in Windows Forms tool strips.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class TabItem : RadButtonItem
    {
        readonly Panel _content = new Panel();
        internal Action<TabItem> Owner, Hidden;
        bool _selected;
        public TabItem() { }
        public TabItem(string text) { Text = text; }
        public Panel ContentPanel { get { return _content; } }
        public Orientation TextOrientation { get; set; }
        public bool IsSelected
        {
            get { return _selected; }
            set { if (_selected == value) return; _selected = value; SyncStrip(); if (value && Owner != null) Owner(this); }
        }
        internal override ToolStripItem CreateStripItem() { return new ToolStripButton(); }
        /// <summary>A click on the tab header selects the tab.</summary>
        protected override void OnClick(EventArgs e) { IsSelected = true; base.OnClick(e); }
        internal override void SyncStrip()
        {
            base.SyncStrip();
            if (Strip is ToolStripButton) ((ToolStripButton)Strip).Checked = _selected;
        }
        internal override void OnStateChanged() { base.OnStateChanged(); if (_selected && Visibility != ElementVisibility.Visible && Hidden != null) Hidden(this); }
    }

    public delegate void TabEventHandler(object sender, TabEventArgs args);
    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(TabItem tabItem) { TabItem = tabItem; }
        public TabItem TabItem { get; private set; }
    }
    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs args);
    public class TabCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public TabCancelEventArgs(TabItem tabItem) { TabItem = tabItem; }
        public TabItem TabItem { get; private set; }
    }

    /// <summary>Tab headers in a tool strip above the selected tab's content panel.</summary>
    public class RadTabStrip : RadItemsControl
    {
        readonly ToolStrip _header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false };
        TabItem _selected;
        public RadTabStrip() { Controls.Add(_header); }
        public event TabEventHandler TabSelected;
        public event TabCancelEventHandler TabSelecting;
        /// <summary>
        /// TabsPosition, TabScrollButtonsPosition, ScrollOffsetStep, ItemsOffset, TextOrientation
        /// and AllowDragDrop are only stored in this stub. The headers always sit in one strip
        /// across the top and cannot be dragged. Telerik's tab strip instead places its tabs on the
        /// side that TabsPosition names.
        /// </summary>
        public int ScrollOffsetStep { get; set; }
        public int ItemsOffset { get; set; }
        public TabScrollButtonsPosition TabScrollButtonsPosition { get; set; }
        public TabPositions TabsPosition { get; set; }
        public Orientation TextOrientation { get; set; }
        public bool AllowDragDrop { get; set; }

        protected override void OnItemsChanged()
        {
            RadItem.FillStrip(_header.Items, Items);
            foreach (RadItem i in Items)
            {
                TabItem tab = i as TabItem;
                if (tab == null) continue;
                tab.Owner = t => SelectedTab = t;
                if (tab.ContentPanel.Parent != this) { tab.ContentPanel.Visible = false; Controls.Add(tab.ContentPanel); }
                if (tab.IsSelected || _selected == null) SelectedTab = tab;
            }
            base.OnItemsChanged();
        }
        public RadElement SelectedTab
        {
            get { return _selected; }
            set { Select(value as TabItem); }
        }
        void Select(TabItem value)
        {
            {
                if (value == _selected || value == null) return;
                TabCancelEventArgs e = new TabCancelEventArgs(value);
                if (TabSelecting != null) TabSelecting(this, e);
                if (e.Cancel) return;
                TabItem old = _selected;
                _selected = value;
                if (old != null) { old.IsSelected = false; old.ContentPanel.Visible = false; }
                value.IsSelected = true;
                value.ContentPanel.Visible = true; value.ContentPanel.BringToFront();
                Control[] others = new Control[Controls.Count]; Controls.CopyTo(others, 0);
                foreach (Control c in others) if (c != _header && !IsContentPanel(c)) c.BringToFront();
                PerformLayout();
                if (TabSelected != null) TabSelected(this, new TabEventArgs(value));
            }
        }
        bool IsContentPanel(Control c) { foreach (RadItem i in Items) if (i is TabItem && ((TabItem)i).ContentPanel == c) return true; return false; }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _header.Bounds = new Rectangle(0, 0, ClientSize.Width, _header.PreferredSize.Height);
            if (_selected != null) _selected.ContentPanel.Bounds = new Rectangle(0, _header.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - _header.Height));
        }
    }

    /// <summary>The ribbon's element; its Text is shown at the right of the tab headers.</summary>
    public class RadRibbonBarElement : RadItem { }

    public class RadRibbonBarButtonGroup : RadItem
    {
        readonly RadItemCollection _items = new RadItemCollection();
        public RadItemCollection Items { get { return _items; } }
        public Orientation Orientation { get; set; }
        public bool ShowBackColor { get; set; }
        public bool ShowBorder { get; set; }
    }

    public class RadRibbonBarChunk : RadItem
    {
        readonly RadItemCollection _items = new RadItemCollection();
        public RadItemCollection Items { get { return _items; } }
        public Orientation Orientation { get; set; }
    }

    public class RadRibbonBarCommandTab : RadItem
    {
        readonly RadItemCollection _items = new RadItemCollection();
        public RadItemCollection Items { get { return _items; } }
        public TabItem Tab { get; set; }
    }

    public class ContextualTabGroup : RadItem
    {
        readonly RadItemCollection _tabItems = new RadItemCollection();
        public RadItemCollection TabItems { get { return _tabItems; } }
        public Color BaseColor { get; set; }
    }

    /// <summary>Start menu, quick access items and tab headers in one strip; the selected tab's chunks in a second.</summary>
    public class RadRibbonBar : RadControl
    {
        readonly ToolStrip _header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false };
        readonly ToolStrip _body = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = false, LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly List<RadRibbonBarCommandTab> _commandTabs = new List<RadRibbonBarCommandTab>();
        readonly RadItemCollection _contextual = new RadItemCollection(), _startMenu = new RadItemCollection(), _quickAccess = new RadItemCollection();
        RadRibbonBarCommandTab _selected;

        readonly RadRibbonBarElement _element = new RadRibbonBarElement();
        readonly ToolStripLabel _caption = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
        public RadRibbonBar()
        {
            Controls.Add(_header); Controls.Add(_body);
            RootElement.Children.Add(_element);
            _element.TextChanged += delegate { _caption.Text = _element.Text; };
            // The Exit and Options buttons are created but never added to any strip, so they never
            // appear. In Telerik's ribbon they are shown at the bottom of the start menu.
            ExitButton = new RadButtonElement("Exit"); OptionsButton = new RadButtonElement("Options");
            _startMenu.ItemsChanged += delegate { BuildHeader(); };
            _quickAccess.ItemsChanged += delegate { BuildHeader(); };
            _contextual.ItemsChanged += delegate { BuildHeader(); };
        }
        public CommandTabCollection CommandTabs { get { return new CommandTabCollection(this); } }
        public RadItemCollection ContextualTabGroups { get { return _contextual; } }
        public RadItemCollection StartMenuItems { get { return _startMenu; } }
        public RadItemCollection QuickAccessToolBarItems { get { return _quickAccess; } }
        /// <summary>
        /// QuickAccessToolbarBelowRibbon, StartMenuWidth and EnableKeyMap are only stored in this
        /// stub. The quick access items always go into the header strip, and no key tips are shown.
        /// Telerik's ribbon moves that toolbar under the ribbon when the flag is set, and shows key
        /// tips when EnableKeyMap is on.
        /// </summary>
        public bool QuickAccessToolbarBelowRibbon { get; set; }
        public Image StartButtonImage { get; set; }
        public int StartMenuWidth { get; set; }
        public bool EnableKeyMap { get; set; }
        public RadButtonElement ExitButton { get; private set; }
        public RadButtonElement OptionsButton { get; private set; }
        public RadRibbonBarCommandTab SelectedCommandTab { get { return _selected; } }

        public class CommandTabCollection
        {
            readonly RadRibbonBar _bar;
            internal CommandTabCollection(RadRibbonBar bar) { _bar = bar; }
            public int Count { get { return _bar._commandTabs.Count; } }
            public RadRibbonBarCommandTab this[int index] { get { return _bar._commandTabs[index]; } }
            public void Add(RadRibbonBarCommandTab tab) { AddRange(tab); }
            public void AddRange(params RadRibbonBarCommandTab[] tabs) { _bar._commandTabs.AddRange(tabs); _bar.BuildHeader(); }
            public IEnumerator<RadRibbonBarCommandTab> GetEnumerator() { return _bar._commandTabs.GetEnumerator(); }
        }

        /// <summary>Controls placed on the ribbon (such as a help button) stay above the strips.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _header && e.Control != _body) e.Control.BringToFront();
        }

        void BuildHeader()
        {
            _header.Items.Clear();
            if (_startMenu.Count > 0)
            {
                ToolStripDropDownButton start = new ToolStripDropDownButton(StartButtonImage == null ? "文件" : "", StartButtonImage);
                start.DropDownItems.Add(new ToolStripSeparator());
                start.DropDownOpening += delegate { RadItem.FillStrip(start.DropDownItems, _startMenu); };
                _header.Items.Add(start);
            }
            _header.Items.Add(_caption);
            foreach (RadItem i in _quickAccess) _header.Items.Add(i.GetStripItem());
            if (_header.Items.Count > 0) _header.Items.Add(new ToolStripSeparator());
            foreach (RadRibbonBarCommandTab tab in _commandTabs)
            {
                if (tab.Tab == null) tab.Tab = new TabItem(tab.Text);
                RadRibbonBarCommandTab t = tab;
                tab.Tab.Owner = x => Select(t);
                tab.Tab.Hidden = x => SelectFirstVisible();
                ToolStripItem head = tab.Tab.GetStripItem();
                foreach (ContextualTabGroup g in _contextual)
                    if (g.TabItems.Contains(tab.Tab) && !g.BaseColor.IsEmpty) head.BackColor = Color.FromArgb(255, g.BaseColor);
                head.Click += delegate { Select(t); };
                _header.Items.Add(head);
            }
            if (_selected == null || !_commandTabs.Contains(_selected)) SelectFirstVisible();
        }
        /// <summary>A selected tab that is hidden (a cell type's or a closed view's) gives way to the first visible one, so its page goes too.</summary>
        void SelectFirstVisible()
        {
            foreach (RadRibbonBarCommandTab tab in _commandTabs)
                if (tab.Tab.Visibility == ElementVisibility.Visible) { Select(tab); break; }
        }

        void Select(RadRibbonBarCommandTab tab)
        {
            if (_selected != null && _selected != tab && _selected.Tab != null) _selected.Tab.IsSelected = false;
            _selected = tab;
            tab.Tab.IsSelected = true;
            _body.SuspendLayout();
            _body.Items.Clear();
            Watch(tab.Items);
            foreach (RadItem chunk in tab.Items)
            {
                AddFlat(chunk);
                _body.Items.Add(new ToolStripLabel(chunk.Text) { ForeColor = SystemColors.GrayText, Font = new Font(Font.FontFamily, 8f) });
                _body.Items.Add(new ToolStripSeparator());
            }
            _body.ResumeLayout();
        }
        void AddFlat(RadItem item)
        {
            RadItemCollection children = item is RadRibbonBarChunk ? ((RadRibbonBarChunk)item).Items
                : item is RadRibbonBarButtonGroup ? ((RadRibbonBarButtonGroup)item).Items : null;
            if (children == null) { _body.Items.Add(item.GetStripItem()); return; }
            Watch(children);
            foreach (RadItem c in children) AddFlat(c);
        }
        /// <summary>Items added to the shown tab's groups later are shown too.</summary>
        void Watch(RadItemCollection items) { items.ItemsChanged -= NestedChanged; items.ItemsChanged += NestedChanged; }
        void NestedChanged(RadItemCollection changed, RadItem target, ItemsChangeOperation operation)
        {
            if (_selected != null && !_rebuildPending) { _rebuildPending = true; if (IsHandleCreated) BeginInvoke((Action)Rebuild); }
        }
        bool _rebuildPending;
        void Rebuild() { _rebuildPending = false; if (_selected != null) Select(_selected); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (_rebuildPending) Rebuild(); }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _header.Bounds = new Rectangle(0, 0, ClientSize.Width, _header.PreferredSize.Height);
            _body.Bounds = new Rectangle(0, _header.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - _header.Height));
        }
    }
}

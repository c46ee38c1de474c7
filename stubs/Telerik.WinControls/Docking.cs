// Stand-in for Telerik's docking and shaped form (Telerik.WinControls.Docking: DockingManager, UserDockForm,
// DockSite, DockTabChanging/DockTabChanged; Telerik.WinControls.Containers.ContainerControlBase;
// Telerik.WinControls.UI.ShapedForm): docked windows are shown as the tabs of a TabControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Containers
{
    public class ContainerControlBase : Control, ISupportInitialize
    {
        public BorderStyle BorderStyle { get; set; }
        public double SizeWeight { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Telerik.WinControls.Docking
{
    using Telerik.WinControls.Containers;

    public enum DockPosition { Left, Top, Right, Bottom, Fill }

    /// <summary>A window that the docking manager shows as one tab; a view is added to its Controls.</summary>
    public class UserDockForm : Panel
    {
        public UserDockForm() { Dock = DockStyle.Fill; }
        public UserDockForm(string text) : this() { Text = text; }
        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; if (Parent is TabPage) Parent.Text = value; } }
        public Image Image { get; set; }
        public DockingManager DockManager { get; internal set; }
        public event CancelEventHandler Closing;
        public event EventHandler Closed;
        public event EventHandler Load;
        internal void RaiseLoad() { if (Load != null) Load(this, EventArgs.Empty); }
        /// <summary>Closes the window: raises Closing (which may cancel), leaves the manager, raises Closed.</summary>
        public void Close()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (Closing != null) Closing(this, e);
            if (e.Cancel) return;
            if (DockManager != null) DockManager.Remove(this);
            if (Closed != null) Closed(this, EventArgs.Empty);
            Dispose();
        }
        public void Activate() { if (DockManager != null) DockManager.ActiveDocument = this; }
    }

    public class DockTabChangingEventArgs : CancelEventArgs
    {
        public DockTabChangingEventArgs(UserDockForm oldForm, UserDockForm newForm) { OldForm = oldForm; NewForm = newForm; }
        public UserDockForm OldForm { get; private set; }
        public UserDockForm NewForm { get; private set; }
    }
    public delegate void DockTabChangingEventHandler(object sender, DockTabChangingEventArgs e);
    public class DockTabChangedEventArgs : EventArgs
    {
        public DockTabChangedEventArgs(UserDockForm oldForm, UserDockForm newForm) { OldForm = oldForm; NewForm = newForm; }
        public UserDockForm OldForm { get; private set; }
        public UserDockForm NewForm { get; private set; }
    }
    public delegate void DockTabChangedEventHandler(object sender, DockTabChangedEventArgs e);

    /// <summary>The site that shows the documents (a TabControl).</summary>
    public class DockSite : Control
    {
        internal readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
        internal DockSite() { Dock = DockStyle.Fill; Controls.Add(Tabs); }
        public UserDockForm ActiveDocument
        {
            get { return Tabs.SelectedTab == null || Tabs.SelectedTab.Controls.Count == 0 ? null : Tabs.SelectedTab.Controls[0] as UserDockForm; }
            set { if (value != null && value.Parent is TabPage) Tabs.SelectedTab = (TabPage)value.Parent; }
        }
        public int PresenterMinSize { get; set; }
    }

    public class DockingManager : ContainerControlBase
    {
        readonly DockSite _site = new DockSite();
        UserDockForm _current;
        public DockingManager()
        {
            Controls.Add(_site);
            _site.Tabs.Selecting += (s, e) =>
            {
                UserDockForm next = e.TabPage == null || e.TabPage.Controls.Count == 0 ? null : e.TabPage.Controls[0] as UserDockForm;
                DockTabChangingEventArgs a = new DockTabChangingEventArgs(_current, next);
                if (DockTabChanging != null) DockTabChanging(this, a);
                e.Cancel = a.Cancel;
            };
            _site.Tabs.SelectedIndexChanged += delegate { OnChanged(); };
        }
        public event DockTabChangingEventHandler DockTabChanging;
        public event DockTabChangedEventHandler DockTabChanged;
        public DockSite PrimarySiteComponent { get { return _site; } }
        /// <summary>
        /// AllowDrag and AllowFloating are only stored here, so a window always stays a tab in the
        /// TabControl and can never be dragged out or floated. Telerik's docking manager lets
        /// windows be dragged and floated when these are true.
        /// </summary>
        public bool AllowDrag { get; set; }
        public bool AllowFloating { get; set; }
        /// <summary>Serialized layout of the original; kept as given.</summary>
        public string LayoutTree { get; set; }
        public UserDockForm ActiveDocument { get { return _site.ActiveDocument; } set { _site.ActiveDocument = value; } }
        public IList<UserDockForm> Documents
        {
            get { List<UserDockForm> l = new List<UserDockForm>(); foreach (TabPage p in _site.Tabs.TabPages) if (p.Controls.Count > 0 && p.Controls[0] is UserDockForm) l.Add((UserDockForm)p.Controls[0]); return l; }
        }
        /// <summary>Shows a window as a new tab (every position is shown as a document tab) and activates it.</summary>
        public void SetDock(UserDockForm form, DockPosition position)
        {
            if (form.DockManager == this) { ActiveDocument = form; return; }
            TabPage page = new TabPage(form.Text);
            page.Controls.Add(form);
            form.DockManager = this;
            _site.Tabs.TabPages.Add(page);
            form.RaiseLoad();
            ActiveDocument = form;
            OnChanged();
        }
        public void AddDocument(UserDockForm form) { SetDock(form, DockPosition.Fill); }
        internal void Remove(UserDockForm form)
        {
            TabPage page = form.Parent as TabPage;
            form.DockManager = null;
            int i = page == null ? -1 : _site.Tabs.TabPages.IndexOf(page);
            if (page != null && page == _site.Tabs.SelectedTab && _site.Tabs.TabCount > 1)
                _site.Tabs.SelectedIndex = i + 1 < _site.Tabs.TabCount ? i + 1 : i - 1;   // the neighbour (next, else previous) becomes active and is shown
            if (page != null) { _site.Tabs.TabPages.Remove(page); page.Controls.Remove(form); page.Dispose(); }
            OnChanged();
        }
        void OnChanged()
        {
            UserDockForm now = ActiveDocument;
            if (now == _current) return;
            UserDockForm old = _current; _current = now;
            if (DockTabChanged != null) DockTabChanged(this, new DockTabChangedEventArgs(old, now));
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The original draws a rounded, themed frame; here it is a plain form.</summary>
    public class ShapedForm : Form
    {
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
    }
}

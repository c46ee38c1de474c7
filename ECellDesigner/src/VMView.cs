/*
 * Shows the views of one business package in a single-column AxCell grid and lets the user add,
 * edit and delete them. Row 0 is a header, and each later row holds a view's name in column 1 with
 * its Id as the cell note. Selecting a row parses that note into _selTableMapInfo, which
 * ModifyView, DelView and the double-click handler rely on. Each selection change raises
 * UIEnabledEvent with the Id or null, and Activate and Deactivate raise VMViewActivate for the
 * docking host.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using System.Drawing.Imaging;
using Telerik.WinControls.Docking;
using Telerik.WinControls.UI;
using ECellDesigner.Properties;

namespace ECellDesigner
{
    public partial class VMView : UserControl, IDockView, IDockPanel
    {
        /// <summary>
        /// Id of the view on the selected row, or Guid.Empty when the header is selected; set only
        /// by axCell1_SelChanged.
        /// </summary>
        Guid _selTableMapInfo = Guid.Empty;
        Guid _pid = Guid.Empty;
        Guid _myId = Guid.Empty;

        public VMView(Guid pid)
        {
            _pid = pid;
            InitializeComponent();

            // Grid setup follows ECellLogin; the grid starts with two columns and a single header
            // row.
            CellWrap.ECellLogin(axCell1);
            axCell1.RdonlyCellColor = ColorTranslator.ToWin32(Color.White);
            axCell1.ShowSheetLabel(0, 0);
            axCell1.ShowPageBreak(0);
            axCell1.ShowSideLabel(0, 0);
            axCell1.WndBkColor = System.Drawing.ColorTranslator.ToWin32(Color.White);
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;

            axCell1.SetCellString(1, 0, 0, "视图名称");
            axCell1.SetCols(2, 0);
            axCell1.SetColWidth(1, 500, 1, 0);
            axCell1.SetRows(1, 0);

            axCell1.SetSelectMode(0, 2);

            axCell1.SelChanged +=
                new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(
                axCell1_SelChanged);
            axCell1.MouseDClick +=
                new AxCELL50Lib_ECELL._DCell2000Events_MouseDClickEventHandler(
                axCell1_MouseDClick);
        }

        void axCell1_MouseDClick(object sender, AxCELL50Lib_ECELL._DCell2000Events_MouseDClickEvent e)
        {
            ModifyView();
        }

        public void Init()
        {
            // Raised with a null Id before loading; a handler must already be attached, since
            // Invoke on an event with no subscribers throws.
            UIEnabledEvent.Invoke(this, new UIEnabledEventArgs(null, "视图"));

            var views = ServerHelper.Instance.BillServer.GetListView(_pid);
            foreach (var item in views)
            {
                add(item);
            }
        }


        private void add(TableMapInfo item)
        {
            // New rows go after the last one: with only the header present GetRows returns 1, so
            // the view lands in row 1, and that row is then selected.
            int end = axCell1.GetRows(0);
            axCell1.InsertCleanRow(end, 1, 0);
            axCell1.SetCellString(1, end, 0, item.Name);
            axCell1.SetCellNote(1, end, 0, item.Id.ToString());
            axCell1.SetCellInput(1, end, 0, 5);
            axCell1.SelectRange(1, end, 1, end);
        }

        private void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            // The header row has no note, so selecting it gives an empty string and leaves
            // Guid.Empty; notes are written only by add from Guid.ToString, so new Guid can parse
            // them.
            string value = axCell1.GetCellNote(1, e.newrow, 0);
            _selTableMapInfo = Guid.Empty;
            if (!string.IsNullOrEmpty(value))
            {
                _selTableMapInfo = new Guid(value);
            }

            if (_selTableMapInfo == Guid.Empty)
            {
                this.UIEnabledEvent.Invoke(this, new UIEnabledEventArgs(null, "视图"));
                return;
            }

            this.UIEnabledEvent.Invoke(this, new UIEnabledEventArgs(_selTableMapInfo, "视图"));
        }

        public event DockViewActivateEventHandler VMViewActivate;
        /// <summary>
        /// Does nothing unless bChangeRibbon is set; otherwise asks the host to show its tab item,
        /// which needs a subscriber on VMViewActivate.
        /// </summary>
        public void Activate(bool bChangeRibbon)
        {
            if (!bChangeRibbon)
            {
                return;
            }

            DockViewActivateEventArgs args = new DockViewActivateEventArgs();
            args.bTabItemVisible = true;
            this.VMViewActivate(this, args);
        }

        /// <summary>
        /// Sends args without setting bTabItemVisible to true, unlike Activate.
        /// </summary>
        public void Deactivate(bool bChangeRibbon)
        {
            if (!bChangeRibbon)
            {
                return;
            }
            DockViewActivateEventArgs args = new DockViewActivateEventArgs();
            this.VMViewActivate(this, args);
        }

        public bool Close()
        {
            // The control must sit directly in a UserDockForm, else df is null and Close throws;
            // the result is always true.
            UserDockForm df = this.Parent as UserDockForm;
            df.Close();
            return true;
        }

        public Guid Owner
        {
            get { return _pid; }
        }

        public Guid MyId
        {
            get
            {
                return _myId;
            }
            set { _myId = value; }
        }

        private void VMView_SizeChanged(object sender, EventArgs e)
        {
            // Keeps column 1 as wide as the control so the name column fills the view.
            int w = this.axCell1.Width;
            axCell1.SetColWidth(1, w, 1, 0);
        }

        #region 功能

        /// <summary>
        /// 添加视图
        /// </summary>
        internal void AddView()
        {
            RDVDlg dlg = new RDVDlg(
                ServerHelper.Instance.BillServer.GetBusinessPackage(_pid));

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                add(dlg.NewTableMap);
            }
        }

        internal void ModifyView()
        {
            if (_selTableMapInfo == Guid.Empty)
            {
                return;
            }
            RDVDlg dlg = new RDVDlg(
                ServerHelper.Instance.BillServer.GetBusinessPackage(_pid));
            dlg.LoadData(_selTableMapInfo);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Only the name cell of the current row is rewritten; the row's note keeps the Id
                // that was selected.
                axCell1.SetCellString(1, axCell1.GetCurrentRow(), 0, dlg.NewTableMap.Name);
            }
        }

        internal void DelView()
        {
            if (_selTableMapInfo == Guid.Empty)
            {
                return;
            }
            string text = "是否删除？";
            string caption = "ECell设计器";
            MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
            DialogResult result;

            // Displays the MessageBox.
            result = MessageBox.Show(this, text, caption, buttons,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                // The row and its successor are read before DeleteRow removes it; the server
                // delete runs first, so if it throws the grid is left unchanged.
                int currow = CellWrap.GetFirstSelectRow(axCell1);

                ServerHelper.Instance.BillServer.DeleteView(_selTableMapInfo);
                int t = CellWrap.GetNextRow(axCell1, currow);
                axCell1.DeleteRow(currow, 1, 0);
                axCell1.SelectRange(1, t, 1, t);
                
            }
        }
        #endregion


        public event EventHandler<UIEnabledEventArgs> UIEnabledEvent;
        public DockViewActivateEventHandler DockViewActivateEvent
        {
            get { return VMViewActivate; }
        }

        /// <summary>
        /// Always true, so this view never blocks deactivation.
        /// </summary>
        public bool PreDeactivate()
        {
            return true;
        }
    }
}

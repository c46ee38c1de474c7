/*
 * Shows each business package returned by the server as one editable row of an ECell grid, and
 * lets the user add, rename, edit, delete and export packages through the server's bill service.
 * Row 0 holds the header; each package row keeps its name as cell text and its Guid as the cell
 * note. Selecting a row copies that Guid into _currentID, and the add, delete, modify, edit-finish
 * and export paths act on it. Changes are saved to the server first, then mirrored in the grid and
 * announced through the OnBPk delegates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Docking;
using log4net;
using PELRILOR.BusinessPackage;
using System.Xml.XPath;
using System.Xml.Xsl;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public partial class BusinessManagerSettingView : UserControl, IDockView,IDockPanel
    {
        /// <summary>
        /// Id of the package in the selected row, read from that row's cell note; reset to
        /// Guid.Empty when the header row is selected. DelBp, ModifyBp, Export and the edit-finish
        /// handler all act on this id, so they follow whatever row was last selected.
        /// </summary>
        private Guid _currentID = Guid.Empty;

        public BusinessManagerSettingView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because axCell1 exists only once the designer code
            // has created it.
            CellWrap.ECellLogin(axCell1);
        }

        private void BusinessManagerSettingView_Load(object sender, EventArgs e)
        {
            axCell1.ShowSheetLabel(0, 0);
            axCell1.ShowPageBreak(0);
            axCell1.WndBkColor = ColorTranslator.ToWin32(Color.White);
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.ShowSideLabel(0, 0);

            // Row 0 is the header, so package rows start at 1; SetRows(1, 0) leaves only that
            // header before rows are appended.
            axCell1.SetCellString(1, 0, 0, "业务包名称");
            axCell1.SetCols(2, 0);
            axCell1.SetColWidth(1, 500, 1, 0);
            axCell1.SetRows(1, 0);
            axCell1.SetSelectMode(0, 2);

            // Handlers are attached last, after the header and selection mode are in place, so
            // none of the setup calls above reach them.
            axCell1.SelChanged += new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);
            axCell1.EditFinish += new AxCELL50Lib_ECELL._DCell2000Events_EditFinishEventHandler(axCell1_EditFinish);
        }

        void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            int row = e.newrow;
            // Selecting the header clears _currentID and raises UIEnabledEvent with a null view; a
            // package row raises it with this view. A package row whose note is empty leaves
            // _currentID unchanged and raises nothing.
            if (row > 0)
            {
                string sguid = axCell1.GetCellNote(1, row, 0);

                if (!string.IsNullOrEmpty(sguid))
                {
                    // The note was written by setRow from bpi.Id.ToString(), so new Guid parses it
                    // back to the same id.
                    _currentID = new Guid(sguid);
                    UIEnabledEvent(this, new UIEnabledEventArgs(this, "业务包管理"));
                }
            }
            else
            {
                _currentID = Guid.Empty;
                UIEnabledEvent(this, new UIEnabledEventArgs(null, "业务包管理"));
            }
        }

        public void Init()
        {
            // Appends one row per package in server order, then selects the last row; with only
            // the header present, lastrow is 0 and the header row is selected.
            List<BusinessPackageInfo> l = ServerHelper.Instance.BillServer.GetAllBusinessPackage();
            foreach (BusinessPackageInfo i in l)
            {
                add(i);
            }

            int lastrow = axCell1.GetRows(0) - 1;
            axCell1.SelectRange(1, lastrow, 1, lastrow);
        }

        private void add(BusinessPackageInfo bpi)
        {
            // Inserting at index GetRows(0) appends after the current last row: with just the
            // header, rows is 1, so a row is inserted at 1 and filled there.
            int rows = axCell1.GetRows(0);  //真正的行数

            axCell1.InsertCleanRow(rows, 1, 0);     //在最后一行之前插入一行
            setRow(rows, bpi);
        }

        private void setRow(int row, BusinessPackageInfo bpi)
        {
            axCell1.SetCellString(1, row, 0, bpi.BusinessName);
            // The Guid kept as the note is what axCell1_SelChanged reads back to set _currentID;
            // the visible text is only the name.
            axCell1.SetCellNote(1, row, 0, bpi.Id.ToString());
            axCell1.SetCellInput(1, row, 0, 5);
            axCell1.SetCellNumType(1, row, 0, 7);
        }

        #region  IDockView

        /// <summary>
        /// ECell右键呼叫服务参数设置
        /// </summary>
        public event DockViewActivateEventHandler BusinessManagerSetting;

        public bool Close()
        {
            // Assumes the control sits directly in a UserDockForm; true is returned in every case.
            UserDockForm f = this.Parent as Telerik.WinControls.Docking.UserDockForm;
            f.Close();
            return true;
        }

        /// <summary>
        /// 这个和MainForm中的函数是互相调用的
        /// </summary>
        public void Activate(bool bChangeRibbon){
            // Nothing happens unless the ribbon is to change; when it is, BusinessManagerSetting
            // is raised with bTabItemVisible set to true.
            if (!bChangeRibbon)
            {
                return;
            }
            DockViewActivateEventArgs e = new DockViewActivateEventArgs();
            e.bTabItemVisible = true;
            BusinessManagerSetting(this, e);
        }

        /// <summary>
        /// 这个和MainForm中的函数是互相调用的
        /// </summary>
        public void Deactivate(bool bChangeRibbon)
        {
            // Same as Activate, except that bTabItemVisible is left at its default in the event
            // args.
            if (!bChangeRibbon)
            {
                return;
            }
            DockViewActivateEventArgs e = new DockViewActivateEventArgs();
            BusinessManagerSetting(this, e);
        }

        public Guid Owner
        {
            get {
                return Guid.Empty;
            }
        }

        Guid _myId = Guid.Empty;

        public Guid MyId { 
            get{
                return _myId;
            }
            set
            {
                _myId = value;
            }
        }

        /// <summary>
        /// Exposes the same delegate that Activate and Deactivate invoke.
        /// </summary>
        public DockViewActivateEventHandler DockViewActivateEvent { 
            get{
                return BusinessManagerSetting;
            }
        }

        #endregion

        #region  IDockPanel
        public bool PreDeactivate()
        {
            return true;
        }
        #endregion

        internal void AddBp()
        {
            // The server supplies the initial package values; the argument list starts empty.
            // These same two objects are passed to the dialog and saved after it.
            BusinessPackageInfo bpi = ServerHelper.Instance.BillServer.InitBP();
            bpi.Id = Guid.NewGuid();    // 服务端保存时才给空Id赋值，那个Id回不到客户端：行的备注和参数都要用这里的Id
            List<BusinessArgInfo> bli = new List<BusinessArgInfo>();

            BPInfoDlg dlg = new BPInfoDlg(bpi, bli);
            // Only OK saves anything. The server save comes first, then the new grid row, the
            // OnBPkAdded notification and the ECell system refresh; Cancel leaves server and grid
            // untouched.
            if (dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                ServerHelper.Instance.BillServer.SaveBusinessPackage(bpi, bli);
                add(bpi);
                OnBPkAdded(this, new BPkInfoChangeEventArgs(bpi));
                ServerHelper.Instance.ECellSystem.Refresh();
            }
        }

        internal void DelBp()
        {
            BusinessPackageInfo bpi = ServerHelper.Instance.BillServer.GetBusinessPackage(_currentID);
            // If the server returns null for _currentID, the call ends without a prompt.
            if (bpi == null)
            {
                return;
            }

            string sMsg = "是否删除？";
            string sTitle = "ECell设计器";
            MessageBoxButtons ButtonStyle = MessageBoxButtons.YesNo;

            DialogResult r = MessageBox.Show(this, sMsg, sTitle, ButtonStyle, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (r == DialogResult.Yes)
            {
                try
                {
                    // On any failure the design page is refreshed, the message is shown and the
                    // method returns before the grid row is removed.
                    ServerHelper.Instance.BillServer.DeleteBusinessPackage(bpi.Id);
                }
                catch (System.ComponentModel.WarningException ex)
                {
                    BusinessDesignPage2.S_Singleton.Fresh();
                    RadUIUtility.S_ErrorMessageBox(ex.Message);
                    return;
                }
                catch (Exception ex)
                {
                    BusinessDesignPage2.S_Singleton.Fresh();
                    RadUIUtility.S_ErrorMessageBox(ex.Message);
                    return;
                }

                int row = CellWrap.GetFirstSelectRow(axCell1);
                //这里的原因是删除非最后一行，然后删除了一个单据，这里无法取得CurrentRow，所以要出错

                int nextSelectRow = CellWrap.GetNextRow(axCell1, row);
                // The row to select next is taken before DeleteRow removes the current row. The
                // selection is then moved there and the deletion announced.
                axCell1.DeleteRow(row, 1, 0);

                axCell1.SelectRange(1, nextSelectRow, 1, nextSelectRow);
                OnBPkDeleted(this, new BPkInfoChangeEventArgs(bpi));
                ServerHelper.Instance.ECellSystem.Refresh();
            }
        }

        /// <summary>
        /// Plain delegate fields rather than events, invoked directly after a package is saved,
        /// deleted or renamed; each receives the affected BusinessPackageInfo.
        /// </summary>
        public EventHandler<BPkInfoChangeEventArgs> OnBPkAdded;
        public EventHandler<BPkInfoChangeEventArgs> OnBPkDeleted;
        public EventHandler<BPkInfoChangeEventArgs> OnBPkChangedName;
        public event EventHandler<UIEnabledEventArgs> UIEnabledEvent;
        void axCell1_EditFinish(object sender, AxCELL50Lib_ECELL._DCell2000Events_EditFinishEvent e)
        {
            BusinessPackageInfo bpi = ServerHelper.Instance.BillServer.GetBusinessPackage(_currentID);
            if (bpi == null)
            {
                return;
            }

            // Rejects a name that another package already uses (the check excludes this package's
            // own id) by setting approve to 0.
            if (ServerHelper.Instance.BillServer.ExistBPName(e.text, bpi.Id))
            {
                RadUIUtility.S_ShowMessageBox(this, "名字不能重复！");
                e.approve = 0;
                return;
            }

            if (e.text != bpi.BusinessName)
            {
                // Arguments are reloaded so the save writes them back along with the new name; an
                // unchanged name saves nothing.
                List<BusinessArgInfo> bli = ServerHelper.Instance.BillServer.GetListBPArgByBpId(bpi.Id);
                bpi.BusinessName = e.text;
                ServerHelper.Instance.BillServer.SaveBusinessPackage(bpi, bli);
                OnBPkChangedName(this, new BPkInfoChangeEventArgs(bpi));
            }
        }

        internal void ModifyBp()
        {
            BusinessPackageInfo bpi = ServerHelper.Instance.BillServer.GetBusinessPackage(_currentID);
            if (bpi == null)
            {
                return;
            }

            // The dialog receives this same bpi object, so the old name is copied first to detect
            // a rename afterwards.
            string sOldName = bpi.BusinessName;

            List<BusinessArgInfo> bli = ServerHelper.Instance.BillServer.GetListBPArgByBpId(bpi.Id);

            BPInfoDlg dlg = new BPInfoDlg(bpi, bli);
            if (dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                ServerHelper.Instance.BillServer.SaveBusinessPackage(bpi, bli);
                // Only a changed name updates the grid's current row, raises the rename
                // notification and refreshes ECell; other dialog edits are just saved.
                if (bpi.BusinessName != sOldName)
                {
                    axCell1.SetCellString(1, axCell1.GetCurrentRow(), 0, bpi.BusinessName);
                    OnBPkChangedName(this, new BPkInfoChangeEventArgs(bpi));
                    ServerHelper.Instance.ECellSystem.Refresh();
                }
            }
        }

        internal void Export()
        {
            try
            {
                // Exports the package selected in the grid; any server error is shown in a message
                // box instead of propagating.
                ServerHelper.Instance.BillServer.ExpBusinessPackage(_currentID,string.Empty);
            }
            catch (Exception ex)
            {
                RadUIUtility.S_ErrorMessageBox(ex.Message);
            }
        }




    }
}

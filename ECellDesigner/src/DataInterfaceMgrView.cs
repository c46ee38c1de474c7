/*
 * Shows the data sources from the bill server as rows of a one-column cell grid, with a header in
 * row 0 and each source's name in column 1 and its Id stored as that cell's note. Selecting a row
 * turns the note back into _currentID and raises UIEnabledEvent. AddDataSource, DelDataSource and
 * ModifyDataSource use that Id, call the bill server, update the grid, invoke the matching OnDI
 * delegate and then refresh the ECell system. The grid layout and its event handlers are set up in
 * the Load handler, and Init fills the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.Docking;
using CELL50Lib_ECELL;

namespace ECellDesigner
{
    public partial class DataInterfaceMgrView : UserControl, IDockView, IDockPanel
    {
        /// <summary>
        /// Returned as DockViewActivateEvent and called directly by Activate and Deactivate, so it
        /// must be assigned before either of them runs with bChangeRibbon true.
        /// </summary>
        public DockViewActivateEventHandler DataInterfaceMgrSetting;
        /// <summary>
        /// Keyed by DataSourceInfo.Id; add uses Dictionary.Add, so adding a second source with the
        /// same Id throws ArgumentException.
        /// </summary>
        private Dictionary<Guid, DataSourceInfo> _data = new Dictionary<Guid, DataSourceInfo>();
        private event EventHandler<UIEnabledEventArgs> _uiEnabled;
        /// <summary>
        /// These public delegates are invoked without a null check after a successful add, rename
        /// or delete, so the host must assign all three.
        /// </summary>
        public EventHandler<DataSourceInfoChangeEventArgs> OnDIAdded;
        public EventHandler<DataSourceInfoChangeEventArgs> OnDIChangedName;
        public EventHandler<DataSourceInfoChangeEventArgs> OnDIDeleted;

        private Guid _myId= Guid.Empty;
        /// <summary>
        /// Id of the selected data row, set in axCell1_SelChanged and set to Guid.Empty when the
        /// selection moves to the header row.
        /// </summary>
        private Guid _currentID;


        public DataInterfaceMgrView()
        {
            InitializeComponent();
            CellWrap.ECellLogin(axCell1);
        }

        public event EventHandler<UIEnabledEventArgs> UIEnabledEvent
        {
            add
            {
                _uiEnabled += value;
            }
            remove
            {
                _uiEnabled -= value;
            }
        }

        /// <summary>
        /// TryGetValue leaves ret null when the Id is not in _data, so callers get null for an
        /// unknown or empty Id.
        /// </summary>
        private DataSourceInfo getDataSourceInfoById(Guid id)
        {
            DataSourceInfo ret;
            _data.TryGetValue(id, out ret);
            return ret;
        }

        /// <summary>
        /// Appends one row per server data source and then selects the last row; with three sources
        /// GetRows reports 4 rows (header plus 3), so lastRow is 3.
        /// </summary>
        public void Init()
        {
            List<DataSourceInfo> dataSources = ServerHelper.Instance.BillServer.GetAllDataSource();
            foreach (DataSourceInfo dataSource in dataSources)
            {
                add(dataSource);
            }

            //选中最后一行，确保切换到另一个tab页再切回来，无论如何选中的是最后一行。
            int lastRow = axCell1.GetRows(0) - 1;
            axCell1.SelectRange(1, lastRow, 1, lastRow);
        }
        /// <summary>
        /// GetRows(0) is the current row count, which is also the index just past the last row, so
        /// each new source goes at the end.
        /// </summary>
        private void add(DataSourceInfo dsi)
        {
            int row = axCell1.GetRows(0);
            axCell1.InsertCleanRow(row, 1, 0);
            _data.Add(dsi.Id, dsi);
            setRow(row, dsi);
        }
        /// <summary>
        /// The Id goes into the cell note because axCell1_SelChanged reads the note back to find
        /// which data source a row holds.
        /// </summary>
        private void setRow(int row, DataSourceInfo dsi)
        {
            axCell1.SetCellString(1, row, 0, dsi.DsName);
            axCell1.SetCellNote(1, row, 0, dsi.Id.ToString());
            axCell1.SetCellInput(1, row, 0, (int)SC50InputType.SC50_IT_TEXT);
            axCell1.SetCellNumType(1, row, 0, (int)SC50NumType.SC50_NT_GENERAL);
        }


        /// <summary>
        /// The Guid is made before the dialog opens so the dialog edits an object that already has
        /// its key; on Cancel nothing is saved and the grid is not changed.
        /// </summary>
        internal void AddDataSource()
        {
            DataSourceInfo newDsi = new DataSourceInfo();
            newDsi.Id = Guid.NewGuid();

            DataInterfaceSettingDlg fm = DataInterfaceSettingDlg.Singleton(newDsi);
            if (fm.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                ServerHelper.Instance.BillServer.SaveDataSource(newDsi);
                add(newDsi);
                OnDIAdded(this, new DataSourceInfoChangeEventArgs(newDsi));
                //刷新ECell系统
                ServerHelper.Instance.ECellSystem.Refresh();
            }
        }

        /// <summary>
        /// The info is looked up before deletion so it can still be passed to OnDIDeleted
        /// afterwards.
        /// </summary>
        internal void DelDataSource()
        {
            DataSourceInfo dsi = getDataSourceInfoById(_currentID);
            DialogResult result = MessageBox.Show(this, "是否删除？", "ECell设计器", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // If the server delete throws, the page is refreshed, the message is shown and
                    // the method returns before the grid or _data is changed.
                    ServerHelper.Instance.BillServer.DeleteDataSource(_currentID);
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
                // The next row is worked out before DeleteRow so the selection can move to the
                // neighbouring row after the current one is removed.
                int row = CellWrap.GetFirstSelectRow(axCell1);
                //下一行
                int nextRow = CellWrap.GetNextRow(axCell1, row);

                axCell1.DeleteRow(row, 1, 0);
                //选中下一行
                axCell1.SelectRange(1, nextRow, 1, nextRow);

                OnDIDeleted(this, new DataSourceInfoChangeEventArgs(dsi));
                //刷新ECell系统
                ServerHelper.Instance.ECellSystem.Refresh();
            }
        }

        /// <summary>
        /// The dialog edits the same DataSourceInfo object that _data holds, so on OK only the cell
        /// text has to be rewritten before the object is saved.
        /// </summary>
        internal void ModifyDataSource()
        {
            DataSourceInfo dsi = getDataSourceInfoById(_currentID);
            DataInterfaceSettingDlg fm = DataInterfaceSettingDlg.Singleton(dsi);
            if (fm.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                int row = CellWrap.GetFirstSelectRow(axCell1);
                axCell1.SetCellString(1, row, 0, dsi.DsName);
                ServerHelper.Instance.BillServer.SaveDataSource(dsi);
                OnDIChangedName(this, new DataSourceInfoChangeEventArgs(dsi));

                //刷新ECell系统
                ServerHelper.Instance.ECellSystem.Refresh();
            }
        }

        #region IDockView 成员

        /// <summary>
        /// Closes the UserDockForm that hosts this control and always returns true.
        /// </summary>
        public bool Close()
        {
            UserDockForm frm = Parent as UserDockForm;
            frm.Close();
            return true;
        }

        /// <summary>
        /// Always Guid.Empty.
        /// </summary>
        public Guid Owner
        {
            get { return Guid.Empty; }
        }

        public Guid MyId
        {
            get
            {
                return _myId;
            }
            set
            {
                _myId= value;
            }
        }

        public DockViewActivateEventHandler DockViewActivateEvent
        {
            get
            {
                return DataInterfaceMgrSetting;
            }
        }

        public bool PreDeactivate()
        {
            return true;
        }

        /// <summary>
        /// The args from Activate set bTabItemVisible to true, while those from Deactivate keep
        /// their default values.
        /// </summary>
        public void Activate(bool bChangeRibbon)
        {
            if (bChangeRibbon)
            {
                DockViewActivateEventArgs eventArgs = new DockViewActivateEventArgs();
                eventArgs.bTabItemVisible = true;
                DataInterfaceMgrSetting(this, eventArgs);
            }
        }

        public void Deactivate(bool bChangeRibbon)
        {
            if (bChangeRibbon)
            {
                DockViewActivateEventArgs eventArgs = new DockViewActivateEventArgs();
                DataInterfaceMgrSetting(this, eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Hides the sheet label, page breaks and side label, writes the header into row 0, sets
        /// two columns and one row, and then subscribes the selection and double-click handlers.
        /// </summary>
        private void DataInterfaceMgr_Load(object sender, EventArgs e)
        {
            axCell1.ShowSheetLabel(0, 0);
            axCell1.ShowPageBreak(0);
            axCell1.WndBkColor = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.White);
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.ShowSideLabel(0, 0);

            axCell1.SetCellString(1, 0, 0, "数据接口名称");
            axCell1.SetCols(2, 0);
            axCell1.SetColWidth(1, 500, (int)SC50LenType.SC50_LT_POINT, 0);
            axCell1.SetRows(1, 0);
            axCell1.SetSelectMode(0, 2);
            axCell1.SelChanged +=new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);
            axCell1.MouseDClick += new AxCELL50Lib_ECELL._DCell2000Events_MouseDClickEventHandler(axCell1_MouseDClick);
        }

        /// <summary>
        /// Edits whichever data source _currentID names, meaning the last row that selection
        /// registered.
        /// </summary>
        void axCell1_MouseDClick(object sender, AxCELL50Lib_ECELL._DCell2000Events_MouseDClickEvent e)
        {
            ModifyDataSource();
        }

        /// <summary>
        /// Rows above 0 are data rows; a data row with an empty note leaves _currentID and the UI
        /// state unchanged, and row 0 or below clears the current Id and sends a null source.
        /// </summary>
        void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            int row = e.newrow;
            if (row > 0)
            {
                string s = axCell1.GetCellNote(1, row, 0);
                if (!string.IsNullOrEmpty(s))
                {
                    _currentID = new Guid(s);
                    _uiEnabled(this, new UIEnabledEventArgs(this, "数据接口管理"));
                }
            }
            else
            {
                _currentID = Guid.Empty;
                _uiEnabled(this, new UIEnabledEventArgs(null, "数据接口管理"));
            }
        }
    }

    /// <summary>
    /// Carries the added, renamed or deleted DataSourceInfo to the OnDI delegates.
    /// </summary>
    public class DataSourceInfoChangeEventArgs : EventArgs
    {
        public DataSourceInfo Info;

        public DataSourceInfoChangeEventArgs(DataSourceInfo info)
        {
            Info = info;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ECellDesigner
{
    public class BaseDataView : UserControl, IDockView, IDockPanel, IECellType, IDataItemChecker, ISave
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AxCELL50Lib_ECELL.AxCell axCell1;
        private CellWrap _cellWrap;
        public DockViewActivateEventHandler BaseDataViewViewActivate;
        private bool _bDirty;
        public DockViewActivateEventHandler AddBaseData2Tree;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            _cellWrap.Dispose();
        }

        #region 组件设计器生成的代码
        private BaseDataRTRight _basedataRTRight;
        public BaseDataRTRight RTRight
        {
            get { return _basedataRTRight; }
            set { 
                _basedataRTRight = value;
                _bDirty = true;
            }
        }
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDataView));
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCell1
            // 
            this.axCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCell1.Enabled = true;
            this.axCell1.Location = new System.Drawing.Point(0, 0);
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCell1.OcxState")));
            this.axCell1.Size = new System.Drawing.Size(661, 505);
            this.axCell1.TabIndex = 0;
            // 
            // BaseDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axCell1);
            this.Name = "BaseDataView";
            this.Size = new System.Drawing.Size(661, 505);
            this.SizeChanged += new System.EventHandler(this.BaseDataView_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public void LoadRTRight()
        {
            _basedataRTRight = ServerHelper.Instance.LoadRTRight(_cellWrap.Detail.Id) as BaseDataRTRight;
            if (_basedataRTRight == null)
            {
                _basedataRTRight = new BaseDataRTRight();
            }
        }
        public BaseDataView(PELRILOR.Model.FormListInfo detail, BaseDataRTRight right)
        {
            this._basedataRTRight = right;
            InitializeComponent();
            CellWrap.ECellLogin(this.axCell1);
            
            this.axCell1.SetCellControl(2, true);

            this.axCell1.ShowSheetLabel(0, 0);
            this.axCell1.ShowPageBreak(0);
            this.axCell1.WndBkColor = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.White);
            this.axCell1.AllowDragdrop = false;
            this.axCell1.AllowExtend = false;
            this.axCell1.ShowSideLabel(0, 0);

            this.axCell1.SetCellString(1, 0, 0, "数据项名称");
            this.axCell1.SetCellString(2, 0, 0, "格式");
            this.axCell1.SetCellString(3, 0, 0, "其他");
            this.axCell1.SetCellString(4, 0, 0, "唯一");
            this.axCell1.SetCellString(5, 0, 0, "必填");
            this.axCell1.SetCellString(6, 0, 0, "示例");
            this.axCell1.SetCols(7, 0);
            this.axCell1.RdonlyCellColor = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.White);

            this.axCell1.SetRows(1, 0);
            this.axCell1.SetSelectMode(0, 2);

            this.axCell1.SelChanged += new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEventHandler(axCell1_SelChanged);
            this.axCell1.SelChanging += new AxCELL50Lib_ECELL._DCell2000Events_SelChangingEventHandler(axCell1_SelChanging);

            int imageindex = this.axCell1.AddImage(ServerHelper.S_AppPath+"image_sample.jpg");
            this.axCell1.AddFloatIcon("xx", imageindex, 2, 0, 0, string.Empty);
            
            _cellWrap = new CellWrap(this.axCell1);
            _cellWrap.Detail = detail;
            _cellWrap.EnableText(6, 1, true);
            
        }
        public event AxCELL50Lib_ECELL._DCell2000Events_SelChangingEventHandler CellSelChanging;
        void axCell1_SelChanging(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangingEvent e)
        {
            if (PickingCell)
            {
                return;
            }
            this.CellSelChanging(this,e);
        }

        public CellWrap BillCell
        {
            get { return _cellWrap; }
        }
        public bool IsDirty
        {
            get
            {
                return _bDirty || 1 == axCell1.IsModified();
            }
        }
        public void Activate(bool bChangeRibbon)
        {
            if (bChangeRibbon)
            {
                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.bTabItemVisible = true;
                e.dataInfo = _cellWrap.Detail;
                e.dockView = this;
                this.BaseDataViewViewActivate.Invoke(this, e);
            }
        }

        public void Deactivate(bool bChangeRibbon)
        {
            if (bChangeRibbon)
            {
                DockViewActivateEventArgs e = new DockViewActivateEventArgs();
                e.dataInfo = _cellWrap.Detail;
                e.dockView = this;
                this.BaseDataViewViewActivate.Invoke(this, e);
            }
        }

        public Guid Owner
        {
            get { return _cellWrap.Detail.Bpid; }
        }
        public Guid MyId
        {
            get { return this.FormID; }
        }

        public bool Close()
        {
            Telerik.WinControls.Docking.UserDockForm frm = this.Parent as Telerik.WinControls.Docking.UserDockForm;
            frm.Close();
            return true;
        }
        public string Monicker
        {
            get
            {
                return _cellWrap.Detail.FormName;
            }
            set
            {
                if (_cellWrap.Detail.FormName == value)
                {
                    return;
                }
                _cellWrap.Detail.FormName = value;
                _bDirty = true;
            }
        }
        public bool Save(bool bBeforeClosing)
        {
            BaseDataView _this = this;
            if (ServerHelper.Instance.BillServer.ExistFormName(_cellWrap.Detail.FormName, _cellWrap.Detail.Id))
            {
                RadUIUtility.S_ShowMessageBox(this, "报表名字已经被使用，请重启一个！");
                BaseDataSettingDlg dlg = BaseDataSettingDlg.S_Singleton(_this);
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _this.Monicker = dlg.BillName;
                    _this.RTRight = dlg.RTRight;

                    if (!bBeforeClosing)
                    {
                        this.Parent.Text = dlg.BillName;
                    }
                }
                if (ServerHelper.Instance.BillServer.ExistFormName(_cellWrap.Detail.FormName, _cellWrap.Detail.Id))
                {
                    return false;
                }
            }
            if (!_cellWrap.CheckUDF2Vld())
            {
                return false;
            }
            if (_cellWrap.Detail.UpdUserid == Guid.Empty)
            {
                string strTitle = "保存后是否发布？";
                string strCaption = "ECell设计器";
                MessageBoxButtons btns = MessageBoxButtons.YesNo;
                DialogResult dlgResult = System.Windows.Forms.MessageBox.Show(this, strTitle, strCaption, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dlgResult == DialogResult.Yes)
                {
                    _cellWrap.Detail.WebUse = (short)0x01;
                }
                else
                {
                    _cellWrap.Detail.WebUse = (short)0x00;
                }
            }
            Loading loading = new Loading();
            loading.LoadOpen(this);


            try
            {
                loading.Progress("开始保存", 5);
                _bDirty = true;
                loading.Progress("开始保存", 20);
                List<PELRILOR.Model.CellTypeInfo> cellTypeInfos = _cellWrap.CellTypeInfos;
                _this._cellWrap.PreSaveUDF2();
                loading.Progress("保存基础数据...", 30);
                if (_cellWrap.Detail.UpdUserid != Guid.Empty)
                {
                    _cellWrap.Detail.WebUse = (ServerHelper.Instance.IsBillPublish(_cellWrap.Detail.Id) ? (short)1 : (short)0);
                }
                PELRILOR.Model.FormCellInfo cellData = _this._cellWrap.CellData;
                ServerHelper.Instance.BillServer.SaveBaseData(_cellWrap.Detail, cellData, cellTypeInfos);
                loading.Progress("保存取数函数...", 50);

                var lstFuns = new List<PELRILOR.Model.UserFunctionsInfo>();
                var lstParams = new List<PELRILOR.Model.FunParameterInfo>();
                var lstFilters = new List<PELRILOR.Model.FunFilterInfo>();

                foreach (UserDefineFun2 udf2 in _this._cellWrap.UDF2s)
                {
                    lstFuns.Add(udf2.FunInfo);
                    udf2.GetParams(lstParams);
                    udf2.GetFilters(lstFilters);
                }

                loading.Progress("保存取数函数...", 60);
                ServerHelper.Instance.BillServer.SaveFun2(_this._cellWrap.FormID, lstFuns, lstParams, lstFilters);
                loading.Progress("保存权限...", 70);
                if (_cellWrap.Detail.UpdUserid == Guid.Empty)
                {
                    DockViewActivateEventArgs ev = new DockViewActivateEventArgs();
                    ev.dataInfo = _cellWrap.Detail;
                    this.AddBaseData2Tree.Invoke(this, ev);
                    _cellWrap.Detail.UpdUserid = ServerHelper.Instance.CurrentUserId;
                }
                loading.Progress("保存权限...", 85);
                ServerHelper.Instance.SaveRTRight(_cellWrap.Detail, RTRight);
                loading.Progress("保存权限...", 95);
                BusinessDesignPage2.S_Singleton.ChangeBaseDataName(_cellWrap.Detail.Bpid, _cellWrap.Detail.Id, _cellWrap.Detail.FormName);
                this._bDirty = false;
                ServerHelper.Instance.ECellSystem.Refresh();
                loading.Progress("保存成功", 100);
                loading.LoadClose(this);

            }
            catch (PELRILOR.Common.Exceptions.WarningException wexp)
            {
                loading.LoadClose(this);
                RadUIUtility.S_ErrorMessageBox(this, wexp.Message);
                return false;
            }
            catch (PELRILOR.Common.Exceptions.ErrorException eexp)
            {
                loading.LoadClose(this);
                RadUIUtility.S_ErrorMessageBox(this, eexp.Message);
                return false;
            }
            catch (Exception exp)
            {
                loading.LoadClose(this);
                RadUIUtility.S_ErrorMessageBox(this, exp.Message);
                return false;
            }
            return true;
        }


        public void ReleaseAccessLock()
        {
            ServerHelper.Instance.BillServer.CloseForm(_cellWrap.Detail.Id);
        }
        public DockViewActivateEventHandler DockViewActivateEvent
        {
            get { return this.BaseDataViewViewActivate; }
        }


        public bool PreDeactivate()
        {
            return true;
        }
        private void setRow(int nRow)
        {
            this.axCell1.SetCellInput(1, nRow, 0, 5);
            this.axCell1.SetCellInput(2, nRow, 0, 5);
            this.axCell1.SetCellString(2, nRow, 0, "文本");
            this.axCell1.SetCellInput(3, nRow, 0, 5);
            this.axCell1.SetCellInput(4, nRow, 0, 5);
            this.axCell1.SetCellInput(5, nRow, 0, 5);
            this.axCell1.SetCellString(4, nRow, 0, "否");
            this.axCell1.SetCellString(5, nRow, 0, "否");

            _cellWrap.EnableText(6, nRow, true);

            this.axCell1.SetCellNote(1, nRow, 0, Guid.NewGuid().ToString());
            axCell1.MoveToCell(1, nRow);
            
        }
        internal short Depth
        {
            get { return _cellWrap.Detail.Depth; } 
            set { _cellWrap.Detail.Depth = value; }
        }
        public bool IsNameAlreadyUsed(string strName)
        {
            if (string.IsNullOrEmpty(strName))
            {
                return true;
            }
            if (strName.IndexOfAny(new char[2] { ' ', '\t' }) != -1)
            {
                return true;
            }
            int nRows = this.axCell1.GetRows(0);
            for (int i = 1; i < nRows; i++)
            {
                string strTemp = this.axCell1.GetCellString(1, i, 0);
                if (strTemp == strName)
                {
                    return true;
                }
            }
            return false;
        }
        public bool IsNameAlreadyUsed(string strName, string oldName)
        {
            if (string.IsNullOrEmpty(strName))
            {
                return true;
            }
            if (strName.IndexOfAny(new char[2] { ' ', '\t' }) != -1)
            {
                return true;
            }
            int nRows = this.axCell1.GetRows(0);
            for (int i = 1; i < nRows; i++)
            {
                string strTemp = this.axCell1.GetCellString(1, i, 0);
                if (strTemp != oldName && strTemp == strName)
                {
                    return true;
                }
            }
            return false;
        }
        public string GetCurrentName()
        {
            int nRow = this.axCell1.GetCurrentRow();
            string name = string.Empty;
            if (nRow > 0)
            {
                name = this.axCell1.GetCellString(1, nRow, 0);
            }
            return name;
        }
        internal void AddData(string strName)
        {
            int nRow = this.axCell1.GetRows(0);
            this.axCell1.InsertCleanRow(nRow, 1, 0);
            this.setRow(nRow);
            this.axCell1.SetCellString(1, nRow, 0, strName);
            this.axCell1.SelectRange(1, nRow, 6, nRow);

        }
        internal void Rename(string strName)
        {
            int nRow = this.axCell1.GetCurrentRow();
            if (nRow > 0)
            {
                this.axCell1.SetCellString(1, nRow, 0, strName);
            }
        }
        internal void DeleteData()
        {
            int nRow = CellWrap.GetFirstSelectRow(this.axCell1);
            if (nRow > 0)
            {
                int nNetRow = CellWrap.GetNextRow(this.axCell1, nRow);
                this.axCell1.DeleteRow(nRow, 1, 0);
                this.axCell1.SelectRange(1, nNetRow, 6, nNetRow);
            }

        }
        internal void Insert(string strName)
        {
            int nRow = CellWrap.GetFirstSelectRow(this.axCell1);
            if (nRow > 0)
            {
                this.axCell1.InsertCleanRow(nRow, 1, 0);
                this.setRow(nRow);
                this.axCell1.SetCellString(1, nRow, 0, strName);
                this.axCell1.SelectRange(1, nRow, 6, nRow);

            }

        }
        internal void Necessary(Telerik.WinControls.Enumerations.ToggleState toggleState)
        {
            if (_cellWrap.SelChanging)
            {
                return;
            }
            int nRow = this.axCell1.GetCurrentRow();
            switch (nRow)
            {
                case 0:
                    return;
            }
            switch (toggleState)
            {
                case Telerik.WinControls.Enumerations.ToggleState.On:
                    this.axCell1.SetCellString(5, nRow, 0, "是");
                    break;
                case Telerik.WinControls.Enumerations.ToggleState.Off:
                    this.axCell1.SetCellString(5, nRow, 0, "否");
                    break;
            }
        }
        internal void Only(Telerik.WinControls.Enumerations.ToggleState toggleState)
        {
            if (_cellWrap.SelChanging)
            {
                return;
            }
            int nRow = this.axCell1.GetCurrentRow();
            switch (nRow)
            {
                case 0:
                    return;
            }
            switch (toggleState)
            {
                case Telerik.WinControls.Enumerations.ToggleState.On:
                    this.axCell1.SetCellString(4, nRow, 0, "是");
                    break;
                case Telerik.WinControls.Enumerations.ToggleState.Off:
                    this.axCell1.SetCellString(4, nRow, 0, "否");
                    break;
            }
        }

        
        public Guid FormID
        {
            get { return this._cellWrap.FormID; }
        }
        bool _bDeleted;
        public bool WithoutSave
        {
            set
            {
                _bDeleted = value;
            }
        }
        public void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_bDeleted)
            {
                return;
            }

            ISave _this = this as ISave;
            if (_this != null)
            {
                if (_this.IsDirty)
                {
                    string strTitle = "是否保存对基础档案的修改?";
                    string strCaption = "ECell设计器";
                    MessageBoxButtons btns = MessageBoxButtons.YesNoCancel;
                    DialogResult dlgResult = MessageBox.Show(this, strTitle, strCaption, btns, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    switch (dlgResult)
                    {
                        case DialogResult.Yes:
                            {
                                if (!_cellWrap.CheckUDF2Vld())
                                {
                                    e.Cancel = true;
                                    break;
                                }
                                e.Cancel = !_this.Save(true);
                                break;
                            }
                        case DialogResult.No:
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
            if (!e.Cancel)
            {
                _this.ReleaseAccessLock();
            }
        }

        protected event ExcelEditSelCellChangedEventHandler OnExcelEditSelCellChanged;
        public ExcelEditSelCellChangedEventHandler ExcelEditSelCellChanged
        {
            get { return this.OnExcelEditSelCellChanged; }
            set { this.OnExcelEditSelCellChanged = value; }
        }


        //选中的单元格发生变化
        void axCell1_SelChanged(object sender, AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e)
        {
            if (this.axCell1.GetRows(0) == 1)
            {
                this.OnUIEnabledEvent(this, new UIEnabledEventArgs(null, "basedata"));
                return;
            }
            _cellWrap.SelChanging = true;
            _cellWrap.NewCoordinate = new System.Drawing.Point(e.newrow, e.newcol);
            _cellWrap.OldCoordinate = new System.Drawing.Point(e.oldrow, e.oldcol);
            ExcelEditSelCellChangedEventArgs args = CellBasePage.S_GetCellExcelEditSelCellChangedEventArgs(_cellWrap, 6, e.newrow);
            args.bBaseDataOnly = this.axCell1.GetCellString(4, e.newrow, 0) == "是";
            args.bBaseDataNecessary = this.axCell1.GetCellString(5, e.newrow, 0) == "是";
            this.OnExcelEditSelCellChanged(this, args);

            UIEnabledEventArgs uiargs = new UIEnabledEventArgs(e.newrow == 0 ? null : this, "basedata");
            this.OnUIEnabledEvent(this, uiargs);
            _cellWrap.SelChanging = false;
        }
        public void DockSelectChanged_ChangeUI()
        {
            int nCurRow = 0;
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            
            if (selRows.Count > 0)
            {
                nCurRow = selRows[0];
            }
            AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent e = new AxCELL50Lib_ECELL._DCell2000Events_SelChangedEvent(1, nCurRow, 1, nCurRow);
            axCell1_SelChanged(this.axCell1, e);
        }
        
        public string CellCurrencySymbol
        {
            get
            {
                return _cellWrap.GetCellCurrencySymbol(6,this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                _cellWrap.SetCellCurrencySymbol(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public CellWrap.Minus CellMinus
        {
            get
            {
                return _cellWrap.GetCellMinus(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                _cellWrap.SetCellMinus(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool Percent
        {
            get
            {
                return _cellWrap.IsCellPercent(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                _cellWrap.EnableCellPercent(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool Science
        {
            get
            {
                return _cellWrap.IsScience(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                _cellWrap.EnableScience(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");

            }
        }

        public bool Number
        {
            get
            {
                return _cellWrap.IsNumber(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnableNumber(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool Text
        {
            get
            {
                return _cellWrap.IsText(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnableText(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool LongText
        {
            get
            {
                return _cellWrap.IsLongText(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnableLongText(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");

            }
        }
        public bool Password
        {
            get
            {
                return _cellWrap.IsPassword(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnablePassword(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool SingleLine
        {
            get
            {
                return _cellWrap.IsSingleLine(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnableSingleLine(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool HyperLink
        {
            get
            {
                return _cellWrap.IsHyperLink(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnableHyperLink(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool KilobitSeparator
        {
            get
            {
                return _cellWrap.IsKilobitSeparator(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.EnableKilobitSeparator(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public int CellDigital
        {
            get
            {
                return _cellWrap.GetCellDigital(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.SetCellDigital(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");

            }
        }


        public CellWrap.CapitalType CapitalType
        {
            get
            {
                return _cellWrap.GetCellCapitalType(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.SetCellCapitalType(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public int Date
        {
            get
            {
                return _cellWrap.GetCellDateStyle(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.SetCellDateStyle(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public int Time
        {
            get
            {
                return _cellWrap.GetCellTimeStyle(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.SetCellTimeStyle(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }

        public int BarCode
        {
            get
            {
                return _cellWrap.GetBarCodeCell(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.SetBarCodeCell(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public int Checkbox
        {
            get
            {
                return _cellWrap.GetCheckbox(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                this._cellWrap.SetCheckbox(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }
        public bool EnableRadioHorizon
        {
            get
            {
                return _cellWrap.IsRadioHorizon(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nsheet = 6;
                int nRow = 0;
                if (_cellWrap.SelChanging)
                {
                    nRow = _cellWrap.NewCoordinate.X;
                }
                else
                {
                    nRow = this.axCell1.GetCurrentRow();
                }
                
                string note = this._cellWrap.GetRadio(nsheet, nRow);
                this._cellWrap.CellControl.SetRadioCell2(6, nRow, 0, note, value ? 1 : 0);
                this.axCell1.EndRecordAction("");
            }
        }

        //设置枚举
        public void SetRadio(IList<string> value, bool bHorizon)
        {
            this.axCell1.BeginRecordAction();
            string strTemp = "";
            foreach (string str in value)
            {
                strTemp += str + "\r\n";
            }
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetRadio(6, nRow, strTemp, bHorizon);
            this.markDataType(nRow);
            this.axCell1.EndRecordAction("");

        }
        //获取枚举
        public IList<string> GetRadio()
        {
            string strTemp = this._cellWrap.GetRadio(6, this.GetCurrentRow());
            System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
            foreach (string str in strTemp.Split('\n'))
            {
                string strRet = str.TrimEnd('\r');
                if (!string.IsNullOrEmpty(strRet))
                {
                    ret.Add(strRet);
                }
            }
            return ret;
        }
        //设置下拉列表
        public void SetDroplistCellType(bool bAllowInput)
        {
            this.axCell1.EnableUndo(0);
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetDroplistCellType(6, nRow, bAllowInput);
            this.axCell1.EnableUndo(1);
        }
        //获取下拉列表的类型
        public bool GetDroplistCellType()
        {
            return _cellWrap.GetDroplistCellType(6, this.GetCurrentRow());
        }
        public IList<string> GetDropList()
        {
            string strTemp = this._cellWrap.GetDropList(6, this.GetCurrentRow());
            System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
            foreach (string str in strTemp.Split('\n'))
            {
                string strRet = str.TrimEnd('\r');
                if (!string.IsNullOrEmpty(strRet))
                {
                    ret.Add(strRet);
                }
            }
            return ret;
        }
        //设置下拉列表
        public void SetDropList(IList<string> value)
        {
            this.axCell1.EnableUndo(0);
            string strTemp = "";
            foreach (string str in value)
            {
                strTemp += str + "\r\n";
            }
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetDropList(6, nRow, strTemp, false);
            this.markDataType(nRow);
            this.axCell1.EnableUndo(1);
        }
        public string DropTree
        {
            get
            {
                return _cellWrap.GetDropTree(6, this.GetCurrentRow());
            }
            set
            {
                this.axCell1.BeginRecordAction();
                int nRow = this.axCell1.GetCurrentRow();
                _cellWrap.SetDropTree(6, nRow, value);
                this.markDataType(nRow);
                this.axCell1.EndRecordAction("");
            }
        }

        //获取引用资源维护
        public UserDefineFun2 GetRefRadio()
        {
            return _cellWrap.GetRefRadio(6, this.GetCurrentRow());
        }
        public void SetRefRadioTemp(Guid refSourceid, short nRefType, string szType, bool bHorizon)
        {
            this.axCell1.EnableUndo(0);
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetRefRadio(6, nRow, nRefType, refSourceid, szType, bHorizon);
            this.axCell1.EnableUndo(1);
        }
        //设置引用资源维护
        public void SetRefRadio(PELRILOR.Model.FieldMapInfo refColumn)
        {
            this.axCell1.EnableUndo(0);
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetRefRadio(6, nRow, refColumn);
            this.markDataType(nRow);
            this.axCell1.EnableUndo(1);
        }
        public void SetRefRadioCondition(string strCondition)
        {
            this.axCell1.EnableUndo(0);
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetRefRadioCondition(6, nRow, strCondition);
            this.axCell1.EnableUndo(1);
        }
        public void SetRefRadioCondition(Guid conditionId)
        {
            this.axCell1.EnableUndo(0);
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetRefRadioCondition(6, nRow, conditionId);
            this.axCell1.EnableUndo(1);
        }
        public void SetRefRadio(bool bDistinct)
        {
            this.axCell1.EnableUndo(0);
            int nRow = this.axCell1.GetCurrentRow();
            _cellWrap.SetRefRadio(6, nRow, bDistinct);
            this.axCell1.EnableUndo(1);

        }
        private bool _bPickingCell;
        public bool PickingCell
        {
            get { return _bPickingCell; }
            set { _bPickingCell = value; }
        }
        //设置资源维护下拉列表
        public void SetRefDropDownList(PELRILOR.Model.FieldMapInfo refColumn)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetRefDropDown(6, nRow, refColumn);
            }
            this.axCell1.EnableUndo(1);
        }
        public void SetRefDropDownListCondition(string strCondition)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetRefDropDownCondition(6, nRow, strCondition);
            }
            this.axCell1.EnableUndo(1);
        }
        public void SetConditionOperate(PELRILOR.Model.OpSignType op)
        {
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetConditionOperate(6, nRow,op);
            }

        }
        public void SetRefDropDownListCondition(Guid conditionId)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetRefDropDownCondition(6, nRow, conditionId);
            }
            this.axCell1.EnableUndo(1);
        }
        public void SetRefDropDownList(bool bDistinct)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetRefDropDown(6, nRow, bDistinct);
            }
            this.axCell1.EnableUndo(1);
        }
        //获取资源维护下拉列表
        public UserDefineFun2 GetRefDropDownList()
        {
            return _cellWrap.GetRefDropDown(6, this.GetCurrentRow());
        }
        //设置资源维护下拉列表类型
        public void RefDropDownListType(string type, bool bAllowInput)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetRefDropDownType(6, nRow, type, bAllowInput);
            }
            this.axCell1.EnableUndo(1);
        }
        //设置流水号
        public void SetAutoSNToCell(string RuleId, string rulename)
        {
        }
        //获取流水号
        public Guid GetAutoSNToCell()
        {
            return Guid.Empty;
        }

        //设置图片
        public void SetImage(int layout, int extend, string strPath, string typeRestrict, decimal sizeRestrict)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetImage(6, nRow, layout, extend, strPath, typeRestrict, sizeRestrict);
                markDataType(nRow);
            }
            this.axCell1.EnableUndo(1);
        }
        public void GetImage(out int layout, out int extend, out string typeRestrict, out decimal sizeRestrict)
        {
            _cellWrap.GetImage(6, this.GetCurrentRow(), out layout, out extend, out typeRestrict, out sizeRestrict);
        }

        //设置附件
        public void SetFile(string typeRestrict, decimal sizeRestrict)
        {
            this.axCell1.EnableUndo(0);
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetFile(6, nRow, typeRestrict, sizeRestrict);
                markDataType(nRow);
            }
            this.axCell1.EnableUndo(1);

        }
        public void GetFile(out string typeRestrict, out decimal sizeRestrict)
        {
            int nsheet = 6;
            _cellWrap.GetFile(nsheet, this.GetCurrentRow(), out typeRestrict, out sizeRestrict);
        }

        public bool ShowGridLine
        {
            get
            {
                return _cellWrap.ShowGridLine;
            }
            set
            {
                _cellWrap.ShowGridLine = value;
            }
        }

        public void SetVld(int nCheckType, int cmpType, string strMin, bool bMergeMin, string strMax, bool bMergeMax, bool ignoreNullValue)
        {
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
            {
                _cellWrap.SetVld(6, nRow, nCheckType, cmpType, strMin, bMergeMin, strMax, bMergeMax, ignoreNullValue);
            }
        }
        public bool GetVld(out int nCheckType, out int cmpType, out string strMin, out bool bMergeMin, out string strMax, out bool bMergeMax, out bool ignoreNullValue)
        {
            return _cellWrap.GetVld(6, this.GetCurrentRow(), out nCheckType, out cmpType, out strMin, out bMergeMin, out strMax, out bMergeMax, out ignoreNullValue);
        }

        //设置校验提示
        public void SetVldInput(string title, string content)
        {
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
                _cellWrap.SetVldInput(6, nRow, title, content);
        }
        //获取校验提示
        public bool GetVldInput(out string title, out string content)
        {
            return _cellWrap.GetVldInput(6, this.GetCurrentRow(), out title, out content);
        }
        //设置校验错误
        public void SetVldError(string title, string content, int errortype)
        {
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int nRow in selRows)
                _cellWrap.SetVldError(6, nRow, title, content, errortype);
        }
        //获取校验错误
        public bool GetVldError(out string title, out string content, out int errortype)
        {
            return _cellWrap.GetVldError(6, this.GetCurrentRow(), out title, out content, out errortype);
        }
        /// <summary>
        /// 针对可能出现的选择区域发生变化，当前页实际还没有激活的情况下，
        /// 得到当前行的方法。
        /// </summary>
        /// <returns></returns>
        private int GetCurrentRow()
        {
            int nRow = 0;
            if (_cellWrap.SelChanging)
            {
                nRow = _cellWrap.NewCoordinate.X;
            }
            else
            {
                nRow = this.axCell1.GetCurrentRow();
            }
            return nRow;

        }

        private void markDataType(int row)
        {
            ExcelEditSelCellChangedEventArgs args = CellBasePage.S_GetCellExcelEditSelCellChangedEventArgs(this._cellWrap, 6, row);
            string prName = CellBasePage.S_GetPrimaryFormatName(args);
            this.axCell1.SetCellString(2, row, 0, prName);
        }

        private void BaseDataView_SizeChanged(object sender, EventArgs e)
        {
            int nw = this.axCell1.Width / 6 - 1;
            this.axCell1.SetColWidth(1, nw, 1, 0);
            this.axCell1.SetColWidth(1, nw, 2, 0);
            this.axCell1.SetColWidth(1, nw, 3, 0);
            this.axCell1.SetColWidth(1, nw, 4, 0);
            this.axCell1.SetColWidth(1, nw, 5, 0);
            this.axCell1.SetColWidth(1, nw, 6, 0);
        }

        public bool CanChangeType(string celltype)
        {
            System.Collections.Generic.List<int> selRows = _cellWrap.GetSelectRows();
            foreach (int index in selRows)
            {
                string strDataItemId = this.axCell1.GetCellNote(1, index, 0);
                if (string.IsNullOrEmpty(strDataItemId))
                {
                    // 默认没有内容的插入行检查不通过，无法保存有检验通过的单元格。
                    break;
                }

                int result = ServerHelper.Instance.BillServer.ConvertTypeCheckForBaseData(new Guid(strDataItemId), celltype);
                string strMessage = string.Empty;
                switch (result)
                {
                    case 1:
                        strMessage = string.Format("数据项“{0}”的数据被其它表使用！操作将被取消", this.axCell1.GetCellString(1, index, 0));
                        break;
                    case 21:
                        strMessage = string.Format("数据项“{0}”的数据不能转为数字类型！操作将被取消", this.axCell1.GetCellString(1, index, 0));
                        break;
                    case 22:
                        strMessage = string.Format("数据项“{0}”的数据不能转为日期类型！操作将被取消", this.axCell1.GetCellString(1, index, 0));
                        break;
                    case 23:
                        strMessage = "目前不支持附加表的类型转换！操作将被取消";
                        break;
                    default:
                        break;
                }
                if (!string.IsNullOrEmpty(strMessage))
                {
                    RadUIUtility.S_WarningMessageBox(this, strMessage);
                    return false;
                }
            }
            return true;
        }

        event EventHandler<UIEnabledEventArgs> OnUIEnabledEvent;
        public event EventHandler<UIEnabledEventArgs> UIEnabledEvent
        {
            add
            {
                this.OnUIEnabledEvent += value;
            }
            remove
            {
                this.OnUIEnabledEvent -= value;
            }

        }
    }
}

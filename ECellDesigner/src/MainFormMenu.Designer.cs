using System.Windows.Forms;
using Telerik.WinControls.UI;
using ECellDesigner.Properties;

namespace ECellDesigner
{
    public class MainFormMenu : Form
    {
        public System.EventHandler CurrencyMenuItem_ClickEcent;
        public System.EventHandler NegativeMenuItem_ClickEvent;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RadDropDownMenu currencyDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem82;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem32;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem72;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem73;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem74;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem75;//-把当前单元格设置为货币格式
        
        private Telerik.WinControls.UI.RadDropDownMenu negativeDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem27;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem28;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem29;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem30;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem31;
        //查找与替换下拉菜单
        private Telerik.WinControls.UI.RadDropDownMenu findDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem68;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem69;
        //清除下拉菜单
        private Telerik.WinControls.UI.RadDropDownMenu clearDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem58;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem59;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem60;
        //填充菜署下拉菜单
        private Telerik.WinControls.UI.RadDropDownMenu fillDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem62;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem63;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem64;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem65;
        private Telerik.WinControls.UI.RadDropDownMenu deleteCellDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem42;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem43;
        private Telerik.WinControls.UI.RadDropDownMenu insertCellDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem38;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem39;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem51;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem52;
        private Telerik.WinControls.UI.RadDropDownMenu formatCellDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem44;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem45;
        private FixedMenuItem fixedMenuItem1;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem7;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem46;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem47;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem48;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem49;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem50;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem84;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem85;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
        private Telerik.WinControls.UI.RadDropDownMenu sortDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem66;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem67;
        private Telerik.WinControls.UI.RadDropDownMenu mergeDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem mergeMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem mergeMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem mergeMenuItem3;
        private RadMenuItem radMenuItem1;

        public MainFormMenu()
        {
            InitializeComponent();
            this.radMenuItem48.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.radMenuItem50.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        }
        #region 单元格格式菜单
        //设置货币菜单
        public void ShowCurrencyDropMenu(Telerik.WinControls.RadItem item)
        {
            IECellType cellType = MainForm.Instance.ActivePage() as IECellType;
            if (null != cellType)
            {
                foreach (Telerik.WinControls.RadItem i in this.currencyDropDownMenu.Items)
                {
                    Telerik.WinControls.UI.RadMenuItem itemTemp1 = i as Telerik.WinControls.UI.RadMenuItem;
                    if (itemTemp1.Tag as string == cellType.CellCurrencySymbol)
                    {
                        itemTemp1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }
                    else
                    {
                        itemTemp1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }
            }
            currencyDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);

        }
        private void currencyMenuItem_Click(object sender, System.EventArgs e)
        {
            CurrencyMenuItem_ClickEcent(sender, e);
        }

        public void ShowNegativeDropMenu(Telerik.WinControls.RadItem item)
        {
            negativeDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }
        private void negativeMenuItem_Click(object sender, System.EventArgs e)
        {
            NegativeMenuItem_ClickEvent(sender, e);
        }
        #endregion

        #region 查找与替换菜单
        public void ShowFindDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.findDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }
       
        private void findDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;
                switch (item.Text)
                {
                    case "查找":
                        editSheet.Find();
                        break;
                    case "替换":
                        editSheet.Replace();
                        break;
                }
            }
        }
        #endregion
        #region 清除菜单
        //清除
        public void ShowClearDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.clearDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }

        private void clearDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;
                switch (item.Text)
                {
                    case "全部":
                        editSheet.Clear(32);
                        break;
                    case "内容":
                        editSheet.Clear(1);
                        break;
                    case "公式":
                        editSheet.Clear(2);
                        break;
                    case "批注":
                        editSheet.Clear(1000);
                        break;
                }
            }
        }
        #endregion
        #region 填充菜单
        //填充
        public void ShowFillDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.fillDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }

        private void fillDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;
                switch (item.Text)
                {
                    case "上":
                        editSheet.Fill(4);
                        break;
                    case "下":
                        editSheet.Fill(1);
                        break;
                    case "左":
                        editSheet.Fill(8);
                        break;
                    case "右":
                        editSheet.Fill(2);
                        break;
                }
            }
        }
        #endregion

        #region 插入单元格菜单
        public void ShowInsertCellDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.insertCellDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }
        public void ShowDeleteCellDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.deleteCellDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }
        #endregion

        #region 插入单元格菜单
        private void insertCellDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;
                switch (item.Text)
                {
                    case "插入行":
                        editSheet.InsertRow(0);
                        break;
                    case "在底部追加行":
                        editSheet.Rows = editSheet.Rows + 1;
                        break;
                    case "插入列":
                        editSheet.InsertCol(0);
                        break;
                    case "在右侧追加列":
                        editSheet.Cols = editSheet.Cols + 1;
                        break;
                    default:
                        RadUIUtility.S_ErrorMessageBox("不该进来！");
                        break;
                }
            }
        }
        private void deleteCellDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;
                switch (item.Text)
                {
                    case "删除行":
                        editSheet.DeleteRow(0);
                        break;
                    case "删除列":
                        editSheet.DeleteCol(0);
                        break;
                    default:
                        RadUIUtility.S_ErrorMessageBox("不该进来！");
                        break;
                }
            }
        }
        private void deleteCellDropDownMenu_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                AxCELL50Lib_ECELL.AxCell axCell = null;
                CellBasePage cell = editSheet as CellBasePage;
                if (null != cell)
                {
                    axCell = cell.BillCell.CellControl;
                }
                if (null != axCell)
                {
                    bool wholeRow = CellWrap.IsWholeRowSelect(axCell);
                    bool wholeCol = CellWrap.IsWholeColSelect(axCell);
                    //当选择的是整行或整列时----则将数组下拉菜单置灰；其余情况可以选择
                    if (wholeCol || wholeRow == true)
                    {
                        this.radMenuItem42.Enabled = wholeRow;
                        this.radMenuItem43.Enabled = wholeCol;
                    }
                    else
                    {
                        this.radMenuItem42.Enabled = true;
                        this.radMenuItem43.Enabled = true;
                    }
                }
            }
        }
        #endregion

        #region 设置单元格格式
        public void ShowFormatCellDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.formatCellDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }
        private void formatCellDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                if (this.radMenuItem44 == sender)
                {
                    //行高
                    int rowHeight = editSheet.RowHeight;
                    Input1Dlg inDlg = Input1Dlg.Singleton;
                    inDlg.RestrictInput = IntegerRestrictInput.Singleton;
                    inDlg.Title="行高";
                    inDlg.Text="行高";
                    if (rowHeight !=-1 )
                       inDlg.Input = rowHeight.ToString();
                    if (inDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if(!string.IsNullOrEmpty(inDlg.Input))
                           editSheet.RowHeight = int.Parse(inDlg.Input);
                    }
                }
                else if (this.radMenuItem45 == sender)
                {
                    //自动调整行高
                    editSheet.RowBestHeight();
                }
                else if (this.radMenuItem46 == sender)
                {
                    //列宽
                    int colWidth = editSheet.ColWidth;
                    Input1Dlg inDlg = Input1Dlg.Singleton;
                    inDlg.RestrictInput = IntegerRestrictInput.Singleton;
                    inDlg.Title = "列宽";
                    inDlg.Text = "列宽";
                    if (colWidth != -1)
                        inDlg.Input = colWidth.ToString();
                    if (inDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if(!string.IsNullOrEmpty(inDlg.Input))
                            editSheet.ColWidth = int.Parse(inDlg.Input);
                    }
                }
                else if (this.radMenuItem47 == sender)
                {
                    //自动调整列宽
                    editSheet.ColBestWidth();
                }
                else if (this.radMenuItem48 == sender)
                {
                    //保护
                    editSheet.ProtectCell = !editSheet.ProtectCell;
                }
                else if (this.radMenuItem49 == sender)
                {
                    //可打印
                    editSheet.CellPrintable = !editSheet.CellPrintable;
                }
                else if (this.radMenuItem50 == sender)
                {
                    //单元格格式
                }else if (this.radMenuItem84 == sender)
                {   //可编辑
                    editSheet.FunctionEditable = !editSheet.FunctionEditable;

                }else if (this.radMenuItem85 == sender)
                {   //重新计算
                   editSheet.FunctionAutoCalc = !editSheet.FunctionAutoCalc;

                }else if(this.radMenuItem1 == sender){//隐藏零值

                    editSheet.HideZero = !editSheet.HideZero;
                }
            
            }
        }
        private void formatCellDropDownMenu_DropDownOpening(object sender,System.ComponentModel.CancelEventArgs e)
        {
             IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            //根据保护 可打印 可编辑 重新计算设置toggle断开和接通
            if (null != editSheet)
            {
          
                //保护
                if (editSheet.ProtectCell == true)
                    this.radMenuItem48.ToggleState =  Telerik.WinControls.Enumerations.ToggleState.On;
                else
                    this.radMenuItem48.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;

                //可打印
                if (editSheet.CellPrintable == true)
                    this.radMenuItem49.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                else
                    this.radMenuItem49.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                //可编辑
                if (editSheet.FunctionEditable == true)
                    this.radMenuItem84.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                else
                    this.radMenuItem84.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                //可重新计算
                if (editSheet.FunctionAutoCalc == true)
                    this.radMenuItem85.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                else
                    this.radMenuItem85.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;

                //隐藏零值
                if (editSheet.HideZero == true)
                    radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                else
                    radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }
        #endregion
        #region 排序菜单
        public void ShowSortDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.sortDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }

        private void sortDropDownMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = sender as Telerik.WinControls.UI.RadMenuItem;
                switch (item.Text)
                {
                    case "升序":
                        editSheet.Sort(true);
                        break;
                    case "降序":
                        editSheet.Sort(false);
                        break;
                }
            }

        }
        #endregion

        #region 合并菜单

        public void ShowMergeDropDownMenu(Telerik.WinControls.RadItem item)
        {
            this.mergeDropDownMenu.Show(item, 0, Telerik.WinControls.UI.RadDirection.Down);
        }

        private void MergeMenuItem_Click(object sender, System.EventArgs e)
        {
            IExcelEdit editSheet = MainForm.Instance.ActivePage() as IExcelEdit;
            if (null != editSheet)
            {
                Telerik.WinControls.UI.RadMenuItem item = (Telerik.WinControls.UI.RadMenuItem)sender;
                if (item == this.mergeMenuItem1)
                {
                    editSheet.MergeCellsWithoutAlignMiddle();
                }
                else if (item == this.mergeMenuItem2)
                {
                    editSheet.MergeCellsByRow();
                }
                else if (item == this.mergeMenuItem3)
                {
                    editSheet.UnmergeCells();
                }
            }
        }
         #endregion
        
       
      

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.currencyDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem82 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem72 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem32 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem73 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem74 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem75 = new Telerik.WinControls.UI.RadMenuItem();
            this.negativeDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem27 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem28 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem29 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem30 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem31 = new Telerik.WinControls.UI.RadMenuItem();
            this.findDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem68 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem69 = new Telerik.WinControls.UI.RadMenuItem();
            this.clearDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem58 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem59 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem60 = new Telerik.WinControls.UI.RadMenuItem();
            this.fillDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem62 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem63 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem64 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem65 = new Telerik.WinControls.UI.RadMenuItem();
            this.deleteCellDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem42 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem43 = new Telerik.WinControls.UI.RadMenuItem();
            this.insertCellDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem38 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem51 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem39 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem52 = new Telerik.WinControls.UI.RadMenuItem();
            this.formatCellDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.fixedMenuItem1 = new ECellDesigner.FixedMenuItem();
            this.radMenuItem44 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem45 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem46 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem47 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem48 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem49 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem7 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem84 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem85 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItem50 = new Telerik.WinControls.UI.RadMenuItem();
            this.sortDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem66 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem67 = new Telerik.WinControls.UI.RadMenuItem();
            this.mergeDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.mergeMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.mergeMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.mergeMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();

            ((System.ComponentModel.ISupportInitialize)(this.currencyDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fillDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteCellDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertCellDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatCellDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mergeDropDownMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // currencyDropDownMenu
            // 
            this.currencyDropDownMenu.AnimationEnabled = false;
            this.currencyDropDownMenu.AnimationFrames = 4;
            this.currencyDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.currencyDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem82,this.radMenuItem72,this.radMenuItem32,
            this.radMenuItem73,this.radMenuItem74,this.radMenuItem75});
            this.currencyDropDownMenu.Location = new System.Drawing.Point(-12, -110);
            this.currencyDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.currencyDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.currencyDropDownMenu.Name = "currencyDropDownMenu";
            this.currencyDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.currencyDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.currencyDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.currencyDropDownMenu.TabIndex = 0;
            this.currencyDropDownMenu.Text = "radDropDownMenu1";
            this.currencyDropDownMenu.Visible = false;
            // 
            // radMenuItem82
            // 
            this.radMenuItem82.Class = "RadMenuItem";
            this.radMenuItem82.DescriptionText = "";
            this.radMenuItem82.HasTwoColumnDropDown = false;
            this.radMenuItem82.IsMainMenuItem = false;
            this.radMenuItem82.Tag = "";
            this.radMenuItem82.Text = "无";
            this.radMenuItem82.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem82.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem82.Click += new System.EventHandler(this.currencyMenuItem_Click);
            // 
            // radMenuItem72
            // 
            this.radMenuItem72.Class = "RadMenuItem";
            this.radMenuItem72.DescriptionText = "";
            this.radMenuItem72.HasTwoColumnDropDown = false;
            this.radMenuItem72.IsMainMenuItem = false;
            this.radMenuItem72.Tag = "￥";
            this.radMenuItem72.Text = "￥人民币";
            this.radMenuItem72.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem72.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem72.Click += new System.EventHandler(this.currencyMenuItem_Click);
            // 
            // radMenuItem32
            // 
            this.radMenuItem32.Class = "RadMenuItem";
            this.radMenuItem32.DescriptionText = "";
            this.radMenuItem32.HasTwoColumnDropDown = false;
            this.radMenuItem32.IsMainMenuItem = false;
            this.radMenuItem32.Tag = "$";
            this.radMenuItem32.Text = "$美元";
            this.radMenuItem32.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem32.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem32.Click += new System.EventHandler(this.currencyMenuItem_Click);
            // 
            // radMenuItem73
            // 
            this.radMenuItem73.Class = "RadMenuItem";
            this.radMenuItem73.DescriptionText = "";
            this.radMenuItem73.HasTwoColumnDropDown = false;
            this.radMenuItem73.IsMainMenuItem = false;
            this.radMenuItem73.Tag = "€";
            this.radMenuItem73.Text = "€欧元";
            this.radMenuItem73.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem73.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem73.Click += new System.EventHandler(this.currencyMenuItem_Click);
            // 
            // radMenuItem74
            // 
            this.radMenuItem74.Class = "RadMenuItem";
            this.radMenuItem74.DescriptionText = "";
            this.radMenuItem74.HasTwoColumnDropDown = false;
            this.radMenuItem74.IsMainMenuItem = false;
            this.radMenuItem74.Tag = "￡";
            this.radMenuItem74.Text = "￡英镑";
            this.radMenuItem74.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem74.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem74.Click += new System.EventHandler(this.currencyMenuItem_Click);
            // 
            // radMenuItem75
            // 
            this.radMenuItem75.Class = "RadMenuItem";
            this.radMenuItem75.DescriptionText = "";
            this.radMenuItem75.HasTwoColumnDropDown = false;
            this.radMenuItem75.IsMainMenuItem = false;
            this.radMenuItem75.Tag = "¥";
            this.radMenuItem75.Text = "¥日元";
            this.radMenuItem75.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem75.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem75.Click += new System.EventHandler(this.currencyMenuItem_Click);
            // 
            // negativeDropDownMenu
            // 
            this.negativeDropDownMenu.AnimationEnabled = false;
            this.negativeDropDownMenu.AnimationFrames = 4;
            this.negativeDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.negativeDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem27,this.radMenuItem28,this.radMenuItem29,
            this.radMenuItem30,this.radMenuItem31});
            this.negativeDropDownMenu.Location = new System.Drawing.Point(-15, -135);
            this.negativeDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.negativeDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.negativeDropDownMenu.Name = "negativeDropDownMenu";
            this.negativeDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.negativeDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.negativeDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.negativeDropDownMenu.TabIndex = 0;
            this.negativeDropDownMenu.Text = "radDropDownMenu1";
            this.negativeDropDownMenu.Visible = false;
            // 
            // radMenuItem27
            // 
            this.radMenuItem27.Class = "RadMenuItem";
            this.radMenuItem27.DescriptionText = "";
            this.radMenuItem27.HasTwoColumnDropDown = false;
            this.radMenuItem27.IsMainMenuItem = false;
            this.radMenuItem27.Tag = "1";
            this.radMenuItem27.Text = "-1";
            this.radMenuItem27.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem27.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem27.Click += new System.EventHandler(this.negativeMenuItem_Click);
            // 
            // radMenuItem28
            // 
            this.radMenuItem28.Class = "RadMenuItem";
            this.radMenuItem28.DescriptionText = "";
            this.radMenuItem28.HasTwoColumnDropDown = false;
            this.radMenuItem28.IsMainMenuItem = false;
            this.radMenuItem28.Tag = "2";
            this.radMenuItem28.Text = "(1)";
            this.radMenuItem28.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem28.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem28.Click += new System.EventHandler(this.negativeMenuItem_Click);
            // 
            // radMenuItem29
            // 
            this.radMenuItem29.Class = "RadMenuItem";
            this.radMenuItem29.DescriptionText = "";
            this.radMenuItem29.ForeColor = System.Drawing.Color.Red;
            this.radMenuItem29.HasTwoColumnDropDown = false;
            this.radMenuItem29.IsMainMenuItem = false;
            this.radMenuItem29.Tag = "3";
            this.radMenuItem29.Text = "(1)";
            this.radMenuItem29.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem29.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem29.Click += new System.EventHandler(this.negativeMenuItem_Click);
            // 
            // radMenuItem30
            // 
            this.radMenuItem30.Class = "RadMenuItem";
            this.radMenuItem30.DescriptionText = "";
            this.radMenuItem30.ForeColor = System.Drawing.Color.Red;
            this.radMenuItem30.HasTwoColumnDropDown = false;
            this.radMenuItem30.IsMainMenuItem = false;
            this.radMenuItem30.Tag = "4";
            this.radMenuItem30.Text = "1";
            this.radMenuItem30.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem30.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem30.Click += new System.EventHandler(this.negativeMenuItem_Click);
            // 
            // radMenuItem31
            // 
            this.radMenuItem31.Class = "RadMenuItem";
            this.radMenuItem31.DescriptionText = "";
            this.radMenuItem31.ForeColor = System.Drawing.Color.Red;
            this.radMenuItem31.HasTwoColumnDropDown = false;
            this.radMenuItem31.IsMainMenuItem = false;
            this.radMenuItem31.Tag = "5";
            this.radMenuItem31.Text = "-1";
            this.radMenuItem31.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem31.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem31.Click += new System.EventHandler(this.negativeMenuItem_Click);
            // 
            // findDropDownMenu
            // 
            this.findDropDownMenu.AnimationEnabled = false;
            this.findDropDownMenu.AnimationFrames = 4;
            this.findDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.findDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem68,this.radMenuItem69});
            this.findDropDownMenu.Location = new System.Drawing.Point(-12, -108);
            this.findDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.findDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.findDropDownMenu.Name = "findDropDownMenu";
            this.findDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.findDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.findDropDownMenu.Size = new System.Drawing.Size(63, 50);
            this.findDropDownMenu.TabIndex = 0;
            this.findDropDownMenu.Text = "radDropDownMenu1";
            this.findDropDownMenu.Visible = false;
            // 
            // radMenuItem68
            // 
            this.radMenuItem68.Class = "RadMenuItem";
            this.radMenuItem68.DescriptionText = "";
            this.radMenuItem68.HasTwoColumnDropDown = false;
            this.radMenuItem68.IsMainMenuItem = false;
            this.radMenuItem68.Text = "查找";
            this.radMenuItem68.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem68.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem68.Click += new System.EventHandler(this.findDropDownMenuItem_Click);
            // 
            // radMenuItem69
            // 
            this.radMenuItem69.Class = "RadMenuItem";
            this.radMenuItem69.DescriptionText = "";
            this.radMenuItem69.HasTwoColumnDropDown = false;
            this.radMenuItem69.IsMainMenuItem = false;
            this.radMenuItem69.Text = "替换";
            this.radMenuItem69.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem69.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem69.Click += new System.EventHandler(this.findDropDownMenuItem_Click);
            // 
            // clearDropDownMenu
            // 
            this.clearDropDownMenu.AnimationEnabled = false;
            this.clearDropDownMenu.AnimationFrames = 4;
            this.clearDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.clearDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem58,this.radMenuItem59,
            this.radMenuItem60});
            this.clearDropDownMenu.Location = new System.Drawing.Point(-12, -108);
            this.clearDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.clearDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.clearDropDownMenu.Name = "clearDropDownMenu";
            this.clearDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.clearDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.clearDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.clearDropDownMenu.TabIndex = 0;
            this.clearDropDownMenu.Text = "radDropDownMenu1";
            this.clearDropDownMenu.Visible = false;
            // 
            // radMenuItem58
            // 
            this.radMenuItem58.Class = "RadMenuItem";
            this.radMenuItem58.DescriptionText = "";
            this.radMenuItem58.HasTwoColumnDropDown = false;
            this.radMenuItem58.IsMainMenuItem = false;
            this.radMenuItem58.Text = "全部";
            this.radMenuItem58.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem58.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem58.Click += new System.EventHandler(this.clearDropDownMenuItem_Click);
            // 
            // radMenuItem59
            // 
            this.radMenuItem59.Class = "RadMenuItem";
            this.radMenuItem59.DescriptionText = "";
            this.radMenuItem59.HasTwoColumnDropDown = false;
            this.radMenuItem59.IsMainMenuItem = false;
            this.radMenuItem59.Text = "内容";
            this.radMenuItem59.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem59.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem59.Click += new System.EventHandler(this.clearDropDownMenuItem_Click);
            // 
            // radMenuItem60
            // 
            this.radMenuItem60.Class = "RadMenuItem";
            this.radMenuItem60.DescriptionText = "";
            this.radMenuItem60.HasTwoColumnDropDown = false;
            this.radMenuItem60.IsMainMenuItem = false;
            this.radMenuItem60.Text = "公式";
            this.radMenuItem60.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem60.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem60.Click += new System.EventHandler(this.clearDropDownMenuItem_Click);
            // 
            // fillDropDownMenu
            // 
            this.fillDropDownMenu.AnimationEnabled = false;
            this.fillDropDownMenu.AnimationFrames = 4;
            this.fillDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.fillDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem62,this.radMenuItem63,
            this.radMenuItem64,this.radMenuItem65});
            this.fillDropDownMenu.Location = new System.Drawing.Point(-9, -81);
            this.fillDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.fillDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.fillDropDownMenu.Name = "fillDropDownMenu";
            this.fillDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.fillDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.fillDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.fillDropDownMenu.TabIndex = 0;
            this.fillDropDownMenu.Text = "radDropDownMenu1";
            this.fillDropDownMenu.Visible = false;
            // 
            // radMenuItem62
            // 
            this.radMenuItem62.Class = "RadMenuItem";
            this.radMenuItem62.DescriptionText = "";
            this.radMenuItem62.HasTwoColumnDropDown = false;
            this.radMenuItem62.IsMainMenuItem = false;
            this.radMenuItem62.Text = "上";
            this.radMenuItem62.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem62.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem62.Click += new System.EventHandler(this.fillDropDownMenuItem_Click);
            // 
            // radMenuItem63
            // 
            this.radMenuItem63.Class = "RadMenuItem";
            this.radMenuItem63.DescriptionText = "";
            this.radMenuItem63.HasTwoColumnDropDown = false;
            this.radMenuItem63.IsMainMenuItem = false;
            this.radMenuItem63.Text = "下";
            this.radMenuItem63.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem63.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem63.Click += new System.EventHandler(this.fillDropDownMenuItem_Click);
            // 
            // radMenuItem64
            // 
            this.radMenuItem64.Class = "RadMenuItem";
            this.radMenuItem64.DescriptionText = "";
            this.radMenuItem64.HasTwoColumnDropDown = false;
            this.radMenuItem64.IsMainMenuItem = false;
            this.radMenuItem64.Text = "左";
            this.radMenuItem64.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem64.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem64.Click += new System.EventHandler(this.fillDropDownMenuItem_Click);
            // 
            // radMenuItem65
            // 
            this.radMenuItem65.Class = "RadMenuItem";
            this.radMenuItem65.DescriptionText = "";
            this.radMenuItem65.HasTwoColumnDropDown = false;
            this.radMenuItem65.IsMainMenuItem = false;
            this.radMenuItem65.Text = "右";
            this.radMenuItem65.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem65.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem65.Click += new System.EventHandler(this.fillDropDownMenuItem_Click);
            // 
            // deleteCellDropDownMenu
            // 
            this.deleteCellDropDownMenu.AnimationEnabled = false;
            this.deleteCellDropDownMenu.AnimationFrames = 4;
            this.deleteCellDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.deleteCellDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem42,
            this.radMenuItem43});
            this.deleteCellDropDownMenu.Location = new System.Drawing.Point(-12, -108);
            this.deleteCellDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.deleteCellDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.deleteCellDropDownMenu.Name = "radDropDownMenu2";
            this.deleteCellDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.deleteCellDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.deleteCellDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.deleteCellDropDownMenu.TabIndex = 0;
            this.deleteCellDropDownMenu.Text = "radDropDownMenu2";
            this.deleteCellDropDownMenu.Visible = false;
            this.deleteCellDropDownMenu.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.deleteCellDropDownMenu_DropDownOpening);
            // 
            // radMenuItem42
            // 
            this.radMenuItem42.Class = "RadMenuItem";
            this.radMenuItem42.DescriptionText = "";
            this.radMenuItem42.HasTwoColumnDropDown = false;
            this.radMenuItem42.IsMainMenuItem = false;
            this.radMenuItem42.Text = "删除行";
            this.radMenuItem42.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem42.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem42.Click += new System.EventHandler(this.deleteCellDropDownMenuItem_Click);
            // 
            // radMenuItem43
            // 
            this.radMenuItem43.Class = "RadMenuItem";
            this.radMenuItem43.DescriptionText = "";
            this.radMenuItem43.HasTwoColumnDropDown = false;
            this.radMenuItem43.IsMainMenuItem = false;
            this.radMenuItem43.Text = "删除列";
            this.radMenuItem43.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem43.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem43.Click += new System.EventHandler(this.deleteCellDropDownMenuItem_Click);
            // 
            // insertCellDropDownMenu
            // 
            this.insertCellDropDownMenu.AnimationEnabled = false;
            this.insertCellDropDownMenu.AnimationFrames = 4;
            this.insertCellDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.insertCellDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem38,this.radMenuItem51,
            this.radMenuItem39,this.radMenuItem52});
            this.insertCellDropDownMenu.Location = new System.Drawing.Point(-15, -135);
            this.insertCellDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.insertCellDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.insertCellDropDownMenu.Name = "radDropDownMenu3";
            this.insertCellDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.insertCellDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.insertCellDropDownMenu.Size = new System.Drawing.Size(113, 98);
            this.insertCellDropDownMenu.TabIndex = 0;
            this.insertCellDropDownMenu.Text = "radDropDownMenu3";
            this.insertCellDropDownMenu.Visible = false;
            // 
            // radMenuItem38
            // 
            this.radMenuItem38.Class = "RadMenuItem";
            this.radMenuItem38.DescriptionText = "";
            this.radMenuItem38.HasTwoColumnDropDown = false;
            this.radMenuItem38.IsMainMenuItem = false;
            this.radMenuItem38.Text = "插入行";
            this.radMenuItem38.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem38.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem38.Click += new System.EventHandler(this.insertCellDropDownMenuItem_Click);
            //
            // radMenuItem51
            //
            this.radMenuItem51.Class = "RadMenuItem";
            this.radMenuItem51.DescriptionText = "";
            this.radMenuItem51.HasTwoColumnDropDown = false;
            this.radMenuItem51.IsMainMenuItem = false;
            this.radMenuItem51.Text = "在底部追加行";
            this.radMenuItem51.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem51.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem51.Click += new System.EventHandler(this.insertCellDropDownMenuItem_Click);
            // 
            // radMenuItem39
            // 
            this.radMenuItem39.Class = "RadMenuItem";
            this.radMenuItem39.DescriptionText = "";
            this.radMenuItem39.HasTwoColumnDropDown = false;
            this.radMenuItem39.IsMainMenuItem = false;
            this.radMenuItem39.Text = "插入列";
            this.radMenuItem39.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem39.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem39.Click += new System.EventHandler(this.insertCellDropDownMenuItem_Click);
            // 
            // radMenuItem52
            // 
            this.radMenuItem52.Class = "RadMenuItem";
            this.radMenuItem52.DescriptionText = "";
            this.radMenuItem52.HasTwoColumnDropDown = false;
            this.radMenuItem52.IsMainMenuItem = false;
            this.radMenuItem52.Text = "在右侧追加列";
            this.radMenuItem52.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem52.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem52.Click += new System.EventHandler(this.insertCellDropDownMenuItem_Click);
            // 
            // formatCellDropDownMenu
            // 
            this.formatCellDropDownMenu.AnimationEnabled = false;
            this.formatCellDropDownMenu.AnimationFrames = 4;
            this.formatCellDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.formatCellDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem1,this.radMenuItem44,this.radMenuItem45,this.radMenuSeparatorItem4,this.radMenuItem46,this.radMenuItem47,this.radMenuSeparatorItem6,
            this.radMenuItem48,this.radMenuItem49,this.radMenuSeparatorItem7,this.radMenuItem84,this.radMenuItem85,this.radMenuSeparatorItem5,
            this.radMenuItem50,this.radMenuItem1});
            this.formatCellDropDownMenu.Location = new System.Drawing.Point(-9, -81);
            this.formatCellDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.formatCellDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.formatCellDropDownMenu.Name = "formatCellDropDownMenu";
            this.formatCellDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.formatCellDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.formatCellDropDownMenu.Size = new System.Drawing.Size(144, 252);
            this.formatCellDropDownMenu.TabIndex = 0;
            this.formatCellDropDownMenu.Text = "radDropDownMenu1";
            this.formatCellDropDownMenu.Visible = false;
            this.formatCellDropDownMenu.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.formatCellDropDownMenu_DropDownOpening);
            // 
            // fixedMenuItem1
            // 
            this.fixedMenuItem1.Class = "RadMenuItem";
            this.fixedMenuItem1.DescriptionText = "";
            this.fixedMenuItem1.HasTwoColumnDropDown = false;
            this.fixedMenuItem1.IsMainMenuItem = false;
            this.fixedMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem44
            // 
            this.radMenuItem44.Class = "RadMenuItem";
            this.radMenuItem44.DescriptionText = "";
            this.radMenuItem44.HasTwoColumnDropDown = false;
            this.radMenuItem44.IsMainMenuItem = false;
            this.radMenuItem44.Text = "行高(&H)";
            this.radMenuItem44.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem44.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem44.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuItem45
            // 
            this.radMenuItem45.Class = "RadMenuItem";
            this.radMenuItem45.DescriptionText = "";
            this.radMenuItem45.HasTwoColumnDropDown = false;
            this.radMenuItem45.IsMainMenuItem = false;
            this.radMenuItem45.Text = "自动调整行高(&A)";
            this.radMenuItem45.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem45.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem45.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4.AutoSize = false;
            this.radMenuSeparatorItem4.Bounds = new System.Drawing.Rectangle(0, 54, 116, 1);
            this.radMenuSeparatorItem4.Class = "RadMenuItem";
            this.radMenuSeparatorItem4.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem4.IsMainMenuItem = false;
            this.radMenuSeparatorItem4.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            // 
            // radMenuItem46
            // 
            this.radMenuItem46.Class = "RadMenuItem";
            this.radMenuItem46.DescriptionText = "";
            this.radMenuItem46.HasTwoColumnDropDown = false;
            this.radMenuItem46.IsMainMenuItem = false;
            this.radMenuItem46.Text = "列宽(&W)";
            this.radMenuItem46.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem46.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem46.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuItem47
            // 
            this.radMenuItem47.Class = "RadMenuItem";
            this.radMenuItem47.DescriptionText = "";
            this.radMenuItem47.HasTwoColumnDropDown = false;
            this.radMenuItem47.IsMainMenuItem = false;
            this.radMenuItem47.Text = "自动调整列宽(&I)";
            this.radMenuItem47.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem47.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem47.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuSeparatorItem6
            // 
            this.radMenuSeparatorItem6.AutoSize = false;
            this.radMenuSeparatorItem6.Bounds = new System.Drawing.Rectangle(0, 103, 116, 1);
            this.radMenuSeparatorItem6.Class = "RadMenuItem";
            this.radMenuSeparatorItem6.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem6.IsMainMenuItem = false;
            this.radMenuSeparatorItem6.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem6.Text = "radMenuSeparatorItem6";
            // 
            // radMenuItem48
            // 
            this.radMenuItem48.Class = "RadMenuItem";
            this.radMenuItem48.DescriptionText = "";
            this.radMenuItem48.HasTwoColumnDropDown = false;
            this.radMenuItem48.IsMainMenuItem = false;
            this.radMenuItem48.Text = "保护";
            this.radMenuItem48.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem48.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem48.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuItem49
            // 
            this.radMenuItem49.Class = "RadMenuItem";
            this.radMenuItem49.DescriptionText = "";
            this.radMenuItem49.HasTwoColumnDropDown = false;
            this.radMenuItem49.IsMainMenuItem = false;
            this.radMenuItem49.Text = "可打印";
            this.radMenuItem49.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem49.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem49.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuSeparatorItem7
            // 
            this.radMenuSeparatorItem7.AutoSize = false;
            this.radMenuSeparatorItem7.Bounds = new System.Drawing.Rectangle(0, 152, 116, 1);
            this.radMenuSeparatorItem7.Class = "RadMenuItem";
            this.radMenuSeparatorItem7.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem7.IsMainMenuItem = false;
            this.radMenuSeparatorItem7.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem7.Text = "radMenuSeparatorItem7";
            // 
            // radMenuItem84
            // 
            this.radMenuItem84.Class = "RadMenuItem";
            this.radMenuItem84.DescriptionText = "";
            this.radMenuItem84.HasTwoColumnDropDown = false;
            this.radMenuItem84.IsMainMenuItem = false;
            this.radMenuItem84.Text = "可编辑";
            this.radMenuItem84.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem84.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem84.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuItem85
            // 
            this.radMenuItem85.Class = "RadMenuItem";
            this.radMenuItem85.DescriptionText = "";
            this.radMenuItem85.HasTwoColumnDropDown = false;
            this.radMenuItem85.IsMainMenuItem = false;
            this.radMenuItem85.Text = "重新计算";
            this.radMenuItem85.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem85.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem85.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // radMenuSeparatorItem5
            // 
            this.radMenuSeparatorItem5.AutoSize = false;
            this.radMenuSeparatorItem5.Bounds = new System.Drawing.Rectangle(0, 201, 116, 1);
            this.radMenuSeparatorItem5.Class = "RadMenuItem";
            this.radMenuSeparatorItem5.HasTwoColumnDropDown = false;
            this.radMenuSeparatorItem5.IsMainMenuItem = false;
            this.radMenuSeparatorItem5.PositionOffset = new System.Drawing.SizeF(26F, 0F);
            this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
            // 
            // radMenuItem50
            // 
            this.radMenuItem50.Class = "RadMenuItem";
            this.radMenuItem50.DescriptionText = "";
            this.radMenuItem50.HasTwoColumnDropDown = false;
            this.radMenuItem50.IsMainMenuItem = false;
            this.radMenuItem50.Text = "设置单元格格式(&E)";
            this.radMenuItem50.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem50.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem50.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);
            // 
            // sortDropDownMenu
            // 
            this.sortDropDownMenu.AnimationEnabled = false;
            this.sortDropDownMenu.AnimationFrames = 4;
            this.sortDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;

            this.sortDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.radMenuItem66,this.radMenuItem67});
            this.sortDropDownMenu.Location = new System.Drawing.Point(-6, -54);
            this.sortDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.sortDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.sortDropDownMenu.Name = "sortDropDownMenu";
            this.sortDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.sortDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.sortDropDownMenu.Size = new System.Drawing.Size(63, 50);
            this.sortDropDownMenu.TabIndex = 0;
            this.sortDropDownMenu.Text = "radDropDownMenu1";
            this.sortDropDownMenu.Visible = false;
            // 
            // radMenuItem66
            // 
            this.radMenuItem66.Class = "RadMenuItem";
            this.radMenuItem66.DescriptionText = "";
            this.radMenuItem66.HasTwoColumnDropDown = false;
            this.radMenuItem66.IsMainMenuItem = false;
            this.radMenuItem66.Text = "升序";
            this.radMenuItem66.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem66.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;

            this.radMenuItem66.Click += new System.EventHandler(this.sortDropDownMenuItem_Click);
            // 
            // radMenuItem67
            // 
            this.radMenuItem67.Class = "RadMenuItem";
            this.radMenuItem67.DescriptionText = "";
            this.radMenuItem67.HasTwoColumnDropDown = false;
            this.radMenuItem67.IsMainMenuItem = false;
            this.radMenuItem67.Text = "降序";
            this.radMenuItem67.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem67.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem67.Click += new System.EventHandler(this.sortDropDownMenuItem_Click);
            // 
            // mergeDropDownMenu
            // 
            this.mergeDropDownMenu.AnimationEnabled = false;
            this.mergeDropDownMenu.AnimationFrames = 4;
            this.mergeDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.mergeDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {this.mergeMenuItem1,this.mergeMenuItem2,
            this.mergeMenuItem3});
            this.mergeDropDownMenu.Location = new System.Drawing.Point(-3, -27);
            this.mergeDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.mergeDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.mergeDropDownMenu.Name = "mergeDropDownMenu";
            this.mergeDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.mergeDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.mergeDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.mergeDropDownMenu.TabIndex = 0;
            this.mergeDropDownMenu.Text = "radDropDownMenu1";
            this.mergeDropDownMenu.Visible = false;
            // 
            // mergeMenuItem1
            // 
            this.mergeMenuItem1.Class = "RadMenuItem";
            this.mergeMenuItem1.DescriptionText = "";
            this.mergeMenuItem1.HasTwoColumnDropDown = false;
            this.mergeMenuItem1.Image = Resources.merge_without_mid;
            this.mergeMenuItem1.IsMainMenuItem = false;
            this.mergeMenuItem1.Text = "合并单元格";
            this.mergeMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mergeMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.mergeMenuItem1.Click += new System.EventHandler(this.MergeMenuItem_Click);
            // 
            // mergeMenuItem2
            // 
            this.mergeMenuItem2.Class = "RadMenuItem";
            this.mergeMenuItem2.DescriptionText = "";
            this.mergeMenuItem2.HasTwoColumnDropDown = false;
            this.mergeMenuItem2.Image = Resources.merge_by_row;
            this.mergeMenuItem2.IsMainMenuItem = false;
            this.mergeMenuItem2.Text = "按行合并";
            this.mergeMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mergeMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.mergeMenuItem2.Click += new System.EventHandler(this.MergeMenuItem_Click);
            // 
            // mergeMenuItem3
            // 
            this.mergeMenuItem3.Class = "RadMenuItem";
            this.mergeMenuItem3.DescriptionText = "";
            this.mergeMenuItem3.HasTwoColumnDropDown = false;
            this.mergeMenuItem3.Image = Resources.unmerge;

            this.mergeMenuItem3.IsMainMenuItem = false;
            this.mergeMenuItem3.Text = "取消合并";
            this.mergeMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mergeMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.mergeMenuItem3.Click += new System.EventHandler(this.MergeMenuItem_Click);

            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "隐藏零值";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.formatCellDropDownMenuItem_Click);

            // 
            // MainFormMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 417);
            this.Name = "MainFormMenu";
            this.Text = "MainFormMenu";
            ((System.ComponentModel.ISupportInitialize)(this.currencyDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fillDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteCellDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertCellDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatCellDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mergeDropDownMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Builds the design page around an AxCell control wrapped in CellWrap, plus a fixed-width right
 * panel. It holds the state the other partial parts share: _bDirty, the saved selection and the
 * page's user functions. User functions live in one UserFunInfo whose flat lists are linked to
 * functions by FunId: LoadUserFun fills it from the server, the select-based queries return new
 * UserFunInfo objects holding the matching entries, add and delete edit it in place, and
 * saveUserFun sends everything in one SaveFun0 call. The control's SelChanged event first applies
 * any pending format brush. It then raises BillCell.SelChanging and publishes the new cell's
 * format to ExcelEditSelCellChanged, so cur reads the new coordinate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 表单和报表设计页的基类：中间是Cell（BillCell），右侧是停靠面板RightDockPanel；
    /// 管理修改标记、撤销/重做、选择区状态和页上的用户函数。
    /// </summary>
    public partial class CellBasePage : UserControl, IUserFun
    {
        private CellWrap _billCell;
        private Panel _rightDockPanel;
        /// <summary>
        /// Set by every edit in the partial parts; kept separately from the control's own modified
        /// flag, which isDirty reads.
        /// </summary>
        protected bool _bDirty;
        protected bool _bWithoutSave;
        protected DockViewActivateEventHandler _dockViewActivateEvent;
        /// <summary>
        /// 第一次保存后加入业务包树
        /// </summary>
        public DockViewActivateEventHandler AddBillOfDocument2Tree;
        public ExcelEditSelCellChangedEventHandler ExcelEditSelCellChanged;
        /// <summary>
        /// 页上的用户函数（取数、写入等），保存时一起提交
        /// </summary>
        protected UserFunInfo _userFuns = new UserFunInfo();
        /// <summary>
        /// Saved selection {c1, r1, c2, r2}, null until StoreState first runs.
        /// </summary>
        private int[] _state;

        public CellBasePage()
        {
            AxCell cell = new AxCell();
            ((System.ComponentModel.ISupportInitialize)cell).BeginInit();
            cell.Dock = DockStyle.Fill;
            cell.Name = "axCell1";
            _rightDockPanel = new Panel();
            _rightDockPanel.Dock = DockStyle.Right;
            _rightDockPanel.Width = 240;
            this.Controls.Add(cell);
            this.Controls.Add(_rightDockPanel);
            ((System.ComponentModel.ISupportInitialize)cell).EndInit();
            // Runs after EndInit. It also turns on undo, which _undo, _redo and the recorded
            // action groups in each, Paste, Clear and Sort rely on.
            CellWrap.ECellLogin(cell);
            cell.EnableUndo(1);
            cell.MouseRClick += new _DCell2000Events_MouseRClickEventHandler(cell_MouseRClick);
            cell.SelChanged += new _DCell2000Events_SelChangedEventHandler(cell_SelChanged);
            _billCell = new CellWrap(cell);
        }

        public CellWrap BillCell
        {
            get { return _billCell; }
        }

        /// <summary>
        /// 右侧面板，报表的字段页放在Controls[0]
        /// </summary>
        public Panel RightDockPanel
        {
            get { return _rightDockPanel; }
        }

        public bool WithoutSave
        {
            set { _bWithoutSave = value; }
        }

        protected bool isDirty()
        {
            // Reads only the control's own modified flag, independent of _bDirty.
            return 1 == BillCell.CellControl.IsModified();
        }

        public void SetDirtyFlag()
        {
            _bDirty = true;
        }

        protected void _undo()
        {
            BillCell.CellControl.Undo();
        }

        protected void _redo()
        {
            BillCell.CellControl.Redo();
        }

        /// <summary>
        /// 离开页面时记住选择区，回来时恢复
        /// </summary>
        protected void StoreState()
        {
            int c1 = 0, r1 = 0, c2 = 0, r2 = 0;
            BillCell.CellControl.GetSelectRange(ref c1, ref r1, ref c2, ref r2);
            _state = new int[] { c1, r1, c2, r2 };
        }

        protected void RestoreState()
        {
            // Does nothing before the first StoreState.
            if (_state != null)
                BillCell.CellControl.SelectRange(_state[0], _state[1], _state[2], _state[3]);
        }

        #region 用户函数
        /// <summary>
        /// 从服务端读入本页的用户函数及其参数、过滤、字段、排序和参数范围
        /// </summary>
        public void LoadUserFun()
        {
            // Replaces the whole set, dropping anything added since. With N functions this makes
            // one list call plus five calls per function.
            _userFuns = new UserFunInfo();
            foreach (UserFunctionsInfo fun in ServerHelper.Instance.BillServer.GetNotFillUserFunList(BillCell.FormID))   // 取值函数：SaveFun0存的那一类
                _userFuns.UserFunList.Add(fun);
            foreach (UserFunctionsInfo fun in _userFuns.UserFunList)
            {
                // Child rows go into flat lists and keep their FunId, which select and
                // DelteByFunId use to find them again.
                _userFuns.FunParamList.AddRange(ServerHelper.Instance.BillServer.GetFunParamList(fun.Id));
                _userFuns.FunFilterList.AddRange(ServerHelper.Instance.BillServer.GetFunFilterList(fun.Id));
                _userFuns.FunFieldList.AddRange(ServerHelper.Instance.BillServer.GetFunFieldList(fun.Id));
                _userFuns.FunSortList.AddRange(ServerHelper.Instance.BillServer.GetFunSortList(fun.Id));
                _userFuns.FunParaRangeList.AddRange(ServerHelper.Instance.BillServer.GetParamRangeList(fun.Id));
            }
        }

        public UserFunInfo UserFunInfo
        {
            get { return _userFuns; }
            set { _userFuns = value; }
        }

        /// <summary>
        /// 本页是否已有同名函数（id为该函数自己时不算）
        /// </summary>
        public bool IsExistInSameForm(string funname, Guid id)
        {
            // The function's own Id is excluded, so saving a function under its current name is
            // not reported as a clash.
            return _userFuns.UserFunList.Any(f => f.Name == funname && f.Id != id);
        }

        private UserFunInfo select(Func<UserFunctionsInfo, bool> which)
        {
            UserFunInfo info = new UserFunInfo();
            // Keeps the order of UserFunList and gathers each match's child rows by FunId; no
            // match gives an empty UserFunInfo.
            foreach (UserFunctionsInfo fun in _userFuns.UserFunList.Where(which))
            {
                info.UserFunList.Add(fun);
                info.FunParamList.AddRange(_userFuns.FunParamList.Where(p => p.FunId == fun.Id));
                info.FunFilterList.AddRange(_userFuns.FunFilterList.Where(p => p.FunId == fun.Id));
                info.FunFieldList.AddRange(_userFuns.FunFieldList.Where(p => p.FunId == fun.Id));
                info.FunSortList.AddRange(_userFuns.FunSortList.Where(p => p.FunId == fun.Id));
                info.FunParaRangeList.AddRange(_userFuns.FunParaRangeList.Where(p => p.FunId == fun.Id));
            }
            return info;
        }

        /// <summary>
        /// 表单上某类（IsQuery）用户函数
        /// </summary>
        public UserFunInfo GetUserFunByFormID(Guid formId, short isQuery)
        {
            // Functions whose FormId is still Guid.Empty match any form until saveUserFun stamps
            // them.
            return select(f => (f.FormId == formId || f.FormId == Guid.Empty) && f.IsQuery == isQuery);
        }

        public UserFunInfo GetUserFunByFunID(Guid funId)
        {
            return select(f => f.Id == funId);
        }

        public void DelteByFunId(Guid funId)
        {
            // Removes the function and every child row carrying its Id. An unknown Id removes
            // nothing but still marks the page dirty.
            _userFuns.UserFunList.RemoveAll(p => p.Id == funId);
            _userFuns.FunParamList.RemoveAll(p => p.FunId == funId);
            _userFuns.FunFilterList.RemoveAll(p => p.FunId == funId);
            _userFuns.FunFieldList.RemoveAll(p => p.FunId == funId);
            _userFuns.FunSortList.RemoveAll(p => p.FunId == funId);
            _userFuns.FunParaRangeList.RemoveAll(p => p.FunId == funId);
            _bDirty = true;
        }

        public void AddOneFun(UserFunInfo info)
        {
            // Appends every list as given, with no check for an Id that is already present.
            _userFuns.UserFunList.AddRange(info.UserFunList);
            _userFuns.FunParamList.AddRange(info.FunParamList);
            _userFuns.FunFilterList.AddRange(info.FunFilterList);
            _userFuns.FunFieldList.AddRange(info.FunFieldList);
            _userFuns.FunSortList.AddRange(info.FunSortList);
            _userFuns.FunParaRangeList.AddRange(info.FunParaRangeList);
            _bDirty = true;
        }

        protected void saveUserFun()
        {
            foreach (UserFunctionsInfo fun in _userFuns.UserFunList)
                fun.FormId = BillCell.FormID;
            ServerHelper.Instance.BillServer.SaveFun0(BillCell.FormID, _userFuns.UserFunList, _userFuns.FunParamList, _userFuns.FunFilterList, _userFuns.FunFieldList, _userFuns.FunSortList, _userFuns.FunParaRangeList);
        }
        #endregion

        #region Cell事件
        private void cell_MouseRClick(object sender, _DCell2000Events_MouseRClickEvent e)
        {
            cellMenu(e);
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        protected virtual void cellMenu(_DCell2000Events_MouseRClickEvent e)
        {
            // Shown on any right click; the method is virtual, so derived pages can replace it.
            new BillMenu().ShowMenu();
        }

        private void cell_SelChanged(object sender, _DCell2000Events_SelChangedEvent e)
        {
            // The brush runs before SelChanging is raised, because each ignores writes while it is
            // set; reversing the two steps would silently drop the brush.
            if (_formatSource.HasValue)
                brush();
            // With no subscriber, the coordinates are not recorded and SelChanging is never
            // raised.
            if (ExcelEditSelCellChanged == null)
                return;
            BillCell.SelChanging = true;
            // Stored as (row, col); cur swaps the pair back to (col, row).
            BillCell.NewCoordinate = new System.Drawing.Point(e.newrow, e.newcol);
            BillCell.OldCoordinate = new System.Drawing.Point(e.oldrow, e.oldcol);
            // While the handler runs, cur returns the new cell and setters through each do
            // nothing, so syncing the format bar cannot write back into the selection.
            ExcelEditSelCellChanged(this, S_GetCellExcelEditSelCellChangedEventArgs(BillCell, e.newcol, e.newrow));
            BillCell.SelChanging = false;
        }
        #endregion

        /// <summary>
        /// 单元格的格式，供格式栏同步
        /// </summary>
        public static ExcelEditSelCellChangedEventArgs S_GetCellExcelEditSelCellChangedEventArgs(CellWrap cw, int col, int row)
        {
            ExcelEditSelCellChangedEventArgs args = new ExcelEditSelCellChangedEventArgs();
            // Each kind flag is true only for its matching kind name; radio and drop-list flags
            // fold their plain and reference variants together.
            string kind = cw.KindOf(col, row);
            args.bText = kind == "文本";
            args.bNumber = kind == "数字";
            args.bCurrency = kind == "货币";
            args.bPercent = kind == "百分比";
            args.bScience = kind == "科学计数";
            args.bPassword = kind == "密码";
            args.bSignleLine = kind == "单行";
            args.bHyperLink = kind == "超链接";
            args.bBarcode = kind == "条码";
            args.bCheckbox = kind == "复选";
            args.bRadio = kind == "单选" || kind == "引用单选";
            args.dropType = kind == "下拉列表" || kind == "引用下拉" ? DropType.list : kind == "下拉树" ? DropType.tree : DropType.none;
            args.nDate = cw.GetCellDateStyle(col, row);
            // Long date depends only on the date style being in the long-date list, whatever the
            // kind. Short date needs the date kind and a style outside that list.
            args.longDate = LongDateCellFormat.S_GetComboBoxList().ContainsValue(args.nDate);
            args.shortDate = kind == "日期" && !args.longDate;
            args.bLongText = kind == "长文本";
            args.bPicture = kind == "图片";
            args.bFile = kind == "附件";
            args.nTime = cw.GetCellTimeStyle(col, row);
            args.capitalType = cw.GetCellCapitalType(col, row);
            // Any capital type other than none counts as Chinese numbers.
            args.bNumberChinese = args.capitalType != CellWrap.CapitalType.none;
            args.bComma = cw.IsKilobitSeparator(col, row);
            args.bCellNote = cw.CellControl.GetCellNote(col, row, 0) != string.Empty;
            // Reference drop-down info wins; reference radio info is used only when the drop-down
            // info is null.
            args.ExtendedType = cw.GetRefDropDown(col, row) ?? cw.GetRefRadio(col, row);
            args.strFontName = string.Empty;
            return args;
        }

        /// <summary>
        /// 主格式名
        /// </summary>
        public static string S_GetPrimaryFormatName(ExcelEditSelCellChangedEventArgs args)
        {
            // The first true flag wins in this order, so a number cell with a time style still
            // reports number. Time is detected by nTime alone, and anything unmatched is text.
            if (args.bNumber) return "数字";
            if (args.bCurrency) return "货币";
            if (args.bPercent) return "百分比";
            if (args.bScience) return "科学计数";
            if (args.shortDate) return "短日期";
            if (args.longDate) return "长日期";
            if (args.nTime != 0) return "时间";
            if (args.bBarcode) return "条形码框";
            if (args.bCheckbox) return "检查框";
            if (args.bRadio) return "单选框";
            if (args.dropType == DropType.list || args.dropType == DropType.tree) return "下拉框";
            if (args.bPassword) return "密码";
            if (args.bHyperLink) return "超链接";
            if (args.bLongText) return "长文本";
            if (args.bPicture) return "图片";
            if (args.bFile) return "附件";
            return "文本";
        }
    }
}

/*
 * Lets the user review, rename and delete the user functions of the active bill document in a
 * six-column grid (axCell1). Each data row holds the function name, with its id string in that
 * cell's note, then the data source, a droplist of data items whose key is the return parameter,
 * the cells that use the function, and a filter description. Rows come first from the view's
 * cached funmanageinfos, and functions not in that cache are built from server lookups. Deleting
 * only hides rows and renaming only edits the grid. Changes reach the view and the designer's cell
 * control only when the user answers Yes on closing, and that save also rewrites the cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using AxCELL50Lib_ECELL;
using System.Text.RegularExpressions;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public partial class FunManagerDlg : OcxForm
    {
        /// <summary>
        /// InitializeComponent must run first because initCell configures axCell1. The active page
        /// must be a BillOfDocumentView, since the result of the as cast is used directly on the
        /// next line.
        /// </summary>
        public FunManagerDlg()
        {
            InitializeComponent();

            this._billOfDocumentView = MainForm.Instance.ActivePage() as BillOfDocumentView;
            this._cell = _billOfDocumentView.BillCell.CellControl;

            initCell();
        }

        /// <summary>
        /// Consulted first in axCell1_EditFinish, where any text it flags as illegal is refused.
        /// </summary>
        private IRestrictInput _RestrictInput = DBRestrictInput.Singleton;
        private BillOfDocumentView _billOfDocumentView;
        /// <summary>
        /// In FunManager_FormClosing a value of 0 skips the save prompt and every other value shows
        /// it. The close button sets it to 1.
        /// </summary>
        private int _closereason = 1;        //关闭程序的原因,缺省为非确定
        /// <summary>
        /// Filled in initCell from GetUserFunByFormID. Its UserFunList count sets how many grid
        /// rows are inserted and the progress step, both here and when saving.
        /// </summary>
        private UserFunInfo _funs = new UserFunInfo();
        /// <summary>
        /// The designer's main cell control, not the grid. It is used to find the cells that call a
        /// function and to rename formulas after a function is renamed.
        /// </summary>
        private AxCELL50Lib_ECELL.AxCell _cell;

        /// <summary>
        /// Uses row 0 for headers in columns 1 to 5 and one row per function after that. The
        /// progress step is 95 divided by the function count, so 19 functions give 5 per row and
        /// row 3 reports (int)(3*5)+5 = 20.
        /// </summary>
        private void initCell()
        {
            Loading loading = new Loading();
            loading.LoadOpen(this);
            loading.Progress("开始初始化界面", 5);

            this.axCell1.AllowDragdrop = false;
            this.axCell1.AllowExtend = false;

            // Overrides the designer width of 336.
            this.axCell1.Width = 532;
            this.axCell1.ShowSideLabel(1, 0);
            this.axCell1.ShowTopLabel(1, 0);
            this.axCell1.ShowVScroll(1, 0); //打开滚动条
            this.axCell1.ShowHScroll(0, 0);
            this.axCell1.ShowSheetLabel(0, 0);
            // Uses the column and row counts as they are before SetCols and SetRows below change
            // them.
            this.axCell1.DrawGridLine(0, 0, this.axCell1.GetCols(0), this.axCell1.GetRows(0), 0, 2, -1);
            this.axCell1.SetCols(6, 0); //设置Cell列数
            this.axCell1.SetRows(1, 0); //设置Cell行数
            this.axCell1.SetColWidth(1, 100, 1, 0);
            this.axCell1.SetColWidth(1, 106, 2, 0);
            this.axCell1.SetColWidth(1, 106, 3, 0);
            this.axCell1.SetColWidth(1, 85, 4, 0);
            this.axCell1.SetColWidth(1, 110, 5, 0);
            // Header labels go in row 0. The same SetCellInput value 5 is later applied to the
            // data cells of columns 2, 4 and 5.
            this.axCell1.SetCellString(1, 0, 0, "函数名称");
            this.axCell1.SetCellInput(1, 0, 0, 5);
            this.axCell1.SetCellString(2, 0, 0, "数据源");
            this.axCell1.SetCellInput(2, 0, 0, 5);
            this.axCell1.SetCellString(3, 0, 0, "数据项");
            this.axCell1.SetCellInput(3, 0, 0, 5);
            this.axCell1.SetCellString(4, 0, 0, "使用单元格");
            this.axCell1.SetCellInput(4, 0, 0, 5);
            this.axCell1.SetCellString(5, 0, 0, "过滤条件");
            this.axCell1.SetCellInput(5, 0, 0, 5);
            this.axCell1.RdonlyCellColor = ColorTranslator.ToWin32(Color.White);

            // The AllowSizeRow handler always refuses, so row heights stay as SetRowHeight sets
            // them below.
            axCell1.AllowSizeRow += new AxCELL50Lib_ECELL._DCell2000Events_AllowSizeRowEventHandler(axCell1_AllowSizeRow);
            axCell1.EditFinish += new _DCell2000Events_EditFinishEventHandler(axCell1_EditFinish);


            //获取函数参数
            _funs = _billOfDocumentView.GetUserFunByFormID(_billOfDocumentView.BillCell.FormID, 0);
            // Inserts one row per function in _funs, starting at row 1 under the headers.
            this.axCell1.InsertRow(1, _funs.UserFunList.Count, 0);

            int i = 1;
            double percent = (100 - 5.0) / _funs.UserFunList.Count;
            // Cached path: rows are filled from the list FunManager_FormClosing saved last time,
            // with no server calls. Each row's column-1 note keeps the function id string, which
            // the matching loop below compares and which saving parses back into a Guid.
            if (_billOfDocumentView.funmanageinfos != null)
            {
                foreach (funmanageinfo info in _billOfDocumentView.funmanageinfos)
                {
                    axCell1.SetCellString(1, i, axCell1.GetCurSheet(), info.funname);
                    axCell1.SetCellNote(1, i, axCell1.GetCurSheet(), info.funid);
                    axCell1.SetCellTextStyle(1, i,axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
                    axCell1.SetCellString(2, i, axCell1.GetCurSheet(), info.dbsource);
                    axCell1.SetCellTextStyle(2, i, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
                    axCell1.SetCellInput(2, i, 0, 5);
                    // The stored item string rebuilds the column-3 droplist, and dbfield selects
                    // its current key.
                    axCell1.SetDroplistCell(3, i, axCell1.GetCurSheet(), info.fieldstr, 0);
                    axCell1.SetDroplistCellKey(3, i, axCell1.GetCurSheet(), info.dbfield);
                    axCell1.SetCellTextStyle(3, i,axCell1.GetCurSheet(),(int)Word_StyleExConstants.W_AllowInput);
                    axCell1.SetCellString(4, i, axCell1.GetCurSheet(), info.usecell);
                    axCell1.SetCellTextStyle(4,i, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
                    axCell1.SetCellInput(4,i, 0, 5);
                    axCell1.SetCellString(5, i, axCell1.GetCurSheet(), info.filter);
                    axCell1.SetCellTextStyle(5, i, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
                    axCell1.SetCellInput(5, i, 0, 5);
               
                    axCell1.SetRowHeight(1, axCell1.GetRowBestHeight(i), i, axCell1.GetCurSheet());
                    loading.Progress("初始化界面", (int)(i * percent) + 5);
                    i++;
                }

                // Appends each function in _funs whose Id string matches no cached funid. The
                // running i is passed by ref, so these rows follow the cached ones.
                bool find = false;
                foreach (UserFunctionsInfo info in _funs.UserFunList)
                {
                    find = false;
                    foreach (funmanageinfo fni in _billOfDocumentView.funmanageinfos)
                    {
                        if (info.Id.ToString() == fni.funid)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        addFunsToCell(ref i, info, ref loading, percent);
                    }
                }
            }
            else
            {
                // With no cache, every row is built from server data.
                foreach (UserFunctionsInfo info in _funs.UserFunList)
                {
                    addFunsToCell(ref i, info,ref loading,percent);
                }
            }
            loading.Progress("初始化完毕", 100);
            loading.LoadClose(this);
        }

        /// <summary>
        /// Runs three checks in order and refuses the edit (approve = 0) at the first failure:
        /// restricted input, then a name already in column 1 of another row, then a leading digit.
        /// With rows "sumA" and "sumB", typing "sumB" in row 1 is refused, while re-entering "sumA"
        /// in row 1 passes.
        /// </summary>
        void axCell1_EditFinish(object sender, _DCell2000Events_EditFinishEvent e)
        {
            if (_RestrictInput.Illegal(e.text))
            {
                e.approve = 0;
                return;
            }
            string name;
            for (int i = 1; i <= axCell1.GetRows(0); ++i)
            {
                name = axCell1.GetCellString2(1, i, 0);
                if (!string.IsNullOrEmpty(name))
                {
                    if (name == e.text)
                    {
                        if (axCell1.GetCurrentRow() != i)
                        {
                            RadUIUtility.S_ShowMessageBox(this, "请输入不同的函数名称！", "提示");
                            e.approve = 0; return;

                        }
                        //原函数不动,允许!
                    }
                }

            }
            // Matches text whose first character is a digit, so "1abc" is refused and "a1" is
            // accepted.
            Regex regfun = new Regex(@"^\d");
            if (regfun.IsMatch(e.text))
            {
               RadUIUtility.S_ShowMessageBox(this, "函数名不能以数字开头", "提示");
               e.approve = 0;
               
            }

        }

        /// <summary>
        /// Refuses every row resize by the user.
        /// </summary>
        void axCell1_AllowSizeRow(object sender, _DCell2000Events_AllowSizeRowEvent e)
        {
            e.approve = 0;
        }


        /// <summary>
        /// Builds one grid row at row count from server lookups. It then increments count, so the
        /// caller's next row follows on. funcontent lists each field as name, tab, id and CRLF;
        /// fields A with id 1 and B with id 2 give "A\t1\r\nB\t2\r\n", which becomes the column-3
        /// droplist.
        /// </summary>
        private void addFunsToCell(ref int count, UserFunctionsInfo info, ref Loading loading, double percent)
        {
            List<FieldMapInfo> list = ServerHelper.Instance.BillServer.GetListByTableId(info.SourceId);

            string funcontent = "";
            string dropdown = string.Empty;
            foreach (FieldMapInfo fm in list)
            {
                funcontent += fm.Name + "\t" + fm.Id + "\r\n";
            }
            axCell1.SetCellString(1, count, axCell1.GetCurSheet(), info.Name);
            axCell1.SetCellNote(1, count, 0, info.Id.ToString());
            axCell1.SetCellTextStyle(1, count, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
            // Column 2 stays empty when no table map is found, but it still gets its input mode.
            TableMapInfo map = ServerHelper.Instance.BillServer.GetTableMap(info.SourceId);
            if (map != null)
            {
                axCell1.SetCellString(2, count, 0, map.Name);
            }
            axCell1.SetCellInput(2, count, 0, 5);
            axCell1.SetCellTextStyle(1, count, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
            //使用单元格
            string[] cellsuse = _cell.GetCellsContainFun(info.Name, 0).Split(new char[] { '\n' });
            string shit = string.Empty;
            foreach (string s in cellsuse)
            {
                if (s.Split(new char[] { ',' })[0] != "")
                {
                    shit += _cell.CellToLabel(int.Parse(s.Split(new char[] { ',' })[0]), int.Parse(s.Split(new char[] { ',' })[1])) + ",";
                }
            }
            axCell1.SetCellString(4, count, 0, shit.TrimEnd(new char[] { ',' }));
            axCell1.SetCellInput(4, count, 0, 5);
            axCell1.SetCellTextStyle(4, count, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
            //过滤条件
            StringBuilder filterstr = new StringBuilder();

            // Each filter adds the field name (when found), the OpSignType name of its operator
            // and then a value, followed by a comma. The value is the literal FieldValue, or the
            // ParamValue of the linked parameter. The final comma is trimmed before the text is
            // written to column 5.
            foreach (FunFilterInfo filter in _billOfDocumentView.GetUserFunByFunID(info.Id).FunFilterList)
            {

                FieldMapInfo fmp = ServerHelper.Instance.BillServer.GetFieldMap(filter.Fieldid);
                if (fmp != null)
                {
                    filterstr.Append(fmp.Name);
                }
                filterstr.Append(Enum.Parse(typeof(OpSignType), filter.Operate.ToString()).ToString());
                // Guid.Empty in ParamId marks a filter with a literally entered value.
                if (filter.ParamId == Guid.Empty)      //直接输入的字符串
                {
                    filterstr.Append(filter.FieldValue);
                }
                else      //与参数关联
                {
                    foreach (FunParameterInfo parm in _billOfDocumentView.GetUserFunByFunID(info.Id).FunParamList)
                    {
                        if (filter.ParamId == parm.Id)
                        {
                            filterstr.Append(parm.ParamValue);
                        }
                        // The return parameter is also found inside this parameter-linked branch.
                        // Functions with no filters, or only literal ones, get it after the loop.
                        if (parm.IsReturn == 1)
                        {
                            dropdown = parm.ParamValue;
                        }
                    }

                }
                filterstr.Append(",");
            }
            // Runs for every function whatever its filters are. The last parameter with IsReturn
            // == 1 supplies dropdown, which is used as the droplist key of column 3.
            foreach (FunParameterInfo parm in _billOfDocumentView.GetUserFunByFunID(info.Id).FunParamList)
            {
                if (parm.IsReturn == 1)
                {
                    dropdown = parm.ParamValue;
                }
            }
            axCell1.SetCellString(5, count, 0, filterstr.ToString().TrimEnd(new char[] { ',' }));
            axCell1.SetCellInput(5, count, 0, 5);
            axCell1.SetCellTextStyle(5, count, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);


            axCell1.SetDroplistCell(3, count, 0, funcontent, 0);
            axCell1.SetDroplistCellKey(3, count, 0, dropdown);

            axCell1.SetCellTextStyle(3, count, axCell1.GetCurSheet(), (int)Word_StyleExConstants.W_AllowInput);
            axCell1.SetRowHeight(1, axCell1.GetRowBestHeight(count), count, axCell1.GetCurSheet());
            // Incremented before reporting, so the progress shown reflects the next row.
            count++;
            loading.Progress("初始化界面", (int)(count * percent) + 5);
        }

        /// <summary>
        /// A click on a data row enables delete, and a click on header row 0 disables it.
        /// btndelete_EnabledChanged mirrors this onto the rename button.
        /// </summary>
        private void axCell1_MouseLClick(object sender, _DCell2000Events_MouseLClickEvent e)
        {
            if (e.row > 0)
            {
                btndelete.Enabled = true;
            }
            else
            {
                btndelete.Enabled = false;
            }
        }
        
        /// <summary>
        /// Yes saves and lets the form close, No closes without saving, and Cancel keeps the dialog
        /// open. Undo on the main cell control is switched off for the save and back on after it.
        /// Rows whose column-1 note is empty have no function id and are skipped.
        /// </summary>
        private void FunManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            List<funmanageinfo> list = new List<funmanageinfo>();
            if (_closereason != 0)//0:用户点击确定关闭
            {
                DialogResult result = MessageBox.Show(this, "保存当前修改并退出？", "退出函数管理提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    _billOfDocumentView.BillCell.CellControl.EnableUndo(0);
                    //保存
                    Loading loading = new Loading();
                    loading.LoadOpen(this);
                    loading.Progress("开始保存取数函数", 5);
                    double percent = (100 - 5.0) / _funs.UserFunList.Count;
                    for (int i = 1; i < axCell1.GetRows(0); i++)
                    {
                        if (axCell1.GetCellNote(1, i, 0) != String.Empty)
                        {
                            // A row hidden by btndelete_Click is deleted from the view by its id
                            // and from the cell control by its column-1 name. It is left out of
                            // the new cache.
                            if (axCell1.IsRowHidden(i,axCell1.GetCurSheet()))
                            {
                                _billOfDocumentView.DelteByFunId(new Guid(axCell1.GetCellNote(1, i, 0)));   //删除单易建中的函数
                                string fun = axCell1.GetCellString(1, i, 0);
                                this._billOfDocumentView.BillCell.CellControl.DelUserFunction(fun);
                               
                            }
                            else
                            {
                                Guid funid = new Guid(axCell1.GetCellNote(1, i, 0));
                                UserFunInfo userfun = _billOfDocumentView.GetUserFunByFunID(funid);
                               

                                // Takes the first entry in UserFunList as the function for this
                                // id. Its old name is kept for ChangeFormulaName below.
                                string _oldfunname = userfun.UserFunList[0].Name;

                                userfun.UserFunList[0].Name = axCell1.GetCellString2(1, i, 0);

                                foreach (PELRILOR.Model.FunParameterInfo p in userfun.FunParamList)
                                {
                                    if (p.IsReturn == 1)
                                    {
                                      // The column-3 droplist key becomes the new value of the
                                      // return parameter.
                                      p.ParamValue = axCell1.GetDroplistCellKey(3, i, 0);
                                    }
                                }

                                // Replaces the stored function by deleting it and then adding the
                                // edited copy.
                                _billOfDocumentView.DelteByFunId(funid);                               
                                _billOfDocumentView.AddOneFun(userfun);

                                _cell.ChangeFormulaName(_oldfunname, axCell1.GetCellString2(1, i, 0));
                            

                                // Records the visible row as it now stands so the next initCell
                                // can rebuild it without server calls.
                                funmanageinfo info = new funmanageinfo();
                                info.funname = axCell1.GetCellString2(1, i, 0);
                                info.funid = axCell1.GetCellNote(1, i, 0);
                                info.dbsource = axCell1.GetCellString2(2, i, axCell1.GetCurSheet());
                                info.dbfield = axCell1.GetDroplistCellKey(3, i, axCell1.GetCurSheet());
                                info.filter = axCell1.GetCellString(5, i, axCell1.GetCurSheet());
                                info.fieldstr = axCell1.GetDroplistCellItemString(3, i, axCell1.GetCurSheet());
                                info.usecell = axCell1.GetCellString(4, i, axCell1.GetCurSheet());
                                list.Add(info);
                                loading.Progress("保存中", (int)(i * percent) + 5);
                            }
                        }
                    }
                    loading.Progress("初始化完毕", 100);
                    loading.LoadClose(this);
                    // Replaces the view's cache with the visible rows only.
                    _billOfDocumentView.funmanageinfos = list;
                    e.Cancel = false;
                    _billOfDocumentView.BillCell.CellControl.EnableUndo(1);
                }
                else if (result == DialogResult.No)
                {
                    e.Cancel = false;
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }


        #region 事件
        /// <summary>
        /// Opens the rename dialog modally over the grid. Its edits stay in the grid until a Yes on
        /// closing saves them.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            ECellDesigner.函数.SetFunName setfun = new ECellDesigner.函数.SetFunName(axCell1);
            setfun.ShowDialog(this);
        }

        /// <summary>
        /// Asks for confirmation only when rows are selected. It then hides selected rows from
        /// index 1 up, so header row 0 is never hidden. A hidden row is what FunManager_FormClosing
        /// treats as a deletion. Disabling delete here also disables rename through
        /// btndelete_EnabledChanged.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            CellWrap myCell = new CellWrap(axCell1);
            List<int> list = myCell.GetSelectRows();
            if (list.Count > 0)
            {
                if (MessageBox.Show(this, "是否确定删除？", "提示",  MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            foreach (int index in list)
            {
                if (index >= 1)
                {
                    axCell1.SetRowHidden(index, index);
                    this.btndelete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Setting 1 makes FunManager_FormClosing show the save prompt.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            _closereason = 1;
            this.Close();
        }

        /// <summary>
        /// Reuses the find dialog held by FindUIParam.S_FunManagerFinder when one exists, otherwise
        /// creates one bound to axCell1. It switches the dialog to find mode and shows it, owned by
        /// this form, only if it is not already visible.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            FindAndReplaceDlg frm = FindUIParam.S_FunManagerFinder.ActiveDlg;

            if (frm == null)
            {
                frm = new FindAndReplaceDlg(FindUIParam.S_FunManagerFinder, axCell1);
            }
            frm.IsFind(true);
            if (!frm.Visible)
            {
                frm.Show(this);
            }
        }

        /// <summary>
        /// Opens the help page for this dialog and passes the event args to ECellHelper.SetHelp.
        /// </summary>
        private void FunManagerDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ECellHelper.SetHelp(this.Handle, "插入--函数管理.html", e);
        }

        /// <summary>
        /// Keeps rename enabled exactly when delete is, so a data row must be clicked before either
        /// can be used.
        /// </summary>
        private void btndelete_EnabledChanged(object sender, EventArgs e)
        {
            this.btnsave.Enabled = this.btndelete.Enabled;
        }
        #endregion
    }
}

/*
 * Loads a workflow step's configuration into this wizard dialog's controls and writes the controls
 * back into it. initlize calls the set* methods to fill each tab from _config, then creates a new
 * Configure only if none was passed in. getConfig calls the matching get* methods in the same
 * order when OK is pressed. The dispense tab uses the axCell1 grid, where each row maps a source
 * field to a field of the destination form chosen in resCbxBill. The other handlers move between
 * visible tabs, move user functions between two list boxes, add cell references to the rights
 * lists, and enable or disable groups of time-limit and reminder controls as radio buttons and
 * check boxes change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using System.Text;
using PELRILOR.Workflows;
using System.Data;
using ECellDesigner;
using Telerik.WinControls.UI;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace ECellDesigner.Workflow
{
    public partial class ConfigureDlg : OcxForm
    {
        /// <summary>
        /// 转填配置
        /// </summary>
        private void setDispense()
        {
            // toRef is true for a step with no configuration yet. In that case the grid gets
            // headers and source dropdowns only: the destination column has no list, and the
            // method returns before any keys are filled.
            bool toRef = _config == null;
            axCell1.AllowDragdrop = false;
            axCell1.AllowExtend = false;
            axCell1.ShowSideLabel(0, 0);
            axCell1.SetCols(4, 0);
            axCell1.ShowSheetLabel(0, 0);
            // Row 0 holds the header texts for columns 1 to 3, which is why every later loop over
            // the grid starts at row 1.
            axCell1.SetCellString(1, 0, 0, "写入数据表-数据项");
            axCell1.SetCellString(2, 0, 0, "方向");
            if (toRef)
            {
                axCell1.SetCellString(3, 0, 0, "目的表单");
            }
            else
            {
                axCell1.SetCellString(3, 0, 0, "目的表单");
            }
            axCell1.SetCellString(1, 1, 0, "选择数据项");
            // The three widths add up to 180 + 80 + 180 = 440, the width given to the control on
            // the next lines. Keep them in step if a column is resized.
            axCell1.SetColWidth(1, 180, 1, 0);
            axCell1.SetColWidth(1, 80, 2, 0);
            axCell1.SetColWidth(1, 180, 3, 0);
            this.axCell1.Width = 440;
            string direction = "-->";
            string toRefstr = "";
            if (!toRef)
            {
                // Counts every source-to-destination field pair across all table mappings, so the
                // grid can hold one data row per pair.
                int AllR = 0;
                foreach (TableReflection refer in _config.ShuntReflection)
                {
                    AllR += refer.Reflections.Keys.Count;
                }
                // The +1 accounts for the header row. For example, 3 stored pairs and a grid of 2
                // rows (header plus one) gives 3 - 2 + 1 = 2 inserted rows, which makes 4 rows.
                // Extra rows are never removed here.
                int addrows = (AllR - this.axCell1.GetRows(0) + 1);
                if (addrows > 0)
                {
                    // New rows are inserted before the last row, so the rows already in the grid
                    // keep their positions.
                    this.axCell1.InsertRow(this.axCell1.GetRows(0) - 1, addrows, 0);
                }
                // A null or empty ShuntId becomes Guid.Empty. Any other value must parse as a
                // Guid, or the constructor throws and the dialog fails to load.
                Guid ShuntId = string.IsNullOrEmpty(_config.ShuntId) ? Guid.Empty : new Guid(_config.ShuntId);
                var refbill = ServerHelper.Instance.BillServer.GetFormList(ShuntId);

                // When no form is found, the combo shows empty text, but its value is still set to
                // the Guid, so getDispense reads it back unchanged.
                this.resCbxBill.SelectText = refbill == null ? "" : refbill.FormName;
                this.resCbxBill.SelectValue = ShuntId;
                toRefstr = makeCellDroupstring(ShuntId);
            }
            // The source list is built once and the same text is given to every row's dropdown.
            string allstr = makeCellDroupstring();
            for (int i = 1; i < axCell1.GetRows(0); i++)
            {
                axCell1.SetDroplistCell(1, i, 0, allstr, 4);
                axCell1.SetCellString(2, i, 0, direction);
                axCell1.SetCellInput(2, i, 0, 5);
                if (!toRef)
                {
                    axCell1.SetDroplistCell(3, i, 0, toRefstr, 4);
                }
            }
            if (toRef)
            {
                return;
            }
            // Keys are written in the same nested order used to count AllR above, so row n
            // receives the nth stored pair and no row is left over or overrun.
            int row = 1;
            foreach (TableReflection refer in _config.ShuntReflection)
            {
                foreach (Guid from in refer.Reflections.Keys)
                {
                    axCell1.SetDroplistCellKey(1, row, 0, makecellKey(refer.TableA, from));
                    axCell1.SetDroplistCellKey(3, row, 0, makecellKey(refer.TableB, refer.Reflections[from]).ToUpper());
                    row++;
                }
            }
        }

        /// <summary>
        /// 构造学案字段
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        private string makeCellDroupstring(Guid formId)
        {
            // Builds the dropdown text from the form's fields, one "Name<tab>ID" line per row,
            // each ending in CRLF. For two fields A and B this gives "A\tidA\r\nB\tidB\r\n"; a
            // form with no fields gives an empty list.
            DataTable alldispense = _billofdocumnetview.GetFieldName(formId);
            StringBuilder builder = new StringBuilder();
            foreach (DataRow row in alldispense.Rows)
            {
                builder.Append(row["Name"]);
                builder.Append("\t");
                builder.Append(row["ID"]);
                builder.Append("\r\n");
            }
            return builder.ToString();
        }
        private void resCbxBill_AfterDropDown(object sender, ResourceComboBoxEventArgs e)
        {
            // SelectValue is unboxed as a Guid, so this handler expects the combo to hold a Guid
            // value by the time its dropdown closes.
            Guid formId = (Guid)resCbxBill.SelectValue;
            // The chosen form is stored on Config right away, not only when OK is pressed.
            Config.ShuntId = formId.ToString();
            string toRefstr = makeCellDroupstring(formId);
            // Only the destination column (3) is reloaded. The source column and the keys already
            // chosen in column 3 are left as they are.
            for (int i = 1; i < axCell1.GetRows(0); i++)
            {
                axCell1.SetDroplistCell(3, i, 0, toRefstr, 4);
            }
        }
        private void resCbxBill_BeforeDropDown(object sender, ResourceComboBoxEventArgs e)
        {
        }
        /// <summary>
        /// 获取转填配置
        /// </summary>
        private void getDispense()
        {
            // Commits any cell still being edited, so the keys read below include the last value
            // the user typed.
            axCell1.SaveEdit();
            // A grid with only the header row has no mappings. The method then returns without
            // touching _config's reflections, OwnerId or ShuntId.
            if (axCell1.GetRows(0) < 2)
            {
                return;
            }
            string from = "";
            Guid FromTable, FromField, ToTable, ToField;
            FromTable = FromField = ToField = ToTable = Guid.Empty;
            KeyValuePair<Guid, Guid> table;
            TableReflection refTable;
            Dictionary<KeyValuePair<Guid, Guid>, TableReflection> all = new Dictionary<KeyValuePair<Guid, Guid>, TableReflection>();

            for (int i = 1; i < axCell1.GetRows(0); i++)
            {
                from = axCell1.GetDroplistCellKey(1, i, 0);
                // Each dropdown key carries both a table and a field Guid. getCellKey splits the
                // key into these two values.
                getCellKey(from, out FromTable, out FromField);
                from = axCell1.GetDroplistCellKey(3, i, 0);
                getCellKey(from, out ToTable, out ToField);
                // A row counts only when both sides name a table and a field. Half-filled or empty
                // rows are skipped without warning.
                if (FromTable == Guid.Empty
                    || ToTable == Guid.Empty
                    || FromField == Guid.Empty
                    || ToField == Guid.Empty)
                {
                    continue;
                }
                // Rows are grouped by their (source table, destination table) pair. KeyValuePair
                // of two Guids compares by value, so rows with the same two tables share one
                // TableReflection.
                table = new KeyValuePair<Guid, Guid>(FromTable, ToTable);

                if (all.Keys.Contains(table))
                {
                    // If a source field appears twice for the same table pair, the first row's
                    // destination wins and later rows are dropped. For example, rows F→X then F→Y
                    // keep only F→X.
                    if (!all[table].Reflections.ContainsKey(FromField))
                    {
                        all[table].Reflections.Add(FromField, ToField);
                    }
                }
                else
                {
                    refTable = new TableReflection(FromTable, ToTable);
                    refTable.Reflections.Add(FromField, ToField);
                    all.Add(table, refTable);
                }
            }
            // The result holds one TableReflection per distinct table pair. This replaces whatever
            // list _config held before.
            List<TableReflection> result = new List<TableReflection>();
            result.AddRange(all.Values);
            _config.ShuntReflection = result;
            _config.OwnerId = OwnerId;
            // Convert.ToString(null) returns an empty string, which setDispense later reads back
            // as Guid.Empty.
            _config.ShuntId = Convert.ToString(resCbxBill.SelectValue);
        }
        /// <summary>
        /// 设置如何发通知
        /// </summary>
        private void setMessageType()
        {
            // A new step has no flags to show, so both check boxes keep their designer state.
            if (_config == null)
            {
                return;
            }
            // The flags are tested as raw bits 8 (SMS) and 4 (Email), while getMessageType sets
            // MessageType.SMS and MessageType.Email. The settings survive a save and reload only
            // while those enum members keep these bit values.
            this.rchbSMS.ToggleState = ((int)_config.Messager & 8) > 0 ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
            this.rchbEmail.ToggleState = ((int)_config.Messager & 4) > 0 ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
        }
        private void getMessageType()
        {
            // The value starts from WorkBox (the client notice of the task: 019's MessageFactory sends it through
            // Notify) and the flags are added to it, so client notices are always part of the result.
            _config.Messager = MessageType.WorkBox;
            if (this.rchbSMS.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                _config.Messager |= MessageType.SMS;
            }
            if (this.rchbEmail.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                _config.Messager |= MessageType.Email;
            }
        }

        private void getWrittingFun()
        {
            // Only the selected list lstbxSelectWrite is read, in its displayed order. Each item
            // is cast to KeyValuePair<string, Guid>, so the list must hold only such pairs.
            List<Guid> resutl = new List<Guid>();
            foreach (KeyValuePair<string, Guid> kv in this.lstbxSelectWrite.Items)
            {
                if (kv.Value != Guid.Empty)
                {
                    resutl.Add(kv.Value);
                }
            }
            _config.WrittingFun = resutl;
        }
        /// <summary>
        /// 设置接受则功能函数
        /// </summary>
        private void setWrittingFun()
        {
            // Loads the user functions for the form shown in BillCell and sorts each into the
            // selected or the available list.
            UserFunInfo info = _billofdocumnetview.GetUserFunByFormID(_billofdocumnetview.BillCell.FormID, 1);
            IList<UserFunctionsInfo> lstFunInfo = info.UserFunList;
            // Only the available list is cleared here. lstbxSelectWrite receives the functions
            // already saved in the configuration.
            lbxWritting.Items.Clear();
            foreach (UserFunctionsInfo funInfo in lstFunInfo)
            {
                //已经选择的
                if (_config != null && _config.WrittingFun.Contains(funInfo.Id))
                {
                    lstbxSelectWrite.Items.Add(new KeyValuePair<string, Guid>(funInfo.Name, funInfo.Id));
                }
                else
                {
                    lbxWritting.Items.Add(new KeyValuePair<string, Guid>(funInfo.Name, funInfo.Id));
                }
            }
            setFunBtnState();
        }
        private void btnAddFun_Click(object sender, EventArgs e)
        {
            // Selected items are copied first, because removing them from Items while enumerating
            // SelectedItems would change the collection being walked.
            List<object> removeData = new List<object>();
            foreach (object it in this.lbxWritting.SelectedItems)
            {
                removeData.Add(it);
            }
            foreach (object it in removeData)
            {
                this.lbxWritting.Items.Remove(it);
            }
            // Moved items go to the end of the target list, so their original order among the
            // other items is not restored.
            this.lstbxSelectWrite.Items.AddRange(removeData.ToArray());
            setFunBtnState();
        }
        private void btnAddAllFun_Click(object sender, EventArgs e)
        {
            // Takes a snapshot of every item before Clear, so all of them can be appended to the
            // selected list afterwards.
            List<object> removeData = new List<object>();
            foreach (object it in this.lbxWritting.Items)
            {
                removeData.Add(it);
            }
            this.lbxWritting.Items.Clear();
            this.lstbxSelectWrite.Items.AddRange(removeData.ToArray());
            setFunBtnState();
        }
        private void btnRemoveFun_Click(object sender, EventArgs e)
        {
            // Mirror of btnAddFun_Click: copy the selection, remove it, then append it to the
            // available list.
            List<object> removeData = new List<object>();
            foreach (object it in this.lstbxSelectWrite.SelectedItems)
            {
                removeData.Add(it);
            }
            foreach (object it in removeData)
            {
                this.lstbxSelectWrite.Items.Remove(it);
            }
            this.lbxWritting.Items.AddRange(removeData.ToArray());
            setFunBtnState();
        }
        private void btnRemoveAllFun_Click(object sender, EventArgs e)
        {
            // Mirror of btnAddAllFun_Click, moving everything back to the available list.
            List<object> removeData = new List<object>();
            foreach (object it in this.lstbxSelectWrite.Items)
            {
                removeData.Add(it);
            }
            this.lstbxSelectWrite.Items.Clear();
            this.lbxWritting.Items.AddRange(removeData.ToArray());
            setFunBtnState();
        }



        /// <summary>
        /// 初始化
        /// </summary>
        private void initlize()
        {
            // Work and any unknown type get the same title and hide tabItem7. Dispense hides
            // tabItem8 instead and sets fixed defaults: it hides two radio options, switches
            // rbtDoLeadUp and rbtApplyer on, and disables rbtRuntime.
            switch (this.ConfigType)
            {
                case Configure.ConfigureType.Work:
                    this.Text = "工作流向导-任务";
                    this.tabItem7.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    break;
                case Configure.ConfigureType.Dispense:
                    this.Text = "工作流向导-转填";
                    this.tabItem8.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    this.rbtDoConference.Visible = false;
                    this.rbtDoRuntim.Visible = false;
                    this.rbtDoLeadUp.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    this.rbtRuntime.Enabled = false;
                    this.rbtApplyer.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    break;
                default:
                    this.Text = "工作流向导-任务";
                    this.tabItem7.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    break;
            }
            // When IsStar is set, tabItem3 is collapsed, and getRadTabStripNextVisibleItem then
            // skips it during Prev/Next navigation.
            if (IsStar)
            {
                this.tabItem3.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            }
            this.radTabStrip1.SelectedTab = this.tabItem1;
            // The set* methods run while _config may still be null, so each of them handles the
            // null case itself. For example, setDispense and setMessageType show no saved values
            // for a new step.
            this.setBaseInfo();
            this.setTimeLimit();
            this.setAssigne();
            this.setRight();
            this.setWrittingFun();
            this.setDispense();
            this.setMessageType();
            // Making sure a Configure exists here lets getConfig and customValidator1_Validating
            // write into _config without null checks.
            if (this._config == null)
            {
                _config = new Configure(_ownerId);
            }
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        private void getConfig()
        {
            // Runs the readers in the same order as initlize. Any exception thrown here reaches
            // rbtnOk_Click's catch after the earlier readers have already changed _config, and the
            // dialog stays open.
            this.getBaseInfo();
            this.getTimeLimit();
            this.getAssigne();
            this.getRight();
            this.getWrittingFun();
            this.getDispense();
            this.getMessageType();
        }
        private void ConfigureDlg_Load(object sender, EventArgs e)
        {
            initlize();
            // The dialog is placed at the view's location converted to screen coordinates. This
            // happens after initialization, so the form's final size is known.
            this.Location = _billofdocumnetview.PointToScreen(_billofdocumnetview.Location);

        }
        private void radTabStrip1_TabSelecting(object sender, TabCancelEventArgs args)
        {
            // Respects a cancel already set by an earlier handler, so the button states stay
            // matched to the tab that actually remains selected.
            if (args.Cancel)
            {
                return;
            }
            // These tabs count as final pages: Next is disabled and OK is enabled. tabItem6 is
            // final only in Work mode, because initlize collapses tabItem7 there.
            if (args.TabItem == tabItem7 || args.TabItem == tabItem8 || (args.TabItem == tabItem6 && this.ConfigType == Configure.ConfigureType.Work))
            {
                this.rbtnPrev.Enabled = true;
                this.rbtnOk.Enabled = true;
                this.rbtnNext.Enabled = false;
                return;
            }
            if (args.TabItem == tabItem1)
            {
                this.rbtnPrev.Enabled = false;
            }
            else
            {
                this.rbtnPrev.Enabled = true;
            }
            // On every other page OK is disabled, so the dialog can only be confirmed from a final
            // page.
            this.rbtnOk.Enabled = false;
            this.rbtnNext.Enabled = true;
        }
        private Telerik.WinControls.RadElement getRadTabStripNextVisibleItem(bool forword)
        {
            // Walks forward or backward from the selected tab and returns the first item whose
            // Visibility is Visible, so collapsed tabs are skipped.
            int index = radTabStrip1.Items.IndexOf(radTabStrip1.SelectedTab);
            bool isVisiable = true;
            Telerik.WinControls.RadElement item = radTabStrip1.SelectedTab;
            if (forword)
            {
                // isVisiable works as a keep-searching flag. For example, with tab 2 collapsed and
                // tab 1 selected, a forward walk tests index 2, skips it, and returns index 3.
                while (isVisiable)
                {
                    index++;
                    if (radTabStrip1.Items.Count <= index)
                    {
                        break;
                    }
                    if (radTabStrip1.Items[index].Visibility == Telerik.WinControls.ElementVisibility.Visible)
                    {
                        isVisiable = false;
                        item = radTabStrip1.Items[index];
                    }
                }
            }
            else
            {
                while (isVisiable)
                {
                    index--;
                    if (0 > index)
                    {
                        break;
                    }
                    if (radTabStrip1.Items[index].Visibility == Telerik.WinControls.ElementVisibility.Visible)
                    {
                        isVisiable = false;
                        item = radTabStrip1.Items[index];
                    }
                }
            }


            // If the walk runs past either end, the current tab is returned, so Prev on the first
            // page or Next on the last page leaves the selection unchanged.
            return item;
        }
        private void rbtnPrev_Click(object sender, EventArgs e)
        {
            this.radTabStrip1.SelectedTab = getRadTabStripNextVisibleItem(false);
        }

        private void rbtnNext_Click(object sender, EventArgs e)
        {
            this.radTabStrip1.SelectedTab = getRadTabStripNextVisibleItem(true);
        }

        private void rbtnOk_Click(object sender, EventArgs e)
        {
            // A missing name sends the user back to the first tab with an error mark, before any
            // controls are read into the configuration.
            if (string.IsNullOrEmpty(this.rtxtName.Text))
            {
                this.radTabStrip1.SelectedTab = this.tabItem1;
                this.errorProvider1.SetError(this.rtxtName, "名称不能为空！");
                return;
            }
            try
            {
                // DialogResult is set only after every reader succeeds. A failure shows the full
                // exception text and keeps the dialog open.
                getConfig();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                RadUIUtility.S_ErrorMessageBox(ex.ToString());
            }
        }

        private void rbtnCancel_Click(object sender, EventArgs e)
        {

            // Closes without reading the controls back, although customValidator1_Validating may
            // already have written time-limit values into _config.
            this.Close();
        }
        private void rtxtforRights_TextChanged(object sender, EventArgs e)
        {
            // Each Add button stores its target list box in the text box's Tag before opening the
            // picker. Without a Tag, a text change adds nothing.
            Telerik.WinControls.UI.RadTextBox text = sender as Telerik.WinControls.UI.RadTextBox;
            if (text.Tag == null)
            {
                return;
            }
            Telerik.WinControls.UI.RadListBox lstBox = text.Tag as Telerik.WinControls.UI.RadListBox;
            string ss = text.Text;
            CellPickerEventArgs args = new CellPickerEventArgs();
            bool IsAllColSelect, IsAllRowSelect;
            int c = 0, y = 0;
            // The text is a semicolon-separated list of cell references. Each part adds one item,
            // or one item per cell for a range.
            foreach (string s in ss.Split(';'))
            {
                PickerHelp.S_Instance.RefStrToRange(s, out args, out IsAllColSelect, out IsAllRowSelect);
                // EndCol of -1 means the part did not parse as a range, so it is added as typed.
                if (args.EndCol == -1)
                {
                    lstBox.Items.Add(new Telerik.WinControls.UI.RadListBoxItem() { Text = s });
                    continue;
                }
                // A range is expanded column by column, then row by row. For example, a range over
                // columns 1 to 2 and rows 1 to 2 adds four items: (1,1), (1,2), (2,1), (2,2). No
                // duplicate check is made, so repeated picks add repeated items.
                for (c = args.BeginCol; c <= args.EndCol; c++)
                {
                    for (y = args.BeginRow; y <= args.EndRow; y++)
                    {
                        lstBox.Items.Add(new Telerik.WinControls.UI.RadListBoxItem() { Text = PickerHelp.S_Instance.ColRowToRefStr(c, y, false, false) });
                    }
                }
            }
        }

        private void rbtnAddRdonely_Click(object sender, EventArgs e)
        {
            // Routes the picker's result into the read-only list through the Tag. The dialog is
            // then moved above the view by its own height.
            this.rtxtforRights.Tag = this.rlstbxReadonely;
            this._functionParameterPicker.Transform(this.rtxtforRights);
            Location = _billofdocumnetview.PointToScreen(new System.Drawing.Point(_billofdocumnetview.Location.X, _billofdocumnetview.Location.Y - this.Height));
        }

        private void rbtnDelRdonely_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 means nothing is selected, so there is nothing to remove.
            if (this.rlstbxReadonely.SelectedIndex == -1)
            {
                return;
            }
            this.rlstbxReadonely.Items.RemoveAt(this.rlstbxReadonely.SelectedIndex);
        }

        private void rlstbxReadonely_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The delete button is enabled only while an item is selected.
            this.rbtnDelRdonely.Enabled = !(this.rlstbxReadonely.SelectedIndex == -1);
        }

        private void rbtnAddEdit_Click(object sender, EventArgs e)
        {
            // Same as rbtnAddRdonely_Click, but the picked cells go to the edit list.
            this.rtxtforRights.Tag = this.rlstbxEdit;
            this._functionParameterPicker.Transform(this.rtxtforRights);
            Location = _billofdocumnetview.PointToScreen(new System.Drawing.Point(_billofdocumnetview.Location.X, _billofdocumnetview.Location.Y - this.Height));
        }

        private void rbtnDelEdit_Click(object sender, EventArgs e)
        {
            if (this.rlstbxEdit.SelectedIndex == -1)
            {
                return;
            }
            this.rlstbxEdit.Items.RemoveAt(this.rlstbxEdit.SelectedIndex);
        }

        private void rlstbxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.rbtnDelEdit.Enabled = !(this.rlstbxEdit.SelectedIndex == -1);

        }

        private void rbtnAddVisb_Click(object sender, EventArgs e)
        {
            // Same pattern, with the picked cells going to the visible list.
            this.rtxtforRights.Tag = this.rlstbxVisable;
            this._functionParameterPicker.Transform(this.rtxtforRights);
            Location = _billofdocumnetview.PointToScreen(new System.Drawing.Point(_billofdocumnetview.Location.X, _billofdocumnetview.Location.Y - this.Height));

        }

        private void rbtnDelVisb_Click(object sender, EventArgs e)
        {
            if (this.rlstbxVisable.SelectedIndex == -1)
            {
                return;
            }
            this.rlstbxVisable.Items.RemoveAt(this.rlstbxVisable.SelectedIndex);
        }

        private void rlstbxVisable_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.rbtnDelVisb.Enabled = !(this.rlstbxVisable.SelectedIndex == -1);

        }

        private void rbtnAddHide_Click(object sender, EventArgs e)
        {
            // Same pattern, with the picked cells going to the hidden list.
            this.rtxtforRights.Tag = this.rlstbxUnVisable;
            this._functionParameterPicker.Transform(this.rtxtforRights);
            Location = _billofdocumnetview.PointToScreen(new System.Drawing.Point(_billofdocumnetview.Location.X, _billofdocumnetview.Location.Y - this.Height));
        }

        private void rbtnDelHide_Click(object sender, EventArgs e)
        {
            if (this.rlstbxUnVisable.SelectedIndex == -1)
            {
                return;
            }
            this.rlstbxUnVisable.Items.RemoveAt(this.rlstbxUnVisable.SelectedIndex);
        }

        private void rlstbxUnVisable_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.rbtnDelHide.Enabled = !(this.rlstbxUnVisable.SelectedIndex == -1);

        }

        private void rbtRuntimeItemEnable(bool enable)
        {
            // Disabling also switches rcbxSelf off, so the check box is never left checked while
            // it cannot be changed.
            this.rcbxSelf.Enabled = enable;
            if (!enable)
            {
                this.rcbxSelf.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }
        private void rbtRuntime_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtRuntimeItemEnable(true);
            }
            else
            {
                rbtRuntimeItemEnable(false);
            }
        }
        private void rbtPrevRefItemEnable(bool enable)
        {
            this.rcmbxRef.Enabled = enable;

        }
        private void rbtPrevRef_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtPrevRefItemEnable(true);
            }
            else
            {
                rbtPrevRefItemEnable(false);
            }
        }
        private void rbtOrgPostLevelItemEnable(bool enable)
        {
            // The list and both buttons follow the radio state together.
            this.rbtnAddOPL.Enabled = enable;
            this.rlstOPL.Enabled = enable;
            this.rbtnDelOPL.Enabled = enable;
        }

        private void rbtOrgPostLevel_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtOrgPostLevelItemEnable(true);
            }
            else
            {
                rbtOrgPostLevelItemEnable(false);
            }
        }

        private void rbtGroupPostItemEnable(bool enable)
        {
            this.rlstGP.Enabled = enable;
            this.rbtnAddGP.Enabled = enable;
            this.rbtnDelGP.Enabled = enable;
        }

        private void rbtGroupPost_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtGroupPostItemEnable(true);
            }
            else
            {
                rbtGroupPostItemEnable(false);
            }
        }
        private void rbtnSelectOPL_Click(object sender, EventArgs e)
        {
            // Adds each entry the picker returns, skipping any whose key already matches an
            // existing item's AccessibleName.
            SelectAssimbeDlg dlg = SelectAssimbeDlg.Singleton(SelectAssimbeDlg.SelectType.DepartPostLevel);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // For each returned entry the whole list is scanned, so the cost grows with the
                // number of returned entries times the number of existing items.
                foreach (KeyValuePair<string, Assembled> kv in dlg.Assemble)
                {
                    bool exists = false;
                    foreach (RadListBoxItem it in this.rlstOPL.Items)
                    {
                        if (it.AccessibleName == kv.Key)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (exists)
                    {
                        continue;
                    }
                    this.rlstOPL.Items.Add(new RadListBoxItem(kv.Key, kv.Value));
                }
            }
        }
        private void rbtnSelectGP_Click(object sender, EventArgs e)
        {
            // Same as rbtnSelectOPL_Click, for the group-post list.
            SelectAssimbeDlg dlg = SelectAssimbeDlg.Singleton(SelectAssimbeDlg.SelectType.GroupPost);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                foreach (KeyValuePair<string, Assembled> kv in dlg.Assemble)
                {
                    bool exists = false;
                    foreach (RadListBoxItem it in this.rlstGP.Items)
                    {
                        if (it.AccessibleName == kv.Key)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (exists)
                    {
                        continue;
                    }
                    this.rlstGP.Items.Add(new RadListBoxItem(kv.Key, kv.Value));
                }
            }
        }
        private void rchbxRemindItemEnable(bool enable)
        {
            // Switches the whole reminder group together, including the alternate-interval fields,
            // whichever of rbtOneTime or rbtAlternate is selected.
            this.rspForward.Enabled = enable;
            this.rcmbForwardUnit.Enabled = enable;
            this.rbtOneTime.Enabled = enable;
            this.rbtAlternate.Enabled = enable;
            this.rspAlternateLength.Enabled = enable;
            this.rcmbAlternateUnit.Enabled = enable;
            this.cbxAtTermRemindRTDesignate.Enabled = enable;


        }

        private void rchbxRemind_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rchbxRemindItemEnable(true);
            }
            else
            {
                rchbxRemindItemEnable(false);
            }
        }
        private void rbtAlternateItemEnable(bool enable)
        {
            // Only the repeat-interval fields follow this radio button.
            this.rspAlternateLength.Enabled = enable;
            this.rcmbAlternateUnit.Enabled = enable;
        }
        private void rbtAlternate_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtAlternateItemEnable(true);
            }
            else
            {
                rbtAlternateItemEnable(false);
            }
        }
        private void rbtLengthItemEnable(bool enable)
        {
            // While cbxAtTermTimeLimitRTDesignate is on, the length fields stay disabled even when
            // rbtLength is selected.
            if (this.cbxAtTermTimeLimitRTDesignate.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                enable = false;
            }
            this.rspLength.Enabled = enable;
            this.rcmbLengthUnit.Enabled = enable;
        }

        private void rbtLength_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtLengthItemEnable(true);
            }
            else
            {
                rbtLengthItemEnable(false);
            }
        }
        private void rbtAtdateItemEnable(bool enable)
        {
            // The same cbxAtTermTimeLimitRTDesignate rule as rbtLengthItemEnable applies to the
            // fixed date and time pickers.
            if (this.cbxAtTermTimeLimitRTDesignate.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                enable = false;
            }
            this.rdpkAtDate.Enabled = enable;
            this.rdpkAtTime.Enabled = enable;
        }
        private void rbtAtdate_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtAtdateItemEnable(true);
            }
            else
            {
                rbtAtdateItemEnable(false);
            }
        }
        private void rbtNone_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // With no time limit, reminders are switched off and the reminder and at-term
                // check boxes are disabled. Deselecting this option enables both again, but leaves
                // them unchecked.
                this.rchbxRemind.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                this.rchbxRemind.Enabled = false;
                this.cbxAtTermTimeLimitRTDesignate.Enabled = false;
            }
            else
            {
                this.rchbxRemind.Enabled = true;
                this.cbxAtTermTimeLimitRTDesignate.Enabled = true;
            }
        }
        private void customValidator1_Validating(object sender, CommonUtil.WinForm.CustomValidatorsLibrary.CustomValidator.ValidatingCancelEventArgs e)
        {
            // Reads the time-limit controls into _config as a side effect, then checks that the
            // limit is at least as long as the advance reminder, both measured from now. For
            // example, a 2-day limit with a 3-day advance reminder is invalid.
            this.getTimeLimit();
            e.Valid = _config.GetLimitLength(DateTime.Now) >= _config.GetForwardRemindLength(DateTime.Now);
        }

        private void rcmbZoneUnit_SelectedValueChanged(object sender, EventArgs e)
        {
            TimeUnit unit = (PELRILOR.Workflows.TimeUnit)this.rcmbZoneUnit.SelectedValue;
            // Week and Month show a second combo for the day within that unit, fed from WeekList
            // or DateList. For any other unit the combo is hidden.
            switch (unit)
            {
                //周
                case PELRILOR.Workflows.TimeUnit.Week:
                    rcmbZoneIndex.Visible = true;
                    rcmbZoneIndex.DataSource = WeekList;
                    break;
                //月
                case PELRILOR.Workflows.TimeUnit.Month:
                    rcmbZoneIndex.Visible = true;
                    rcmbZoneIndex.DataSource = DateList;
                    break;
                default:
                    rcmbZoneIndex.Visible = false;
                    break;
            }
        }

        private void rlstOPL_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected item, the same as rbtnDelOPL_Click. With no selection,
            // keys are ignored.
            if (this.rlstOPL.SelectedIndex < 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.rlstOPL.Items.Remove(this.rlstOPL.SelectedItem);
            }
        }

        private void rlstGP_KeyDown(object sender, KeyEventArgs e)
        {
            // Same behaviour for the group-post list.
            if (this.rlstGP.SelectedIndex < 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.rlstGP.Items.Remove(this.rlstGP.SelectedItem);
            }
        }

        private void rbtnDelGP_Click(object sender, EventArgs e)
        {
            if (this.rlstGP.SelectedIndex < 0)
            {
                return;
            }
            this.rlstGP.Items.Remove(this.rlstGP.SelectedItem);
        }

        private void rbtnDelOPL_Click(object sender, EventArgs e)
        {
            if (this.rlstOPL.SelectedIndex < 0)
            {
                return;
            }
            this.rlstOPL.Items.Remove(this.rlstOPL.SelectedItem);
        }

        private void rbtZonePointItemEnable(bool enable)
        {
            // The same cbxAtTermTimeLimitRTDesignate rule as rbtLengthItemEnable keeps the zone
            // fields disabled.
            if (this.cbxAtTermTimeLimitRTDesignate.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                enable = false;
            }
            this.rspZone.Enabled = enable;
            this.rcmbZoneUnit.Enabled = enable;
            this.rcmbZoneIndex.Enabled = enable;
            this.rdpkZoneTime.Enabled = enable;
        }

        private void rbtZonePoint_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbtZonePointItemEnable(true);
            }
            else
            {
                rbtZonePointItemEnable(false);
            }
        }

    }
}

/*
 * Pops up a filter menu for a field item in a drag list and writes the chosen operator and its
 * values into that item's filter condition. Show picks one of three drop-down menus from the
 * field's mapped data type: numeric, date or text. It then unticks every entry and ticks the one
 * whose Tag equals the current operator. Each click handler passes an OpSignType to a helper
 * chosen by value kind (double, string, date) and by how many values the operator needs (zero, one
 * or two). One- and two-value helpers ask for input through singleton dialogs. A clear, or an
 * empty entry, resets the condition and raises CheckFieldHasBeenUsedEvent, whose reply decides
 * whether the item stays checked. Every helper works on _listboxitem, so Show must run before any
 * menu click.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public partial class DataFilterMenu : Form,IDragListBoxItemMenu
    {
        /// <summary>
        /// Passed to every Input2Dlg and TimeInputDlg Singleton call; it is set only in the
        /// constructor.
        /// </summary>
        IUserFun _iuserFun;
        /// <summary>
        /// Field item the open menu acts on. Show sets it and every handler reads it back as a
        /// DataListBoxItem, so a click before Show, or for a non-DataListBoxItem, has no item to
        /// work on.
        /// </summary>
        DragListBoxItem _listboxitem;
        /// <summary>
        /// Subscribers to CheckFieldHasBeenUsedEvent, stored through the custom add/remove
        /// accessors. clear_Click asks them whether the cleared item should stay checked.
        /// </summary>
        DataFilterMenuEventHandle es;

        /// <summary>
        /// InitializeComponent must run first because it creates the menu items that are tagged
        /// below. Each Tag is the OpSignType that the item's click handler passes on. find compares
        /// against these Tags to tick the active operator, so a Tag that differs from its handler's
        /// operator leaves the wrong entry ticked.
        /// </summary>
        public DataFilterMenu(IUserFun iuf)
        {
            _iuserFun = iuf;
            InitializeComponent();

            // Date menu entries that need typed values: equal, before and after take one date and
            // between takes two, as their handlers show.
            radMenuItem17.Tag = OpSignType.等于;//等于
            radMenuItem21.Tag = OpSignType.之前;//之前
            radMenuItem22.Tag = OpSignType.之后;//之后
            radMenuItem23.Tag = OpSignType.介于;//介于

            radMenuItem24.Tag = OpSignType.明天;//明天
            radMenuItem25.Tag = OpSignType.今天;//今天
            radMenuItem26.Tag = OpSignType.昨天;//昨天
            radMenuItem27.Tag = OpSignType.下周;//下周
            radMenuItem28.Tag = OpSignType.本周;//本周
            radMenuItem29.Tag = OpSignType.上周;//上周
            radMenuItem30.Tag = OpSignType.下月;//下月
            radMenuItem31.Tag = OpSignType.本月;//本月
            radMenuItem32.Tag = OpSignType.上月;//上月
            radMenuItem33.Tag = OpSignType.下季度;//下季度
            radMenuItem34.Tag = OpSignType.本季度;//本季度
            radMenuItem35.Tag = OpSignType.上季度;//上季度
            radMenuItem36.Tag = OpSignType.明年;//明年
            radMenuItem37.Tag = OpSignType.今年;//今年
            radMenuItem38.Tag = OpSignType.去年;//去年
            radMenuItem39.Tag = OpSignType.本年度截止到现在;//本年度截至到现在

            // Quarter entries inside the period submenu of radMenuItem40. That parent has no Tag,
            // so find reaches these entries by recursing into it.
            radMenuItem42.Tag = OpSignType.第1季度;//第一季度
            radMenuItem43.Tag = OpSignType.第2季度;//第二季度
            radMenuItem44.Tag = OpSignType.第3季度;//第三季度
            radMenuItem45.Tag = OpSignType.第4季度;//第四季度

            // Month entries in the same submenu, tagged one to twelve in calendar order.
            radMenuItem46.Tag = OpSignType.一月;//1
            radMenuItem47.Tag = OpSignType.二月;//2
            radMenuItem48.Tag = OpSignType.三月;//3
            radMenuItem49.Tag = OpSignType.四月;//4
            radMenuItem50.Tag = OpSignType.五月;//5
            radMenuItem51.Tag = OpSignType.六月;//6
            radMenuItem52.Tag = OpSignType.七月;//7
            radMenuItem53.Tag = OpSignType.八月;//8
            radMenuItem54.Tag = OpSignType.九月;//9
            radMenuItem55.Tag = OpSignType.十月;//10
            radMenuItem56.Tag = OpSignType.十一月;//11
            radMenuItem57.Tag = OpSignType.十二月;//12

            // Text menu tags. Equal and not-equal reuse the same enum values as the numeric menu.
            // This causes no clash because find searches only the menu being shown.
            radMenuItem2.Tag = OpSignType.等于;//等于
            radMenuItem3.Tag = OpSignType.不等于;//不等于
            radMenuItem4.Tag = OpSignType.开头是;//开头是
            radMenuItem6.Tag = OpSignType.开头不是;//开头不是
            radMenuItem5.Tag = OpSignType.结尾是;//结尾
            radMenuItem7.Tag = OpSignType.结尾不是;//结尾不是
            radMenuItem8.Tag = OpSignType.包含;//包含
            radMenuItem9.Tag = OpSignType.不包含;//不包含

            // Comparison and range entries of the text menu. enabledMenu switches these off for
            // ntext fields, together with equal and not-equal.
            radMenuItem10.Tag = OpSignType.大于;//大于
            radMenuItem11.Tag = OpSignType.大于或等于;//大于或等于
            radMenuItem12.Tag = OpSignType.小于;//小于
            radMenuItem13.Tag = OpSignType.小于或等于;//小于或等于
            radMenuItem14.Tag = OpSignType.介于;//介于
            radMenuItem15.Tag = OpSignType.不介于;//不介于

            // Numeric menu tags; radMenuItem64 is the only operator here that takes no value.
            radMenuItem19.Tag = OpSignType.等于;//等于
            radMenuItem20.Tag = OpSignType.不等于;//不等于
            radMenuItem58.Tag = OpSignType.大于;//大于
            radMenuItem59.Tag = OpSignType.大于或等于;//大于或等于
            radMenuItem60.Tag = OpSignType.小于;//小于
            radMenuItem61.Tag = OpSignType.小于或等于;//小于或等于
            radMenuItem62.Tag = OpSignType.介于;//介于
            radMenuItem63.Tag = OpSignType.不介于;//不介于
            radMenuItem64.Tag = OpSignType.十个最大的值;//10个最大的值
        }


        /// <summary>
        /// Walks the menu tree depth first and turns off the toggle on every RadMenuItem, including
        /// submenu children. Show calls it before ticking, so only the current operator ends up
        /// marked. Separators are not RadMenuItem, so the cast gives null and they are skipped.
        /// </summary>
        void resetAll(RadItemOwnerCollection menuitems)
        {
            foreach (var o in menuitems)
            {
                RadMenuItem item = o as RadMenuItem;
                if (item != null)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    // Recurses into child items, for example the quarter and month entries under
                    // radMenuItem40. The clear item has no children, so its recursion returns at
                    // once.
                    resetAll(item.Items);
                }
            }
        }

        #region oneD towD

        //数字类型判断
        void oneDoubleParam(OpSignType op)
        {
            // Handles numeric operators that take one value. It prefills the dialog from the
            // existing condition, and on OK replaces that condition's values with the new entry.
            // On cancel it defers to cancelInput.
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            // The as cast gives null when the item has no condition yet or holds a condition of
            // another kind. In that case one is created only after the user confirms.
            BrDoubleCondition dcondition = dataItem.Condition as BrDoubleCondition;

            // Singleton(1, ...) asks for a one-field dialog. Because it is a shared instance,
            // Title and Input1 are overwritten each time it is used.
            Input2Dlg input1Dlg = Input2Dlg.Singleton(1, this._iuserFun);
            input1Dlg.Title = op.ToString();
            // Prefills only when the stored condition has exactly one value. A two-value range
            // stored earlier therefore opens the dialog without that range.
            if (dcondition != null && dcondition.Params.Count == 1)
            {
                input1Dlg.Input1 = dcondition.Params[0].Value;
            }
            if (input1Dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                // The new condition is attached to the item before the empty-input check. When the
                // input is empty, clear_Click then replaces it with S_Empty.
                if (dcondition == null)
                {
                    dcondition = new BrDoubleCondition(op);
                    dataItem.Condition = dcondition;
                }

                // Setting Op also switches an existing condition over to the newly clicked
                // operator, for example from greater-than to less-than.
                dcondition.Op = op;

                double douv = 0;

                // An empty entry on OK works like the clear item: the filter is removed instead of
                // storing a condition with no value.
                if (string.IsNullOrEmpty(input1Dlg.Input1))
                {
                    clear_Click(this, null);
                }
                else
                {
                    // Old values are dropped first, so the condition holds exactly the one value
                    // added below.
                    dcondition.Params.Clear();

                    // "12.5" parses and is stored as the double 12.5. Text that does not parse is
                    // stored as a string, with a type that Input2Dlg.ValueType works out from that
                    // text.
                    if (double.TryParse(input1Dlg.Input1, out douv))
                        dcondition.AddParam(douv);
                    else
                        dcondition.AddParam(input1Dlg.Input1, Input2Dlg.ValueType(input1Dlg.Input1));

                    dataItem.Checked = true;
                    dataItem.Filter = true;
                }
            }
            else
            {
                // Cancel leaves a real existing condition untouched. Only an item still at S_Empty
                // is re-cleared, so its checked state is asked for again.
                cancelInput();
            }

        }
        /// <summary>
        /// Two-value numeric range: between or not between. It follows the same flow as the
        /// one-value helper, but uses a two-field dialog and prefills only from a stored condition
        /// with exactly two values.
        /// </summary>
        void towDoubleParam(OpSignType op)
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrDoubleCondition dcondition = dataItem.Condition as BrDoubleCondition;

            Input2Dlg inputDlg = Input2Dlg.Singleton(2, this._iuserFun);
            inputDlg.Title = op.ToString();

            if (dcondition != null && dcondition.Params.Count == 2)
            {
                inputDlg.Input1 = dcondition.Params[0].Value;
                inputDlg.Input2 = dcondition.Params[1].Value;
            }
            if (inputDlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                if (dcondition == null)
                {
                    dcondition = new BrDoubleCondition(op);
                    dataItem.Condition = dcondition;
                }

                dcondition.Op = op;

                double douv = 0;

                // If either bound is empty the whole filter is cleared. A range with one side
                // missing is never stored.
                if (string.IsNullOrEmpty(inputDlg.Input1) || string.IsNullOrEmpty(inputDlg.Input2))
                {
                    clear_Click(this, null);
                }
                else
                {
                    dcondition.Params.Clear();

                    // Each bound is parsed on its own. For example "5" and "x" store the double 5
                    // followed by the string "x", kept in entry order so the first value stays the
                    // lower field.
                    if (double.TryParse(inputDlg.Input1, out douv))
                        dcondition.AddParam(douv);
                    else
                        dcondition.AddParam(inputDlg.Input1, Input2Dlg.ValueType(inputDlg.Input1));

                    if (double.TryParse(inputDlg.Input2, out douv))
                        dcondition.AddParam(douv);
                    else
                        dcondition.AddParam(inputDlg.Input2, Input2Dlg.ValueType(inputDlg.Input2));

                    dataItem.Checked = true;
                    dataItem.Filter = true;
                }
            }
            else
            {
                cancelInput();
            }

        }

        /// <summary>
        /// Numeric operator that takes no value, used here for the ten-largest filter. No dialog is
        /// shown and Params is not touched, so values from an earlier operator stay in the
        /// condition.
        /// </summary>
        void zeroDoubleParam(OpSignType op)
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrDoubleCondition dcondition = dataItem.Condition as BrDoubleCondition;

            if (dcondition == null)
            {
                dcondition = new BrDoubleCondition(op);
                dataItem.Condition = dcondition;
            }

            dcondition.Op = op;

            // Marks the item as checked and filtering at once, because there is no input that
            // could cancel.
            dataItem.Checked = true;
            dataItem.Filter = true;

        }
        #endregion

        #region oneString towString
        //文字类型判断
        void oneStringParam(OpSignType op)
        {
            // One-value text operators, including the comparison entries of the text menu. The
            // value is always stored as text with a type from ValueType, never parsed as a number.
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrStringCondition scondition = dataItem.Condition as BrStringCondition;

            Input2Dlg input1Dlg = Input2Dlg.Singleton(1, this._iuserFun);
            input1Dlg.Title = op.ToString();
            // As with numbers, prefill happens only when the stored condition holds exactly one
            // value.
            if (scondition != null && scondition.Params.Count == 1)
            {
                input1Dlg.Input1 = scondition.Params[0].Value;
            }
            if (input1Dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                if (scondition == null)
                {
                    scondition = new BrStringCondition(op);
                    dataItem.Condition = scondition;
                }

                scondition.Op = op;


                if (string.IsNullOrEmpty(input1Dlg.Input1))
                {
                    clear_Click(this, null);
                }
                else
                {
                    scondition.Params.Clear();

                    // Stores the raw text even when it looks numeric, so "10" stays a string value
                    // here.
                    scondition.AddParam(input1Dlg.Input1, Input2Dlg.ValueType(input1Dlg.Input1));

                    dataItem.Checked = true;
                    dataItem.Filter = true;
                }
            }
            else
            {
                cancelInput();
            }
        }
        /// <summary>
        /// Two-value text range: between or not between. If either field is empty the filter is
        /// cleared; otherwise both texts are stored in field order.
        /// </summary>
        void towStringParam(OpSignType op)
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrStringCondition scondition = dataItem.Condition as BrStringCondition;

            Input2Dlg inputDlg = Input2Dlg.Singleton(2, this._iuserFun);
            inputDlg.Title = op.ToString();

            if (scondition != null && scondition.Params.Count == 2)
            {
                inputDlg.Input1 = scondition.Params[0].Value;
                inputDlg.Input2 = scondition.Params[1].Value;
            }
            if (inputDlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                if (scondition == null)
                {
                    scondition = new BrStringCondition(op);
                    dataItem.Condition = scondition;
                }

                scondition.Op = op;

                if (string.IsNullOrEmpty(inputDlg.Input1) || string.IsNullOrEmpty(inputDlg.Input2))
                {
                    clear_Click(this, null);
                }
                else
                {
                    scondition.Params.Clear();

                    // The first field is stored before the second, so Params[0] and Params[1]
                    // refill Input1 and Input2 the next time the dialog opens.
                    scondition.AddParam(inputDlg.Input1, Input2Dlg.ValueType(inputDlg.Input1));
                    scondition.AddParam(inputDlg.Input2, Input2Dlg.ValueType(inputDlg.Input2));

                    dataItem.Checked = true;
                    dataItem.Filter = true;
                }
            }
            else
            {
                cancelInput();
            }
        }
        #endregion

        //时间类型
        void oneTimeParam(OpSignType op)
        {
            // One-date operators: equal, before, after. It works on BrDateCondition and uses a
            // one-field TimeInputDlg in place of the text dialog.
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrDateCondition scondition = dataItem.Condition as BrDateCondition;

            // One-field time dialog. It is shared, so Title and Time1 are set afresh for each
            // call.
            TimeInputDlg input1Dlg = TimeInputDlg.Singleton(1, false, this._iuserFun);
            input1Dlg.Title = op.ToString();
            if (scondition != null && scondition.Params.Count == 1)
            {
                input1Dlg.Time1 = scondition.Params[0].Value;
            }
            if (input1Dlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                if (scondition == null)
                {
                    scondition = new BrDateCondition(op);
                    dataItem.Condition = scondition;
                }

                scondition.Op = op;


                if (string.IsNullOrEmpty(input1Dlg.Time1))
                {
                    clear_Click(this, null);
                }
                else
                {
                    scondition.Params.Clear();

                    DateTime datetime = DateTime.Now;

                    // A parsable entry is stored as a DateTime. On failure TryParse overwrites the
                    // DateTime.Now initial value, but that value is then not used.
                    if (DateTime.TryParse(input1Dlg.Time1, out datetime))
                    {
                        scondition.AddParam(datetime);
                    }
                    else
                    {
                        // Text that does not parse as a date is kept as text, with the type the
                        // dialog reports in Type1 rather than one from ValueType.
                        scondition.AddParam(input1Dlg.Time1, input1Dlg.Type1);
                    }

                    dataItem.Checked = true;
                    dataItem.Filter = true;
                }
            }
            else
            {
                cancelInput();
            }
        }
        /// <summary>
        /// Two-date range (between). Each bound is parsed separately and falls back to its own
        /// dialog type, Type1 or Type2.
        /// </summary>
        void towTimeParam(OpSignType op)
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrDateCondition scondition = dataItem.Condition as BrDateCondition;

            TimeInputDlg inputDlg = TimeInputDlg.Singleton(2, false, this._iuserFun);
            inputDlg.Title = op.ToString();

            if (scondition != null && scondition.Params.Count == 2)
            {
                inputDlg.Time1 = scondition.Params[0].Value;
                inputDlg.Time2 = scondition.Params[1].Value;
            }
            if (inputDlg.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                if (scondition == null)
                {
                    scondition = new BrDateCondition(op);
                    dataItem.Condition = scondition;
                }

                scondition.Op = op;

                // Unlike the other helpers, values are cleared before the empty check. Either way,
                // an empty bound ends in clear_Click replacing the whole condition.
                scondition.Params.Clear();

                if (string.IsNullOrEmpty(inputDlg.Time1) || string.IsNullOrEmpty(inputDlg.Time2))
                {
                    clear_Click(this, null);
                }
                else
                {
                    DateTime datetime = DateTime.Now;

                    if (DateTime.TryParse(inputDlg.Time1, out datetime))
                        scondition.AddParam(datetime);
                    else
                        scondition.AddParam(inputDlg.Time1, inputDlg.Type1);

                    // The second bound is parsed on its own. One bound can therefore be a DateTime
                    // while the other is text with Type2.
                    if (DateTime.TryParse(inputDlg.Time2, out datetime))
                        scondition.AddParam(datetime);
                    else
                        scondition.AddParam(inputDlg.Time2, inputDlg.Type2);

                    dataItem.Checked = true;
                    dataItem.Filter = true;
                }
            }
            else
            {
                cancelInput();
            }
        }
        /// <summary>
        /// Relative or calendar date operators (tomorrow, this week, a quarter, a month, and so on)
        /// carry no values. Only Op is set and existing Params are left as they are.
        /// </summary>
        void zeroTimeParam(OpSignType op)
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;

            BrDateCondition scondition = dataItem.Condition as BrDateCondition;

            if (scondition == null)
            {
                scondition = new BrDateCondition(op);
                dataItem.Condition = scondition;
            }

            scondition.Op = op;

            dataItem.Checked = true;
            dataItem.Filter = true;

        }


        /// <summary>
        /// Depth-first search for the first RadMenuItem whose Tag equals op. A tagged item that
        /// does not match is skipped without searching its children. An untagged item, such as the
        /// clear entry or the period submenu, is searched recursively. Returns null when nothing
        /// matches, and then no entry is ticked.
        /// </summary>
        RadMenuItem find(RadItemOwnerCollection menuitems, OpSignType op)
        {
            foreach (var o in menuitems)
            {
                RadMenuItem item = o as RadMenuItem;
                if (item != null)
                {
                    if (item.Tag != null)
                    {
                        // The unboxing cast relies on every Tag set in this class being an
                        // OpSignType.
                        OpSignType tp = (OpSignType)item.Tag;
                        if (tp != op) continue;
                        return item;
                    }

                    // Reached only for items without a Tag. For radMenuItem40 this finds, for
                    // example, the third-quarter entry inside its submenu.
                    RadMenuItem ret = find(item.Items, op);

                    if (ret != null)
                        return ret;
                }
            }
            return null;
        }
        /// <summary>
        /// Entry point that opens the filter menu for one list item. It returns without showing
        /// anything when the item's Tag is not a FieldMapInfo or the item is not a DataListBoxItem.
        /// _listboxitem is stored before those checks.
        /// </summary>
        public void Show(DragListBoxItem listboxitem)
        {
            _listboxitem = listboxitem;

            FieldMapInfo map = listboxitem.Tag as FieldMapInfo;
            if (map == null) return;

            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;
            if (dataItem == null) return;

            // The menu is chosen by substring match on the type name, in order: decimal, datetime,
            // nvarchar, ntext. "decimal(18,2)" opens the numeric menu. A type that contains none
            // of these shows no menu.
            if (map.DataType.IndexOf("decimal") != -1)
            {
                resetAll(this.numericalKindDropDownMenu.Items);
                // The shared helper touches only text menu entries. It is called here so that a
                // previous ntext field does not leave those entries disabled.
                enabledMenu(true);

                // Reads Condition.Op, so the item's Condition must be non-null here. Cleared items
                // carry S_Empty.
                RadMenuItem item = find(this.numericalKindDropDownMenu.Items, dataItem.Condition.Op);

                if (item != null)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                // Opens the menu to the right of the item's location, relative to the item
                // control.
                this.numericalKindDropDownMenu.Show(listboxitem, listboxitem.Location, Telerik.WinControls.UI.RadDirection.Right);
            }
            else if (map.DataType.IndexOf("datetime") != -1)
            {
                resetAll(this.dateKindDropDownMenu.Items);
                enabledMenu(true);

                RadMenuItem item = find(this.dateKindDropDownMenu.Items, dataItem.Condition.Op);

                if (item != null)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                this.dateKindDropDownMenu.Show(listboxitem, listboxitem.Location, Telerik.WinControls.UI.RadDirection.Right);
            }
            else if (map.DataType.IndexOf("nvarchar") != -1)
            {
                resetAll(this.textKindDropDownMenu.Items);
                enabledMenu(true);

                RadMenuItem item = find(this.textKindDropDownMenu.Items, dataItem.Condition.Op);

                if (item != null)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                this.textKindDropDownMenu.Show(listboxitem, listboxitem.Location, Telerik.WinControls.UI.RadDirection.Right);
            }
            else if (map.DataType.IndexOf("ntext") != -1)
            {
                resetAll(this.textKindDropDownMenu.Items);
                // ntext fields get the text menu with equal, not-equal, comparison and range
                // entries disabled. Clear, starts with, ends with, contains and not contains stay
                // available.
                enabledMenu(false);

                RadMenuItem item = find(this.textKindDropDownMenu.Items, dataItem.Condition.Op);

                if (item != null)
                {
                    item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                this.textKindDropDownMenu.Show(listboxitem, listboxitem.Location, Telerik.WinControls.UI.RadDirection.Right);
            }
        }

        //永远不会等于或不等 文字类型的ntext类型
        private void enabledMenu(bool Enabled)
        {
            // Positions count separators in textKindDropDownMenu's item order from the designer: 2
            // and 3 are equal and not equal. Reordering those items changes which entries these
            // indexes hit.
            this.textKindDropDownMenu.Items[2].Enabled = Enabled;// 等于
            this.textKindDropDownMenu.Items[3].Enabled = Enabled;// 不等

            // Indexes 13 to 16 are greater than, greater or equal, less than and less or equal.
            // Index 12 is the separator before them.
            this.textKindDropDownMenu.Items[13].Enabled = Enabled;
            this.textKindDropDownMenu.Items[14].Enabled = Enabled;
            this.textKindDropDownMenu.Items[15].Enabled = Enabled;
            this.textKindDropDownMenu.Items[16].Enabled = Enabled;

            // Indexes 18 and 19 are the between and not-between range entries.
            this.textKindDropDownMenu.Items[18].Enabled = Enabled;
            this.textKindDropDownMenu.Items[19].Enabled = Enabled;
        }


        #region EventHandle
        /// <summary>
        /// Numeric menu handlers. Each only passes its fixed operator to the helper for that value
        /// count.
        /// </summary>
        void radMenuItem19_Click(object sender, EventArgs e)
        {
            oneDoubleParam(OpSignType.等于);
        }

        void radMenuItem20_Click(object sender, EventArgs e)
        {
            oneDoubleParam(OpSignType.不等于);
        }

        void radMenuItem58_Click(object sender, EventArgs e)
        {
            oneDoubleParam(OpSignType.大于);
        }

        void radMenuItem59_Click(object sender, EventArgs e)
        {
            oneDoubleParam(OpSignType.大于或等于);
        }

        void radMenuItem60_Click(object sender, EventArgs e)
        {
            oneDoubleParam(OpSignType.小于);
        }

        void radMenuItem61_Click(object sender, EventArgs e)
        {
            oneDoubleParam(OpSignType.小于或等于);
        }

        void radMenuItem62_Click(object sender, EventArgs e)
        {
            towDoubleParam(OpSignType.介于);
        }

        void radMenuItem63_Click(object sender, EventArgs e)
        {
            towDoubleParam(OpSignType.不介于);
        }

        /// <summary>
        /// The ten-largest entry goes to the zero-value helper, so no dialog opens.
        /// </summary>
        void radMenuItem64_Click(object sender, EventArgs e)
        {
            zeroDoubleParam(OpSignType.十个最大的值);
        }

        void radMenuItem2_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.等于);
        }

        void radMenuItem3_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.不等于);
        }

        void radMenuItem4_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.开头是);
        }

        void radMenuItem5_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.结尾是);
        }

        void radMenuItem6_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.开头不是);
        }

        void radMenuItem7_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.结尾不是);
        }

        void radMenuItem8_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.包含);
        }

        void radMenuItem9_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.不包含);
        }

        /// <summary>
        /// Comparison operators clicked in the text menu go through the string helper, so the value
        /// is kept as text.
        /// </summary>
        void radMenuItem10_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.大于);
        }

        void radMenuItem11_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.大于或等于);
        }

        void radMenuItem12_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.小于);
        }

        void radMenuItem13_Click(object sender, EventArgs e)
        {
            oneStringParam(OpSignType.小于或等于);
        }

        void radMenuItem14_Click(object sender, EventArgs e)
        {
            towStringParam(OpSignType.介于);
        }

        void radMenuItem15_Click(object sender, EventArgs e)
        {
            towStringParam(OpSignType.不介于);
        }
        #endregion

        #region 等于，之前，之后
        /// <summary>
        /// Date operators that need user input open the time dialog. Between needs two dates, the
        /// rest need one.
        /// </summary>
        void radMenuItem17_Click(object sender, EventArgs e)//等于
        {
            oneTimeParam(OpSignType.等于);
        }

        void radMenuItem21_Click(object sender, EventArgs e)//之前
        {
            oneTimeParam(OpSignType.之前);
        }

        void radMenuItem22_Click(object sender, EventArgs e)//之后
        {
            oneTimeParam(OpSignType.之后);
        }

        void radMenuItem23_Click(object sender, EventArgs e)//介于
        {
            towTimeParam(OpSignType.介于);
        }
        #endregion

        /// <summary>
        /// Each relative date entry sets its operator with no dialog and switches the filter on at
        /// once.
        /// </summary>
        void radMenuItem24_Click(object sender, EventArgs e)//明天
        {
            zeroTimeParam(OpSignType.明天);
        }

        void radMenuItem25_Click(object sender, EventArgs e)//今天
        {
            zeroTimeParam(OpSignType.今天);
        }

        void radMenuItem26_Click(object sender, EventArgs e)//昨天
        {
            zeroTimeParam(OpSignType.昨天);
        }

        void radMenuItem27_Click(object sender, EventArgs e)//下周
        {
            zeroTimeParam(OpSignType.下周);
        }

        void radMenuItem28_Click(object sender, EventArgs e)//本周
        {
            zeroTimeParam(OpSignType.本周);
        }

        void radMenuItem29_Click(object sender, EventArgs e)//上周
        {
            zeroTimeParam(OpSignType.上周);
        }

        void radMenuItem30_Click(object sender, EventArgs e)//下月
        {
            zeroTimeParam(OpSignType.下月);
        }

        void radMenuItem31_Click(object sender, EventArgs e)//本月
        {
            zeroTimeParam(OpSignType.本月);
        }

        void radMenuItem32_Click(object sender, EventArgs e)//上月
        {
            zeroTimeParam(OpSignType.上月);
        }

        void radMenuItem33_Click(object sender, EventArgs e)//下季度
        {
            zeroTimeParam(OpSignType.下季度);
        }

        void radMenuItem34_Click(object sender, EventArgs e)//本季度
        {
            zeroTimeParam(OpSignType.本季度);
        }

        void radMenuItem35_Click(object sender, EventArgs e)//上季度
        {
            zeroTimeParam(OpSignType.上季度);
        }

        void radMenuItem36_Click(object sender, EventArgs e)//明年
        {
            zeroTimeParam(OpSignType.明年);
        }

        void radMenuItem37_Click(object sender, EventArgs e)//今年
        {
            zeroTimeParam(OpSignType.今年);
        }

        void radMenuItem38_Click(object sender, EventArgs e)//去年
        {
            zeroTimeParam(OpSignType.去年);
        }

        void radMenuItem39_Click(object sender, EventArgs e)//本年度截至到现在
        {
            zeroTimeParam(OpSignType.本年度截止到现在);
        }

        /// <summary>
        /// Quarter and month entries from the period submenu work the same way: no dialog, just the
        /// operator.
        /// </summary>
        void radMenuItem42_Click(object sender, EventArgs e)//第一季度
        {
            zeroTimeParam(OpSignType.第1季度);
        }

        void radMenuItem43_Click(object sender, EventArgs e)//第二季度
        {
            zeroTimeParam(OpSignType.第2季度);
        }

        void radMenuItem44_Click(object sender, EventArgs e)//第三季度
        {
            zeroTimeParam(OpSignType.第3季度);
        }

        void radMenuItem45_Click(object sender, EventArgs e)//第四季度
        {
            zeroTimeParam(OpSignType.第4季度);
        }

        void radMenuItem46_Click(object sender, EventArgs e)//1月
        {
            zeroTimeParam(OpSignType.一月);
        }

        void radMenuItem47_Click(object sender, EventArgs e)//2 月
        {
            zeroTimeParam(OpSignType.二月);
        }

        void radMenuItem48_Click(object sender, EventArgs e)//3月
        {
            zeroTimeParam(OpSignType.三月);
        }

        void radMenuItem49_Click(object sender, EventArgs e)//4月
        {
            zeroTimeParam(OpSignType.四月);
        }

        void radMenuItem50_Click(object sender, EventArgs e)//5月
        {
            zeroTimeParam(OpSignType.五月);
        }

        void radMenuItem51_Click(object sender, EventArgs e)//6月
        {
            zeroTimeParam(OpSignType.六月);
        }

        void radMenuItem52_Click(object sender, EventArgs e)//7月
        {
            zeroTimeParam(OpSignType.七月);
        }

        void radMenuItem53_Click(object sender, EventArgs e)//8月
        {
            zeroTimeParam(OpSignType.八月);
        }

        void radMenuItem54_Click(object sender, EventArgs e)//9月
        {
            zeroTimeParam(OpSignType.九月);
        }

        void radMenuItem55_Click(object sender, EventArgs e)//10月
        {
            zeroTimeParam(OpSignType.十月);
        }

        void radMenuItem56_Click(object sender, EventArgs e)//11月
        {
            zeroTimeParam(OpSignType.十一月);
        }

        void radMenuItem57_Click(object sender, EventArgs e)//12月
        {
            zeroTimeParam(OpSignType.十二月);
        }

        /// <summary>
        /// Removes the filter from the current item. It is the clear entry's click handler and is
        /// also called by the helpers on empty input and by cancelInput, with this or null as
        /// sender.
        /// </summary>
        void clear_Click(object sender, EventArgs e)//清除筛选
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;
            // S_Empty is the value cancelInput checks for to recognise an item with no real
            // filter.
            dataItem.Condition = FilterCondition.S_Empty;
            dataItem.Filter = false;

            // Without subscribers the item's Checked state is left as it was. Only a subscriber's
            // reply through the event args can change it.
            if (es != null)
            {
                DataFilterMenuEventArgs ef = new DataFilterMenuEventArgs();
                ef.dataItem = dataItem;

                es(this, ef);

                // Handlers report through bChecked whether the cleared item should still show as
                // checked.
                dataItem.Checked = ef.bChecked;
            }

        }
        /// <summary>
        /// Runs when an input dialog is cancelled. It acts only if the item still holds the S_Empty
        /// condition, which re-runs the clear logic so the checked state is asked for again. Any
        /// other condition is left unchanged.
        /// </summary>
        void cancelInput()
        {
            DataListBoxItem dataItem = _listboxitem as DataListBoxItem;
            if (dataItem.Condition == FilterCondition.S_Empty)
            {
                clear_Click(null, null);
            }
        }
        /// <summary>
        /// Explicit accessors route subscriptions into the es field, which clear_Click raises.
        /// </summary>
        public event DataFilterMenuEventHandle CheckFieldHasBeenUsedEvent
        {
            add { es += value; }
            remove { es -= value; }
        }

    }
}

/*
 * Extends the detail-report right panel with a column list and a value list so that a statistical
 * report can be designed as rows, columns and aggregated values. Items are dragged from the data
 * item list (radListBox1) into the row, column, value and filter lists.
 * listBox_BetweenListBoxsDragDrop decides for each drop whether the item is copied, moved or
 * discarded, and createValueItem gives each value item a default aggregate format string. Any
 * insert or removal in the column or value list marks the report dirty and calls AutoRefurbish.
 * Init fills the value list after the base has loaded everything else. generateDesignInfo writes
 * rows (RcType 0), columns (RcType 1), values and filters back to the report view, and setReport
 * then sends them to the server as separate lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using PELRILOR.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 统计报表的右侧数据项面板：数据项、行（RcType 0）、列（RcType 1）、值（ReportValueInfo，带统计方式）、过滤条件。
    /// 数据源、数据项的过滤、行区（即明细报表的报表列区）和过滤条件区沿用明细报表的面板，列区和值区在此添加。
    /// </summary>
    public class ComplexReportRightPage : OrdinaryReportRightPage, IDragListBoxItemMenu
    {
        /// <summary>
        /// Report view whose ReportValueList and ReportRcList this panel reads in Init and rewrites
        /// in generateDesignInfo.
        /// </summary>
        ReportView _rv;
        DragListBox _cols = new DragListBox();
        DragListBox _values = new DragListBox();
        RadLabel _colLabel = new RadLabel();
        RadLabel _valueLabel = new RadLabel();
        RadDropDownMenu _menu = new RadDropDownMenu();
        /// <summary>
        /// Column or value item whose menu was last opened by Show; menuItem_Click acts on it, so
        /// Show must run before any menu click.
        /// </summary>
        DragListBoxItem _listboxitem;

        public ComplexReportRightPage(ReportView rv)
            : base(rv)
        {
            _rv = rv;
            // The base panel's report column list serves as the row list here, so only its label
            // changes.
            radLabel2.Text = "行";
            _colLabel.Text = "列";
            _valueLabel.Text = "值";
            foreach (DragListBox list in new[] { _cols, _values })
            {
                list.Name = list == _cols ? "colListBox" : "valueListBox";
                list.AllowDragDropBetweenDragListBoxs = true;
                list.AllowDragInSelf = true;
                list.Anchor = radListBox2.Anchor;
                // items_ItemsChanged reacts only to inserts and removals.
                list.Items.ItemsChanged += new ItemChangedDelegate(items_ItemsChanged);
                list.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(listBox_BetweenListBoxsDragDrop);
                // After any drop ends, checkValidate recomputes the checked state of the dragged
                // data item.
                list.DropFinishEvent += delegate(object sender, ListBoxDragDropEventArgs e) { checkValidate(e.src); };
            }
            // 数据项、行、过滤条件拖到列区、值区：在明细报表面板自己的处理之后
            foreach (DragListBox list in new[] { radListBox1, radListBox2, radListBox3 })
                list.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(listBox_BetweenListBoxsDragDrop);
            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
            // Choosing a primary data source with a non-empty id empties the column and value
            // lists.
            resourceComboBox.AfterDropDown += new ResourceComboBoxEventHandle(resourceComboBox_AfterDropDown);
            // The new labels copy the row label's size, so layoutLists stacks all labels with the
            // same height.
            _colLabel.Size = _valueLabel.Size = radLabel2.Size;
            this.Controls.AddRange(new Control[] { _colLabel, _cols, _valueLabel, _values });

            // menuItem_Click dispatches on the index of the clicked entry, so the order of these
            // four texts fixes what each entry does.
            foreach (string text in new[] { "上移(&U)", "下移(&D)", "删除字段", "字段设置(&N)..." })
            {
                RadMenuItem item = new RadMenuItem();
                item.Text = text;
                item.Click += new EventHandler(menuItem_Click);
                _menu.Items.Add(item);
            }
            this.SizeChanged += new EventHandler(layoutLists);
            // Runs once now for the initial layout and again on every resize.
            layoutLists(this, EventArgs.Empty);
        }

        /// <summary>
        /// 上到下：数据项（两份高）、行、列、值、过滤条件（各一份），排在“数据项”标签和“选项”标签之间
        /// </summary>
        void layoutLists(object sender, EventArgs e)
        {
            // Six shares: two for the data item list and one each for rows, columns, values and
            // filters; 110 pixels are kept for labels and gaps. Example: a gap of 710 gives each =
            // 100, so the data item list is 200 high and the others are 100; a share is never
            // below 10.
            int each = Math.Max(10, (radLabel4.Top - radLabel1.Bottom - 110) / 6);
            int y = radLabel1.Bottom + 6;
            foreach (Control c in new Control[] { radListBox1, radLabel2, radListBox2, _colLabel, _cols, _valueLabel, _values, radLabel3, radListBox3 })
            {
                DragListBox list = c as DragListBox;
                // Labels keep their own height and width; lists take one share (the data item list
                // takes two) and the data item list's width.
                int h = list == null ? c.Height : (list == radListBox1 ? each * 2 : each);
                c.Bounds = new Rectangle(radListBox1.Left, y, list == null ? c.Width : radListBox1.Width, h);
                y += h + 3;
            }
        }

        void items_ItemsChanged(RadItemCollection changed, RadItem target, ItemsChangeOperation operation)
        {
            // Other operations leave the dirty flag and the preview as they are.
            if (operation == ItemsChangeOperation.Inserted || operation == ItemsChangeOperation.Removed)
            {
                _rv.ReportDirty = true;
                AutoRefurbish();
            }
        }

        void resourceComboBox_AfterDropDown(object sender, ResourceComboBoxEventArgs e)
        {
            if (e.RefChooseDlg.PrimaryRefId != Guid.Empty)
            {
                _cols.Items.Clear();
                _values.Items.Clear();
            }
        }

        /// <summary>
        /// 取消数据项的勾选：也从列区、值区去掉
        /// </summary>
        void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            // Checking an item adds nothing here; only unchecking removes its copies from columns
            // and values.
            if (e.src.Checked)
                return;
            foreach (DragListBox list in new[] { _cols, _values })
            {
                DragListBoxItem item = list.GetSameItem(e.src);
                if (null != item)
                    list.Items.Remove(item);
            }
        }

        /// <summary>
        /// 拖到列区、值区，或从它们拖出。从数据项拖出、拖进值区或过滤条件区是复制，行列之间是移动；拖回数据项即删除。
        /// 行、列只收显示层级为0的数据项（与明细报表的列一样）。
        /// </summary>
        void listBox_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            // This handler is attached to all five lists, so it returns at once unless columns or
            // values are the source or the target; those other drops stay with the base panel.
            bool own = e.from == _cols || e.from == _values;
            if (!own && e.to != _cols && e.to != _values)
                return;
            // Dropping back on the data item list removes the dragged item and creates nothing.
            if (object.ReferenceEquals(e.to, radListBox1))
            {
                e.bRemoveSrc = true;
                e.dest = null;
                e.src = null;
                return;
            }
            // The matching data item supplies the FieldMapInfo used for the display-level check.
            DragListBoxItem src = radListBox1.GetSameItem(e.src);
            // Filters accept any item, while rows, columns and values accept only items whose
            // display level is 0.
            if (object.ReferenceEquals(e.to, radListBox3))
                e.dest = createFilterConditionItem(e.src);
            else if (S_GetReportDisplayLevel(src.Tag as FieldMapInfo, false) != 0)
                e.dest = null;
            else if (object.ReferenceEquals(e.to, _values))
                e.dest = createValueItem(e.src);
            else
                e.dest = createColItem(e.src);
            // Example: rows to columns creates a new item and removes the source, which is a move.
            // Data items to values, or columns to values, keeps the source, which is a copy.
            e.bRemoveSrc = e.dest != null && e.from != radListBox1 && e.to != _values && e.to != radListBox3;
        }

        /// <summary>
        /// 值区的项：Tag为统计方式（格式串），数字默认求和，其它默认计数
        /// </summary>
        DropDownListBoxItem createValueItem(DragListBoxItem srcitem)
        {
            // DropDownMenu = this makes the item's menu go through Show on this panel.
            DropDownListBoxItem item = new DropDownListBoxItem(srcitem.Id);
            item.DropDownMenu = this;
            DragListBoxItem.S_CopyProperty(item, srcitem);
            FieldMapInfo fmi = radListBox1.GetSameItem(srcitem).Tag as FieldMapInfo;
            // Example: a DataType containing "decimal" gets "SUM({0})", while "varchar" or a null
            // type gets "COUNT({0})". The test is a case-sensitive substring match.
            item.Tag = fmi != null && fmi.DataType != null && fmi.DataType.IndexOf("decimal") != -1 ? "SUM({0})" : "COUNT({0})";
            return item;
        }

        protected override bool checkValidate(DragListBoxItem item)
        {
            // An item still used in columns or values keeps its data item checked and counts as
            // valid; otherwise the base panel decides.
            if (null != _cols.GetSameItem(item) || null != _values.GetSameItem(item))
            {
                radListBox1.GetSameItem(item).Checked = true;
                return true;
            }
            return base.checkValidate(item);
        }

        /// <summary>
        /// 列区、值区的项用本面板的菜单，其余的用明细报表面板的
        /// </summary>
        public new void Show(DragListBoxItem listboxitem)
        {
            // Items outside columns and values get the base panel's menu.
            if (listboxitem.ParentListBox != _cols && listboxitem.ParentListBox != _values)
            {
                base.Show(listboxitem);
                return;
            }
            _listboxitem = listboxitem;
            _menu.Show(listboxitem, 0, RadDirection.Down);
        }

        void menuItem_Click(object sender, EventArgs e)
        {
            DragListBox list = _listboxitem.ParentListBox;
            switch (_menu.Items.IndexOf((RadItem)sender))
            {
                case 0:
                    list.MoveUp(_listboxitem);
                    break;
                case 1:
                    list.MoveDown(_listboxitem);
                    break;
                case 2:
                    list.Items.Remove(_listboxitem);
                    // The data item's checked state is recomputed now that this use of it is gone.
                    checkValidate(_listboxitem);
                    break;
                case 3:
                    // 别名（空时用源字段名）；值区的项还有统计方式
                    DragListBoxItem src = radListBox1.GetSameItem(_listboxitem);
                    // Only value items get the statistic mode, so only they can change their
                    // format string.
                    DataSettingDlg dlg = new DataSettingDlg(list == _values);
                    dlg.SrcName = src.RealText;
                    dlg.Alias = _listboxitem.RealText;
                    dlg.Total = _listboxitem.Tag as string;
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    if (list == _values)
                        _listboxitem.Tag = dlg.Total;
                    // Clearing the alias restores the data item's text.
                    _listboxitem.RealText = string.IsNullOrEmpty(dlg.Alias) ? src.RealText : dlg.Alias;
                    _rv.ReportDirty = true;
                    AutoRefurbish();
                    break;
            }
        }

        protected override DragListBox rcListBox(short rcType)
        {
            // RcType 1 maps to the column list and every other value maps to the row list.
            return rcType == 1 ? _cols : radListBox2;
        }

        protected override void generateDesignInfo()
        {
            // Rows, columns, values and filters are rebuilt in turn from the current lists.
            generateRcInfo(radListBox2, 0);
            generateRcInfo(_cols, 1);
            generateValueInfo();
            generateFilterInfo();
        }

        /// <summary>
        /// 值的记录与值区对齐：没有项的删掉，其余按位置排序，别名与源字段名相同时存空
        /// </summary>
        void generateValueInfo()
        {
            // Records whose field has left the value list are dropped, while existing records for
            // the remaining items are reused with their ids kept.
            _rv.ReportValueList.RemoveAll(v => null == _values.GetSameItem(v.Fieldid));
            short order = 0;
            foreach (DragListBoxItem item in _values.Items)
            {
                ReportValueInfo rvi = _rv.ReportValueList.FirstOrDefault(v => v.Fieldid == item.Id);
                if (null == rvi)
                {
                    // New records get a fresh id plus the Id and Bpid of BillCell.Detail, and a
                    // last argument of 0.
                    rvi = new ReportValueInfo(Guid.NewGuid(), _rv.BillCell.Detail.Id, _rv.BillCell.Detail.Bpid, 0);
                    rvi.Fieldid = item.Id;
                    _rv.ReportValueList.Add(rvi);
                }
                // OrderNo follows the item's position in the list, starting at 0.
                rvi.OrderNo = order++;
                rvi.Total = item.Tag as string;
                // An alias equal to the data item's text is stored as empty, and Init then leaves
                // the default text in place.
                rvi.Alias = item.RealText != radListBox1.GetSameItem(item).RealText ? item.RealText : "";
            }
        }

        /// <summary>
        /// 统计报表的表样：行、列、值分开交给服务端
        /// </summary>
        protected override object setReport(object buffer)
        {
            // The rc records are split by RcType so that rows and columns reach the server
            // separately.
            List<ReportrcInfo> rows = _rv.ReportRcList.Where(r => r.RcType == 0).ToList();
            List<ReportrcInfo> cols = _rv.ReportRcList.Where(r => r.RcType == 1).ToList();
            return ServerHelper.Instance.BillServer.SetComplexReport(buffer, rows, cols, _rv.ReportFilterList, _rv.ReportValueList, _rv.ReportSet, _rv.ReportCellList);
        }

        /// <summary>
        /// 明细报表面板装入数据源、过滤、行和列（按RcType），再装入值
        /// </summary>
        public override void Init()
        {
            base.Init();
            // _bInit stays true while the value list is filled from stored records.
            _bInit = true;
            foreach (ReportValueInfo rvi in _rv.ReportValueList)
            {
                DragListBoxItem item = radListBox1.GetSameItem(rvi.Fieldid);
                // Stored values whose field is no longer among the data items are skipped.
                if (null == item)
                    continue;
                DropDownListBoxItem value = createValueItem(item);
                // The stored format string replaces the default that createValueItem picked.
                value.Tag = rvi.Total;
                if (!string.IsNullOrEmpty(rvi.Alias))
                    value.RealText = rvi.Alias;
                _values.AddItem(value);
                // Checking the data item marks it as in use, as a drag would.
                item.Checked = true;
            }
            _bInit = false;
        }

        public override void ClearRightPage()
        {
            base.ClearRightPage();
            // The base clears its own lists, and the column and value lists are cleared here.
            _cols.Items.Clear();
            _values.Items.Clear();
        }
    }
}

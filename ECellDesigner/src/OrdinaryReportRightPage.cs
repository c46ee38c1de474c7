/*
 * Provides the right-hand design panel of a detail report: it lists the chosen table's fields in
 * radListBox1, lets the user check or drag them into the column list radListBox2 and the filter
 * list radListBox3, and writes those lists into the ReportRcList, ReportFilterList and
 * ReportFilterrtList records held by _rv. Fields are loaded either by
 * resourceComboBox_AfterDropDown or by Init, and initLeftListBox turns them into source items. The
 * drag, check and menu handlers keep the three lists consistent, and checkValidate keeps the
 * source item's check mark in step with where the field is used. Refurbish regenerates the
 * records, sends the cell control's saved buffer through setReport and reads the result back. Show
 * stores the item whose menu was opened in _listboxitem, which every menu click handler then acts
 * on, and _bInit blocks Refurbish while Init rebuilds the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using log4net;
using System.ComponentModel;

namespace ECellDesigner
{
    public partial class OrdinaryReportRightPage : UserControl, IDragListBoxItemMenu, IReportRightPage
    {
        /// <summary>
        /// Every *_Dirty handler sets this view's ReportDirty flag, and the generate methods add,
        /// update and remove records in its lists.
        /// </summary>
        ReportView _rv;
        /// <summary>
        /// Stays Guid.Empty until a table is chosen or Init finds the report's source table; it is
        /// passed to DataSettingDlg as TableMapID.
        /// </summary>
        Guid _dataTableId = Guid.Empty;
        /// <summary>
        /// One menu instance is shared by every source item and sub-item; it is built from _rv
        /// before InitializeComponent, so _rv must already be set.
        /// </summary>
        DataFilterMenu _dataFilterMenu;
        /// <summary>
        /// Field metadata of the current table, calculated fields included; isDigit, addSubItem and
        /// createFilterCondition query it, so it must be loaded before any of them runs.
        /// </summary>
        List<FieldMapInfo> _fieldmapinfos;
        /// <summary>
        /// Set by Show and read by every menu click handler, so those handlers act on whichever
        /// item last opened a menu.
        /// </summary>
        DragListBoxItem _listboxitem;
        /// <summary>
        /// True while Init replays stored records; Refurbish returns at once meanwhile, so the
        /// AutoRefurbish calls fired by items added during loading do nothing.
        /// </summary>
        protected bool _bInit = false;
        public OrdinaryReportRightPage(ReportView rv)
        {
            _rv = rv;
            _dataFilterMenu = new DataFilterMenu(_rv._conditionUserFun);
            // The event subscriptions below need the controls that InitializeComponent creates, so
            // they must come after it.
            InitializeComponent();
            resourceComboBox.RefUIBuilder = ReportRefUIBuilder.Singleton;
            _dataFilterMenu.CheckFieldHasBeenUsedEvent += new DataFilterMenuEventHandle(dataFilterMenu_CheckFieldHasBeenUsedEvent);
            radListBox1.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(radListBox1_BetweenListBoxsDragDrop);
            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
            radListBox1.ItemExpandedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemExpandedEvent);
            radListBox2.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(radListBox2_BetweenListBoxsDragDrop);
            radListBox3.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(radListBox3_BetweenListBoxsDragDrop);
            // All three lists share one drop-finish handler, which re-derives the check mark of
            // the dropped field's source item.
            radListBox1.DropFinishEvent += new ListBoxDragDropEventHandler(radListBox1_DropFinishEvent);
            radListBox2.DropFinishEvent += new ListBoxDragDropEventHandler(radListBox1_DropFinishEvent);
            radListBox3.DropFinishEvent += new ListBoxDragDropEventHandler(radListBox1_DropFinishEvent);
            // Selects the first of the two entries of the hidden combo box.
            radComboBox1.SelectedIndex = 0;
            // Insertions into and removals from the filter list register or unregister a filter
            // function with _rv; see filterListBoxItems_ItemsChanged.
            radListBox3.Items.ItemsChanged += new ItemChangedDelegate(filterListBoxItems_ItemsChanged);
            radListBox2.Items.ItemsChanged += new ItemChangedDelegate(items_ItemsChanged_Dirty);
            radListBox3.Items.ItemsChanged += new ItemChangedDelegate(items_ItemsChanged_Dirty);
            radListBox2.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox2_ItemCheckedEvent_Dirty);
            radListBox2.ItemAscendEvent += new ListBoxDragDropEventHandler(radListBox2_ItemAscendEvent_Dirty);
            // The column list has two ItemsChanged handlers: one marks the report dirty, this one
            // refreshes the sheet when auto update is on.
            radListBox2.Items.ItemsChanged += new ItemChangedDelegate(items_ItemsChanged);
        }

        /// <summary>
        /// Shows or hides a parent's sub-items right below it. Each sub-item is inserted at pos +
        /// 1, so every insert pushes the earlier ones down: sub-items A, B, C end up ordered C, B,
        /// A under the parent.
        /// </summary>
        private void radListBox1_ItemExpandedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            DataListBoxItem dlbi = e.src as DataListBoxItem;
            if( null == dlbi )
                return;
            int pos = radListBox1.Items.IndexOf(e.src);
            // A parent that is not currently in the list has nowhere to expand to, so nothing
            // changes.
            if (pos == -1)
            {
                return;
            }
            if (dlbi.Expanded)
            {
                foreach (DataListBoxItem subItem in dlbi.SubItem)
                {
                    radListBox1.Items.Insert(pos + 1, subItem);
                }
            }
            else
            {
                // Collapsing removes each sub-item wherever it sits in the list.
                foreach (DataListBoxItem subItem in dlbi.SubItem)
                {
                    radListBox1.Items.Remove(subItem);
                }
            }
        }

        /// <summary>
        /// Only Inserted and Removed set the dirty flag; any other operation reported by the
        /// collection leaves it as it is.
        /// </summary>
        void items_ItemsChanged_Dirty(RadItemCollection changed, RadItem target, ItemsChangeOperation operation)
        {
            if (operation == ItemsChangeOperation.Inserted || operation == ItemsChangeOperation.Removed)
            {
                _rv.ReportDirty = true;
            }
        }

        /// <summary>
        /// This handler and the *_Dirty ones below are subscribed next to their refresh twins, so
        /// an edit marks the report modified even when auto update is off.
        /// </summary>
        void dlbi_FilterChangedEvent_Dirty(object sender, DataListBoxItemFilterEventArgs e)
        {
            _rv.ReportDirty = true;
        }

        void slbi_SubtotalChangeEvent_Dirty(object sender, StatisticListBoxItemSubtotalEventArga e)
        {
            _rv.ReportDirty = true;
        }

        void slbi_SortChangeEvent_Dirty(object sender, StatisticListBoxItemSortEventArga e)
        {
            _rv.ReportDirty = true;
        }

        void radListBox2_ItemCheckedEvent_Dirty(object sender, ListBoxDragDropEventArgs e)
        {
            _rv.ReportDirty = true;
        }

        void radListBox2_ItemAscendEvent_Dirty(object sender, ListBoxDragDropEventArgs e)
        {
            _rv.ReportDirty = true;
        }

        /// <summary>
        /// Same test as items_ItemsChanged_Dirty, but it refreshes the sheet instead of marking it
        /// dirty.
        /// </summary>
        void items_ItemsChanged(RadItemCollection changed, RadItem target, ItemsChangeOperation operation)
        {
            if (operation == ItemsChangeOperation.Inserted || operation == ItemsChangeOperation.Removed)
            {
                AutoRefurbish();    
            }
        }

        /// <summary>
        /// Subscribed on each top-level source item in initLeftListBox, so a changed filter
        /// condition can redraw the sheet.
        /// </summary>
        void dlbi_FilterChangedEvent(object sender, DataListBoxItemFilterEventArgs e)
        {
            AutoRefurbish();
        }

        void slbi_SubtotalChangeEvent(object sender, StatisticListBoxItemSubtotalEventArga e)
        {
            AutoRefurbish();
        }

        void slbi_SortChangeEvent(object sender, StatisticListBoxItemSortEventArga e)
        {
            AutoRefurbish();
        }

        /// <summary>
        /// Refreshes only while the auto update check box is On; otherwise the sheet changes only
        /// through radButton3.
        /// </summary>
        public void AutoRefurbish()
        {
            if (radCheckBox1.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                Refurbish();
            }
        }

        /// <summary>
        /// The filter function is keyed by the item's RealText at the moment it enters or leaves
        /// the list.
        /// </summary>
        void filterListBoxItems_ItemsChanged(RadItemCollection changed, RadItem target, ItemsChangeOperation operation)
        {
            if (operation == ItemsChangeOperation.Removed)
            {
                DragListBoxItem dlbi = target as DragListBoxItem;
                _rv.UnregistFilterFun(dlbi.RealText);
            }
            else if (operation == ItemsChangeOperation.Inserted)
            {
                DragListBoxItem dlbi = target as DragListBoxItem;
                _rv.RegistFilterFun(dlbi.RealText);
            }
        }

        /// <summary>
        /// Re-derives the source item's check mark after any drop, whichever list received the
        /// item.
        /// </summary>
        void radListBox1_DropFinishEvent(object sender, ListBoxDragDropEventArgs e)
        {
            checkValidate(e.src);
        }
        /// <summary>
        /// Unchecking a source item clears its condition and filter flag and removes its copies
        /// from the column and filter lists. Checking it adds a column when the display level is 0
        /// and a filter item for any other level, and nothing is added when a copy is already
        /// there.
        /// </summary>
        void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            if (!e.src.Checked)
            {
                DataListBoxItem dlbi = e.src as DataListBoxItem;
                dlbi.Condition = FilterCondition.S_Empty;
                dlbi.Filter = false;
                DragListBoxItem subitem = radListBox2.GetSameItem(e.src);
                if (null != subitem)
                {
                    radListBox2.Items.Remove(subitem);
                }
                subitem = radListBox3.GetSameItem(e.src);
                if (null != subitem)
                {
                    radListBox3.Items.Remove(subitem);
                }
            }
            else
            {
                // Called with isInit false, so an ntext field shows the message box and then goes
                // to the filter list.
                int displayLevel = S_GetReportDisplayLevel(e.src.Tag as FieldMapInfo, false);
                if (displayLevel == 0)
                {
                    DragListBoxItem subitem = radListBox2.GetSameItem(e.src);
                    if (null == subitem)
                    {
                        StatisticListBoxItem slbi = createColItem(e.src);

                        radListBox2.AddItem(slbi);
                    }

                }
                else
                {
                    DragListBoxItem subitem = radListBox3.GetSameItem(e.src);
                    if (null == subitem)
                    {
                        DropDownListBoxItem tlbi = createFilterConditionItem(e.src);

                        radListBox3.AddItem(tlbi);
                    }

                }
            }
        }
        /// <summary>
        /// When a source item is dragged out, the source item always stays (bRemoveSrc false). A
        /// drop on the column list yields a new column item only for display level 0, and otherwise
        /// sets dest to null, after the ntext message for level 2. A drop on the filter list always
        /// yields a new filter item.
        /// </summary>
        void radListBox1_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            if (object.ReferenceEquals(e.to, radListBox2))
            {
                if (S_GetReportDisplayLevel(e.src.Tag as FieldMapInfo, false) == 0)
                {
                    e.dest = createColItem(e.src);
                }
                else 
                {
                    e.dest = null;
                }
                e.bRemoveSrc = false;
            }
            else if (object.ReferenceEquals(e.to, radListBox3))
            {
                e.dest = createFilterConditionItem(e.src);
                e.bRemoveSrc = false;
            }
        }

        /// <summary>
        /// Returns true when any field in _fieldmapinfos with this id has a DataType containing
        /// "decimal" (case-sensitive); no match returns false.
        /// </summary>
        bool isDigit(Guid fieldmapinfoId)
        {
            var v = from p in _fieldmapinfos where p.Id == fieldmapinfoId select p;
            if (v.Count() > 0)
            {
                foreach (var fmi in v)
                {
                    if (fmi.DataType.IndexOf("decimal") != -1)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The new item keeps the source's Id and takes its properties through S_CopyProperty;
        /// setting DropDownMenu to this page routes its menu to Show.
        /// </summary>
        protected DropDownListBoxItem createFilterConditionItem(DragListBoxItem srcitem)
        {
            DropDownListBoxItem trglbi = new DropDownListBoxItem(srcitem.Id);
            trglbi.DropDownMenu = this;
            DragListBoxItem.S_CopyProperty(trglbi, srcitem);
            return trglbi;
        }
        /// <summary>
        /// Column items report sort and subtotal changes to both a refresh handler and a dirty
        /// handler. Tag holds the total format that generateRcInfo stores as Total: "SUM({0})" for
        /// a decimal field, "{0}" otherwise.
        /// </summary>
        protected StatisticListBoxItem createColItem(DragListBoxItem srcitem)
        {
            StatisticListBoxItem slbi = new StatisticListBoxItem(srcitem.Id);
            slbi.DropDownMenu = this;
            slbi.SortChangeEvent += new EventHandler<StatisticListBoxItemSortEventArga>(slbi_SortChangeEvent);
            slbi.SortChangeEvent += new EventHandler<StatisticListBoxItemSortEventArga>(slbi_SortChangeEvent_Dirty);
            slbi.SubtotalChangeEvent += new EventHandler<StatisticListBoxItemSubtotalEventArga>(slbi_SubtotalChangeEvent);
            slbi.SubtotalChangeEvent += new EventHandler<StatisticListBoxItemSubtotalEventArga>(slbi_SubtotalChangeEvent_Dirty);
            DragListBoxItem.S_CopyProperty(slbi, srcitem);
            if (isDigit(slbi.Id))
            {
                // Assigned after S_CopyProperty, so whatever that copy leaves in Tag is replaced;
                // Init later replaces it again with the stored Total.
                slbi.Tag = "SUM({0})";
            }
            else
            {
                slbi.Tag = "{0}";
            }

            return slbi;
        }
        /// <summary>
        /// A column dragged back onto the source list is removed with nothing added (src and dest
        /// null, bRemoveSrc true); a column dropped on the filter list is copied and stays in the
        /// column list.
        /// </summary>
        void radListBox2_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            if (object.ReferenceEquals(e.to, radListBox1))
            {
                e.bRemoveSrc = true;
                e.dest = null;
                e.src = null;
            }
            else if (object.ReferenceEquals(e.to, radListBox3))
            {
                e.dest = createFilterConditionItem(e.src);
                e.bRemoveSrc = false;
            }
        }

        /// <summary>
        /// A filter item dragged onto the source list is removed. Dropped on the column list, it
        /// becomes a column and leaves the filter list, unless its source item's field has a
        /// non-zero display level, in which case nothing moves.
        /// </summary>
        void radListBox3_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            if (object.ReferenceEquals(e.to, radListBox1))
            {
                e.bRemoveSrc = true;
                e.dest = null;
                e.src = null;
            }
            else if (object.ReferenceEquals(e.to, radListBox2))
            {
                DragListBoxItem item = radListBox1.GetSameItem(e.src);
                if (null == item)
                {
                    e.dest = createColItem(e.src);
                    e.bRemoveSrc = true;
                }
                else
                {
                    // The level is read from the source item's Tag, which holds the FieldMapInfo
                    // set in initLeftListBox.
                    if (S_GetReportDisplayLevel(item.Tag as FieldMapInfo, false) == 0)
                    {
                        e.dest = createColItem(e.src);
                        e.bRemoveSrc = true;
                    }
                    else
                    {
                        e.dest = null;
                        e.bRemoveSrc = false;
                    }
                }

            }
        }
        /// <summary>
        /// Opens RDVDlg modally with the business package that the server returns for the current
        /// bill's Bpid; the dialog result is not used.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            RDVDlg dlg = new RDVDlg(ServerHelper.Instance.BillServer.GetBusinessPackage(_rv.BillCell.Detail.Bpid));
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Refreshes whatever the state of the auto update check box.
        /// </summary>
        private void radButton3_Click(object sender, EventArgs e)
        {
            Refurbish();
        }

        /// <summary>
        /// Choosing a table clears the source list first. An empty PrimaryRefId returns at that
        /// point and leaves the column and filter lists as they were; a real table reloads its
        /// fields and empties both lists.
        /// </summary>
        private void resourceComboBox_AfterDropDown(object sender, ResourceComboBoxEventArgs e)
        {
            radListBox1.Items.Clear();
            _dataTableId = e.RefChooseDlg.PrimaryRefId;
            if (_dataTableId == Guid.Empty)
            {
                return;
            }
            _fieldmapinfos = ServerHelper.Instance.BillServer.GetListWithCalculate(_dataTableId);
            initLeftListBox(_fieldmapinfos);
            radListBox2.Items.Clear();
            radListBox3.Items.Clear();
        }

        /// <summary>
        /// Builds top-level items from non-calculated fields (IsCalculate == 0) and skips display
        /// level 1. A field that any field names as ParentId becomes a parent item with sub-items.
        /// ParentId is not checked here, so a non-calculated child field also gets its own
        /// top-level item besides its sub-item.
        /// </summary>
        void initLeftListBox(List<FieldMapInfo> fieldmapinfos)
        {
            var v = from p in fieldmapinfos where p.IsCalculate == 0 select p;
            foreach (FieldMapInfo fmi in v)
            {
                // isInit is true, so the ntext message box is not shown while the list is built.
                int displayLevel = S_GetReportDisplayLevel(fmi, true);
                if (displayLevel != 1)
                {
                    DataListBoxItem lbi = null;
                    if ((from p in fieldmapinfos where p.ParentId == fmi.Id select p).Count() > 0)
                    {
                        lbi = new DataListBoxItem(DataListBoxItemType.parent, fmi.Id);
                        addSubItem(fmi, lbi);
                    }
                    else
                    {
                        lbi = new DataListBoxItem(DataListBoxItemType.normal, fmi.Id);
                    }
                    // Top-level items carry the field name in RealText, which later serves as the
                    // source name for alias comparisons; sub-items set Text instead.
                    lbi.RealText = fmi.Name;
                    lbi.FilterChangedEvent += new EventHandler<DataListBoxItemFilterEventArgs>(dlbi_FilterChangedEvent);
                    lbi.FilterChangedEvent += new EventHandler<DataListBoxItemFilterEventArgs>(dlbi_FilterChangedEvent_Dirty);
                    // Tag holds the FieldMapInfo that the check and drag handlers pass to
                    // S_GetReportDisplayLevel.
                    lbi.Tag = fmi;
                    lbi.DropDownMenu = _dataFilterMenu;
                    radListBox1.AddItem(lbi);
                }
            }
        }

        /// <summary>
        /// 报表显示数据项层级
        /// </summary>
        public static int S_GetReportDisplayLevel(FieldMapInfo fmi, bool isInit)
        {
            // Level 1 for a DataType containing "image", 2 for one containing "ntext", 0
            // otherwise; matching ignores case, so "NText" gives 2. Level 1 fields are left out of
            // the source list and level 2 fields can only be filters.
            int displayLevel = 0;
            //数据量大的数据项：默认不允许显示在统计列中
            if (fmi.DataType.IndexOf("image", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                displayLevel = 1;
            }
            else if (fmi.DataType.IndexOf("ntext", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                displayLevel = 2;
            }
            else
            {
                displayLevel = 0;
            }

            // Outside initialisation the caller is routing a field, so a level 2 field shows the
            // message before it goes to the filter list.
            if (displayLevel == 2 && !isInit)
            {
                RadUIUtility.S_ShowMessageBox("长文本格式的数据项只能作为报表过滤条件！", "提示");
            }
            return displayLevel;
        }
        /// <summary>
        /// Children are looked up in _fieldmapinfos, not in the list passed to initLeftListBox;
        /// both callers pass _fieldmapinfos, so the two are the same.
        /// </summary>
        void addSubItem(FieldMapInfo fmi, DataListBoxItem lbi)
        {
            var v = from p in _fieldmapinfos where p.ParentId == fmi.Id select p;
            foreach (FieldMapInfo item in v)
            {
                DataListBoxItem subLbi = new DataListBoxItem(DataListBoxItemType.child, item.Id);
                subLbi.Text = item.Name;
                subLbi.Tag = item;
                subLbi.DropDownMenu = _dataFilterMenu;
                lbi.SubItem.Add(subLbi);
                //放到第一个listbox里，否则无法删除及回填条件
                radListBox1.AddItem(subLbi);
                // The sub-item ends up outside the list and appears only when its parent is
                // expanded in radListBox1_ItemExpandedEvent.
                radListBox1.Items.Remove(subLbi);
            }
        }
        /// <summary>
        /// The answer comes from checkValidate, which also sets the source item's check mark as a
        /// side effect.
        /// </summary>
        void dataFilterMenu_CheckFieldHasBeenUsedEvent(object sender, DataFilterMenuEventArgs e)
        {
            e.bChecked = this.checkValidate(e.dataItem);
        }
        /// <summary>
        /// Opens the menu for the list that holds the item and remembers the item for the click
        /// handlers. For a column item, subtotal is allowed unless Sort is 2, and its toggle
        /// mirrors Checked, which stores the subtotal flag. The three sort entries mirror Sort 0, 1
        /// and 2 as one-of-three toggles. Items in any other list get no menu here.
        /// </summary>
        public void Show(DragListBoxItem listboxitem)
        {
            _listboxitem = listboxitem;
            if (object.ReferenceEquals(_listboxitem.ParentListBox, radListBox2))
            {
                StatisticListBoxItem slbi = _listboxitem as StatisticListBoxItem;
                if (null != slbi)
                {
                    //可否小计的判断
                    if (slbi.Sort != 2)
                    {
                        this.radMenuItem12.Enabled = true;
                        if (slbi.Checked)
                            this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                        else
                            this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                    else
                    {
                        this.radMenuItem12.Enabled = false;
                        this.radMenuItem12.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                    switch (slbi.Sort)
                    {
                        case 0:
                            this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                            this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            break;
                        case 1:
                            this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                            this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            break;
                        case 2:
                            this.radMenuItem15.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            this.radMenuItem16.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                            this.radMenuItem17.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                            break;
                    }
                    // The column menu opens below the item, the filter menu to its right.
                    this.sortDropDownMenu.Show(listboxitem, 0, Telerik.WinControls.UI.RadDirection.Down);
                }
            }
            else if (object.ReferenceEquals(listboxitem.ParentListBox, radListBox3))
            {
                this.filterConditionDropDownMenu.Show(listboxitem, 0, Telerik.WinControls.UI.RadDirection.Right);
            }
        }

        /// <summary>
        /// Each move handler works on whichever list holds _listboxitem, so the same handlers serve
        /// both menus.
        /// </summary>
        private void movebottom_Click(object sender, EventArgs e)
        {
            _listboxitem.ParentListBox.MoveBottom(_listboxitem);
        }

        private void movetop_Click(object sender, EventArgs e)
        {
            _listboxitem.ParentListBox.MoveTop(_listboxitem);
        }

        private void movedown_Click(object sender, EventArgs e)
        {
            _listboxitem.ParentListBox.MoveDown(_listboxitem);
        }

        private void moveup_Click(object sender, EventArgs e)
        {
            _listboxitem.ParentListBox.MoveUp(_listboxitem);
        }

        /// <summary>
        /// The item is removed before checkValidate runs, so the check no longer finds it and can
        /// clear the source item's mark when nothing else uses the field.
        /// </summary>
        private void delete_Click(object sender, EventArgs e)
        {
            _listboxitem.ParentListBox.Items.Remove(_listboxitem);
            checkValidate(_listboxitem);
        }

        /// <summary>
        /// Edits the alias of a filter item. An empty input, allowed by IgnoreEmpty, restores the
        /// source item's name; for example alias "Total" cleared to "" returns RealText to the
        /// source name. The report is marked dirty only when RealText actually changed.
        /// </summary>
        private void radMenuItem18_Click(object sender, EventArgs e)
        {
            DropDownListBoxItem item = _listboxitem as DropDownListBoxItem;
            if (null != item)
            {
                Input1Dlg dlg = Input1Dlg.Singleton;
                dlg.RestrictInput = AllPassRestrictInput.Singleton;
                dlg.IgnoreEmpty = true;
                dlg.Title = "别名：";
                dlg.Input = item.RealText;
                string old = item.RealText;
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlg.Input))
                    {
                        DragListBoxItem dlbi = radListBox1.GetSameItem(item);
                        if (null != dlbi)
                        {
                            item.RealText = dlbi.RealText;
                        }
                        else
                        {
                            logNotFindItemFormListBox1(item.Id);
                        }
                    }
                    else
                    {
                        item.RealText = dlg.Input;
                    }
                    if (item.RealText != old)
                        _rv.ReportDirty = true;
                }
            }
        }

        /// <summary>
        /// Logs through s_log at error level when an item's source item cannot be found.
        /// </summary>
        void logNotFindItemFormListBox1(Guid id)
        {
            s_log.ErrorFormat("在数据源（radListBox1）里找不到id为{0}的数据项", id.ToString());
        }

        /// <summary>
        /// The source item stays checked while the field has a filter condition or has a copy in
        /// the column or filter list, and is unchecked otherwise; the returned value matches the
        /// mark that was set. Overridable, so the set of lists checked can be changed.
        /// </summary>
        protected virtual bool checkValidate(DragListBoxItem item)
        {
            DataListBoxItem same = radListBox1.GetSameItem(item) as DataListBoxItem;
            if (same.Condition != FilterCondition.S_Empty)
            {
                same.Checked = true;
                return true;
            }
            if (null != radListBox2.GetSameItem(item))
            {
                same.Checked = true;
                return true;
            }
            if (null != radListBox3.GetSameItem(item))
            {
                same.Checked = true;
                return true;
            }
            same.Checked = false;
            return false;
        }

        /// <summary>
        /// For a column item, Checked holds the subtotal flag that generateRcInfo writes as
        /// IsSubTotal.
        /// </summary>
        private void radMenuItem12_Click(object sender, EventArgs e)
        {
            StatisticListBoxItem slbi = _listboxitem as StatisticListBoxItem;
            slbi.Checked = !slbi.Checked;
        }

        /// <summary>
        /// Copies the column to the filter list unless it is already there; the column stays.
        /// </summary>
        private void radMenuItem11_Click(object sender, EventArgs e)
        {
            if (null == radListBox3.GetSameItem(_listboxitem))
            {
                DropDownListBoxItem tlbi = createFilterConditionItem(_listboxitem);

                radListBox3.AddItem(tlbi);
            }
        }

        /// <summary>
        /// Design records (columns and filter conditions) are written first, then the runtime
        /// filter list records.
        /// </summary>
        public void GenerateAll()
        {
            this.generateDesignInfo();
            this.generateRuntimeInfo();
        }

        /// <summary>
        /// Overridable; this page aligns only row/column type 1 with radListBox2 before writing
        /// filter conditions.
        /// </summary>
        protected virtual void generateDesignInfo()
        {
            generateRcInfo(radListBox2, 1);
            generateFilterInfo();
        }

        /// <summary>
        /// 一种行列类型（RcType）的记录与一个列表对齐；别的类型的记录不动
        /// </summary>
        protected void generateRcInfo(DragListBox list, short rcType)
        {
            // Stale records are gathered first and removed in a second loop, so ReportRcList is
            // not changed while it is being enumerated.
            List<ReportrcInfo> needDeleted = new List<ReportrcInfo>();
            //查找删除掉的报表行统计设计信息
            foreach (ReportrcInfo rci in _rv.ReportRcList)
            {
                // Only records of this rcType whose field has no item in the list are dropped;
                // records of other types stay.
                if (rci.RcType == rcType && null == list.GetSameItem(rci.Fieldid))
                {
                    needDeleted.Add(rci);
                }
            }
            //删除掉的报表行统计设计信息
            foreach (ReportrcInfo rci in needDeleted)
            {
                _rv.ReportRcList.Remove(rci);
            }
            // OrderNo counts only column items, in list order; columns A, B, C get 0, 1, 2 whether
            // they are new or updated.
            int order = 0;
            foreach (DragListBoxItem item in list.Items)
            {
                StatisticListBoxItem slbi = item as StatisticListBoxItem;
                if (null != slbi)
                {
                    // The first matching record is updated (the loop breaks after one); a new
                    // record is created when none matches.
                    var v = from p in _rv.ReportRcList where p.Fieldid == slbi.Id && p.RcType == rcType select p;
                    if (v.Count() == 0)
                    {
                        //添加itemInfo
                        ReportrcInfo rci = new ReportrcInfo();
                        rci.Bpid = _rv.BillCell.Detail.Bpid;
                        rci.Formid = _rv.BillCell.Detail.Id;
                        rci.Fieldid = slbi.Id;
                        rci.Id = Guid.NewGuid();
                        rci.IsSubTotal = (short)((slbi.Checked ? 1 : 0));
                        rci.OrderNo = (short)(order++);
                        rci.SortType = (short)slbi.Sort;
                        rci.RcType = rcType;//明细报表为1

                        // A subtotalled column stores an empty Total; otherwise Total is the
                        // format kept in Tag, e.g. "SUM({0})".
                        if (slbi.Checked)
                        {
                            rci.Total = "";
                        }
                        else
                        {
                            rci.Total = item.Tag as string;
                        }
                        _rv.ReportRcList.Add(rci);
                        // Alias is stored only when the column's text differs from the source
                        // item's name; an empty Alias tells Init to keep the source name.
                        DragListBoxItem srcitem = radListBox1.GetSameItem(slbi);
                        if (slbi.RealText != srcitem.RealText)
                        {
                            rci.Alias = slbi.RealText;
                        }
                        else
                        {
                            rci.Alias = "";
                        }
                    }
                    else
                    {
                        //修改ItemInfo
                        foreach (ReportrcInfo rci in v)
                        {
                            rci.IsSubTotal = (short)((slbi.Checked ? 1 : 0));
                            rci.OrderNo = (short)(order++);
                            rci.SortType = (short)slbi.Sort;
                            if (slbi.Checked)
                            {
                                rci.Total = "";
                            }
                            else
                            {
                                rci.Total = item.Tag as string;
                            }
                            DragListBoxItem srcitem = radListBox1.GetSameItem(slbi);
                            if (slbi.RealText != srcitem.RealText)
                            {
                                rci.Alias = slbi.RealText;
                            }
                            else
                            {
                                rci.Alias = "";
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visits only items currently in radListBox1, so hidden sub-items and fields no longer
        /// listed keep their stored records. For each field it adds a record when a condition
        /// exists and none is stored, removes the stored one when the condition is empty, or saves
        /// the condition over it.
        /// </summary>
        protected void generateFilterInfo()
        {
            foreach (DragListBoxItem item in radListBox1.Items)
            {
                DataListBoxItem dlbi = item as DataListBoxItem;
                if (null != dlbi)
                {
                    var v = from p in _rv.ReportFilterList where p.Fieldid == dlbi.Id select p;
                    if (v.Count() == 0)
                    {
                        if (dlbi.Condition != FilterCondition.S_Empty)
                        {
                            //添加itemInfo
                            ReportFilterInfo rfi = new ReportFilterInfo();
                            rfi.Id = Guid.NewGuid();
                            rfi.Fieldid = dlbi.Id;
                            rfi.Formid = _rv.BillCell.Detail.Id;
                            dlbi.Condition.Save(rfi);
                            _rv.ReportFilterList.Add(rfi);
                        }
                    }
                    else
                    {
                        //修改ItemInfo
                        foreach (ReportFilterInfo rfi in v)
                        {
                            if (dlbi.Condition == FilterCondition.S_Empty)
                            {
                                // The break right after Remove ends the loop, so the query over
                                // ReportFilterList is not advanced again after that list has
                                // changed.
                                _rv.ReportFilterList.Remove(rfi);
                            }
                            else
                            {
                                dlbi.Condition.Save(rfi);
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as generateRcInfo for the filter list: records without an item in
        /// radListBox3 are dropped, then each item gets a record with its order and alias.
        /// </summary>
        void generateRuntimeInfo()
        {
            List<ReportFilterrtInfo> needDeleted = new List<ReportFilterrtInfo>();
            //查找删除掉的报表过滤器运行时信息
            foreach (ReportFilterrtInfo rfri in _rv.ReportFilterrtList)
            {
                if (null == radListBox3.GetSameItem(rfri.Fieldid))
                {
                    needDeleted.Add(rfri);
                }
            }
            //删除掉的报表过滤器运行时信息
            foreach (ReportFilterrtInfo rfri in needDeleted)
            {
                _rv.ReportFilterrtList.Remove(rfri);
            }
            // Counts only DropDownListBoxItem entries, so filters F1, F2 get OrderNo 0 and 1.
            int order = 0;
            foreach (RadItem item in radListBox3.Items)
            {
                DropDownListBoxItem tlbi = item as DropDownListBoxItem;
                if (null != tlbi)
                {
                    var v = from p in _rv.ReportFilterrtList where p.Fieldid == tlbi.Id select p;
                    if (v.Count() == 0)
                    {
                        //添加itemInfo
                        ReportFilterrtInfo rfri = new ReportFilterrtInfo();
                        rfri.Bpid = _rv.BillCell.Detail.Bpid;
                        rfri.Formid = _rv.BillCell.Detail.Id;
                        rfri.Fieldid = tlbi.Id;
                        rfri.Id = Guid.NewGuid();
                        rfri.OrderNo = (short)(order++);
                        _rv.ReportFilterrtList.Add(rfri);
                        DragListBoxItem srcitem = radListBox1.GetSameItem(tlbi);
                        if (tlbi.RealText != srcitem.RealText)
                        {
                            rfri.Alias = tlbi.RealText;
                        }
                        else
                        {
                            rfri.Alias = "";
                        }
                    }
                    else
                    {
                        //修改ItemInfo
                        foreach (ReportFilterrtInfo rfri in v)
                        {
                            rfri.OrderNo = (short)(order++);
                            DragListBoxItem srcitem = radListBox1.GetSameItem(tlbi);
                            if (tlbi.RealText != srcitem.RealText)
                            {
                                rfri.Alias = tlbi.RealText;
                            }
                            else
                            {
                                rfri.Alias = "";
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes only the design records, not the runtime ones. The dirty flag also picks up edits
        /// made directly in the cell control (IsModified() == 1) before the sheet is saved to a
        /// buffer and rebuilt. If setReport throws, ReadFromBuffer is skipped and the sheet keeps
        /// its current contents while the message is shown.
        /// </summary>
        public void Refurbish()
        {
            if (_bInit)
                return;
            generateDesignInfo();
            ReportView rv = _rv;
            _rv.ReportDirty = _rv.ReportDirty || (rv.BillCell.CellControl.IsModified() == 1);
            object buffer = null;
            rv.BillCell.CellControl.SaveToBuffer(ref buffer);
            try
            {
                object buffer1 = setReport(buffer);
                rv.BillCell.CellControl.ReadFromBuffer(buffer1);
            }
            catch (WarningException eex)
            {
                RadUIUtility.S_ErrorMessageBox(eex.Message);
            }
            catch (Exception ex)
            {
                RadUIUtility.S_ErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// 服务端按设计信息生成表样（明细报表）
        /// </summary>
        protected virtual object setReport(object buffer)
        {
            // Overridable: sends the saved buffer with the column, filter, settings and cell lists
            // of _rv and returns the buffer the control reads back.
            return ServerHelper.Instance.BillServer.SetGeneralReport(buffer, _rv.ReportRcList, _rv.ReportFilterList, _rv.ReportSet, _rv.ReportCellList);
        }

        /// <summary>
        /// 装入一种行列类型的记录的列表
        /// </summary>
        protected virtual DragListBox rcListBox(short rcType)
        {
            // Returns radListBox2 whatever rcType is; Init uses this to choose where a stored
            // record's column goes.
            return radListBox2;
        }

        /// <summary>
        /// Rebuilds the panel from stored records while _bInit holds Refurbish off. When no source
        /// table is found, _dataTableId keeps its previous value, which is Guid.Empty on a fresh
        /// page. Filter conditions are restored onto source items, then the column and filter lists
        /// are rebuilt, and each used source item is checked.
        /// </summary>
        public virtual void Init()
        {
            _bInit = true;
            TableMapInfo tmi = ServerHelper.Instance.BillServer.GetReportSourceTable(_rv.BillCell.Detail.Id);
            if (null != tmi)
            {
                _dataTableId = tmi.Id;
                resourceComboBox.SelectText = tmi.Name;
            }
            _fieldmapinfos = ServerHelper.Instance.BillServer.GetListWithCalculate(_dataTableId);
            initLeftListBox(_fieldmapinfos);

            foreach (ReportFilterInfo rfi in _rv.ReportFilterList)
            {
                // Records whose field has no matching source item are skipped without a log entry.
                DataListBoxItem item = radListBox1.GetSameItem(rfi.Fieldid) as DataListBoxItem;
                if (null != item)
                {
                    item.Condition = createFilterCondition(rfi);
                    item.Filter = true;
                    item.Checked = true;
                }
            }

            foreach (ReportrcInfo rci in _rv.ReportRcList)
            {
                DragListBoxItem item = radListBox1.GetSameItem(rci.Fieldid);
                if (null == item)
                {
                    // Column and filter records that have lost their source field are logged as
                    // warnings and skipped, not removed.
                    s_log.WarnFormat("行统计区数据{0}[{1}] 缺少源数据引用！", rci.Alias, rci.Fieldid);
                    continue;
                }
                StatisticListBoxItem slbi = createColItem(item);
                // The stored Total, Sort and subtotal flag replace the defaults that createColItem
                // set.
                slbi.Tag = rci.Total;
                slbi.Sort = rci.SortType;
                slbi.Checked = rci.IsSubTotal == 1;
                if (!string.IsNullOrEmpty(rci.Alias))
                {
                    slbi.RealText = rci.Alias;
                }
                rcListBox(rci.RcType).AddItem(slbi);
                item.Checked = true;
            }

            foreach (ReportFilterrtInfo rfri in _rv.ReportFilterrtList)
            {
                DragListBoxItem item = radListBox1.GetSameItem(rfri.Fieldid);
                if (null == item)
                {
                    s_log.WarnFormat("行统计区数据{0}[{1}] 缺少源数据引用！", rfri.Alias, rfri.Fieldid);
                    continue;
                }
                DropDownListBoxItem tlbi = createFilterConditionItem(item);

                radListBox3.AddItem(tlbi);
                item.Checked = true;
                // The alias is applied only when one was stored, matching generateRuntimeInfo's
                // rule that an empty Alias means the source name.
                if (!string.IsNullOrEmpty(rfri.Alias))
                {
                    tlbi.RealText = rfri.Alias;
                }
            }
            _bInit = false;
        }

       /// <summary>
       /// Builds the condition only when exactly one field has the record's Fieldid; otherwise it
       /// returns FilterCondition.S_Empty. The type is picked by DataType substring in the order
       /// nvarchar, decimal, datetime, so "nvarchar(50)" gives a string condition, which then loads
       /// its values from the record.
       /// </summary>
       FilterCondition createFilterCondition(ReportFilterInfo rfi)
        {
            var v = from p in _fieldmapinfos where p.Id == rfi.Fieldid select p;
            if (v.Count() == 1)
            {
                FilterCondition fc = FilterCondition.S_Empty;
                foreach (FieldMapInfo fmi in v)
                {
                    if (fmi.DataType.IndexOf("nvarchar") != -1)
                    {
                        fc = new BrStringCondition(PELRILOR.Model.OpSignType.Empty);
                    }
                    else if (fmi.DataType.IndexOf("decimal") != -1)
                    {
                        fc = new BrDoubleCondition(PELRILOR.Model.OpSignType.Empty);
                    }
                    else if (fmi.DataType.IndexOf("datetime") != -1)
                    {
                        fc = new BrDateCondition(PELRILOR.Model.OpSignType.Empty);
                    }
                    fc.Load(rfi);
                    return fc;
                }

            }
            return FilterCondition.S_Empty;
        }
        /// <summary>
        /// Opens the field settings dialog for a column, using the one-argument constructor when
        /// the column is subtotalled (Checked). The dialog gets the source name, table id, Total
        /// format and current alias. On OK, Tag takes the returned Total and an empty alias
        /// restores the source name; the sheet is then refreshed if auto update is on, and the
        /// report is marked dirty.
        /// </summary>
        private void radMenuItem13_Click(object sender, EventArgs e)
        {
            DataSettingDlg dlg = new DataSettingDlg();
            if (_listboxitem.Checked)
            {
                dlg = new DataSettingDlg(true);
            }
            else
            {
                dlg = new DataSettingDlg();
            }
            dlg.Simple = true;
            dlg.SrcName = radListBox1.GetSameItem(_listboxitem).RealText;
            dlg.TableMapID = _dataTableId;
            dlg.Total = _listboxitem.Tag as string;
            dlg.Alias = _listboxitem.RealText;
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                _listboxitem.Tag = dlg.Total;
                if (string.IsNullOrEmpty(dlg.Alias))
                {
                    DragListBoxItem schsame = radListBox1.GetSameItem(_listboxitem);
                    if (null != schsame)
                    {
                        _listboxitem.RealText = schsame.RealText;
                    }
                    else
                    {
                        logNotFindItemFormListBox1(_listboxitem.Id);
                    }
                }
                else if (dlg.Alias != radListBox1.GetSameItem(_listboxitem).RealText)
                {
                    _listboxitem.RealText = dlg.Alias;
                }
                AutoRefurbish();
                _rv.ReportDirty = true;
            }
        }

        /// <summary>
        /// Sort 0, repaint and mark dirty; the next two handlers do the same with Sort 1 and Sort
        /// 2.
        /// </summary>
        private void radMenuItem15_Click(object sender, EventArgs e)
        {
            StatisticListBoxItem slbi = _listboxitem as StatisticListBoxItem;
            if (null != slbi)
            {
                slbi.Sort = 0;
                slbi.Invalidate();
                _rv.ReportDirty = true;
            }
        }

        private void radMenuItem16_Click(object sender, EventArgs e)
        {
            StatisticListBoxItem slbi = _listboxitem as StatisticListBoxItem;
            if (null != slbi)
            {
                slbi.Sort = 1;
                slbi.Invalidate();
                _rv.ReportDirty = true;
            }
        }

        private void radMenuItem17_Click(object sender, EventArgs e)
        {
            StatisticListBoxItem slbi = _listboxitem as StatisticListBoxItem;
            if (null != slbi)
            {
                // Sort 2 is the value for which Show disables the subtotal entry.
                slbi.Sort = 2;
                slbi.Invalidate();
                _rv.ReportDirty = true;
            }
        }

        /// <summary>
        /// Splits the height between the bottom of radLabel1 and the top of radLabel4 into fifths,
        /// each minus 10 px (at least 10). The filter list gets one share, and the column and
        /// source lists two each, laid out bottom-up. With the designer's positions, 703 - 93 = 610
        /// gives 112, so radListBox3 is 112 px high at y 586, radLabel3 at 565, radListBox2 224 px
        /// at 336, radLabel2 at 315, and radListBox1 224 px at 86.
        /// </summary>
        private void OrdinaryReportRightPage_SizeChanged(object sender, EventArgs e)
        {
            int buttonBottom = radLabel4.Bounds.Top;
            int labelBottom = radLabel1.Bounds.Bottom;
            int all = buttonBottom - labelBottom;
            int eachHeigth = all / 5 - 10;
            if (eachHeigth <= 0)
            {
                eachHeigth = 10;
            }
            setBounds(radListBox3, radLabel4, eachHeigth);
            setLocation(radLabel3, radListBox3);
            setBounds(radListBox2, radLabel3, eachHeigth * 2);
            setLocation(radLabel2, radListBox2);
            setBounds(radListBox1, radLabel2, eachHeigth * 2);
        }
        /// <summary>
        /// Keeps X and width and ends the list 5 px above the label's top.
        /// </summary>
        void setBounds(RadListBox listbox, RadLabel label, int h)
        {
            listbox.Bounds = new Rectangle(listbox.Location.X, label.Location.Y - 5 - h, listbox.Width, h);
        }
        /// <summary>
        /// Puts the label's bottom 3 px above the list's top.
        /// </summary>
        void setLocation(RadControl label, RadListBox listbox)
        {
            label.Location = new Point(label.Location.X, listbox.Location.Y - 3 - label.Height);
        }

        /// <summary>
        /// Shared by every instance; used for error and warning entries about missing source items.
        /// </summary>
        static ILog s_log = LogManager.GetLogger(typeof(OrdinaryReportRightPage));
        /// <summary>
        /// 清空右分类
        /// </summary>
        public virtual void ClearRightPage()
        {
            // Unchecks only the items currently in radListBox1, then empties the column and filter
            // lists; ReportView's records are left alone until the next generate pass.
            foreach (RadItem item in radListBox1.Items)
            {
                (item as DragListBoxItem).Checked = false;
            }
            radListBox2.Items.Clear();
            radListBox3.Items.Clear();
        }
    }
}

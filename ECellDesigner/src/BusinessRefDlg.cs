/*
 * Edits one reference definition: a source table, filter conditions on its fields and an ordered
 * list of sort fields. A caller sets RefId, RefName and the ReferTables, ReferFilters and
 * ReferSorts lists, then calls Init, which loads the table's fields from the server into the left
 * list and restores the saved filters and sorts. The user can also pick a table in the combo box,
 * which empties the lists and reloads the fields. Checking, unchecking and dragging items keep the
 * right-hand sort list in step with the left list. On OK, the name is validated and generate
 * writes the dialog state back into the same three list objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DrameTix;
using Telerik.WinControls;
using System.Linq;
using Telerik.WinControls.UI;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    public partial class BusinessRefDlg : Form
    {
        /// <summary>
        /// Stamped as Referid on every table, filter and sort record that generate creates. It is
        /// also passed to the name-uniqueness check so that this reference's own name is not
        /// counted as a clash.
        /// </summary>
        private Guid _refId = Guid.Empty;

        /// <summary>
        /// Created in the constructor rather than inline because it is built from ConditionUserFun.
        /// One instance is shared as the drop-down menu of every left-list item.
        /// </summary>
        private DataFilterMenu _dataFilterMenu = null;

        /// <summary>
        /// One instance is shared by every item in the sort list.
        /// </summary>
        private RefSortMenu _sortMenu = new RefSortMenu();

        /// <summary>
        /// Init loads it with LoadRef, using the Id of the table record.
        /// </summary>
        public ConditionUserFun ConditionUserFun = new ConditionUserFun();

        /// <summary>
        /// Set either by the combo box choice or by Init, and written into the table record by
        /// generate.
        /// </summary>
        private Guid _dataTableId = Guid.Empty;
        /// <summary>
        /// The backing lists are replaced wholesale by the property setters but mutated in place by
        /// generate and clear, so the caller sees those edits on the list objects it handed in.
        /// </summary>
        private List<ReferTableInfo> _referTableList = new List<ReferTableInfo>();
        private List<ReferFilterInfo> _referFilterList = new List<ReferFilterInfo>();
        private List<ReferSortInfo> _referSortList = new List<ReferSortInfo>();

        /// <summary>
        /// Holds every field of the current table, including calculated fields and child fields. It
        /// stays null until a table is chosen or Init finds its table map.
        /// </summary>
        List<FieldMapInfo> _fieldmapinfos = null;

        /// <summary>
        /// Checked on every edit of the name box by radTextBox1_TextChanging.
        /// </summary>
        private IRestrictInput _RestrictInput = DBRestrictInput.Singleton;
        
        /// <summary>
        /// The event hookups must come after InitializeComponent, because the controls only exist
        /// once it has run.
        /// </summary>
        public BusinessRefDlg()
        {
            _dataFilterMenu = new DataFilterMenu(ConditionUserFun);
            InitializeComponent();
            resourceComboBox.AfterDropDown += new ResourceComboBoxEventHandle(resourceComboBox_AfterDropDown);
            resourceComboBox.RefUIBuilder = BusinessRefRefUIBuilder.S_Instance;
            _dataFilterMenu.CheckFieldHasBeenUsedEvent += new DataFilterMenuEventHandle(_dataFilterMenu_CheckFieldHasBeenUsedEvent);

            radListBox1.ItemExpandedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemExpandedEvent);
            radListBox1.ItemCheckedEvent += new ListBoxDragDropEventHandler(radListBox1_ItemCheckedEvent);
            radListBox1.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(radListBox1_BetweenListBoxsDragDrop);

            radListBox2.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(radListBox2_BetweenListBoxsDragDrop);
            
        }


        /// <summary>
        /// Reports to the filter menu whether the field is already in the sort list, matching
        /// through GetSameItem on the right list.
        /// </summary>
        void _dataFilterMenu_CheckFieldHasBeenUsedEvent(object sender, DataFilterMenuEventArgs e)
        {
            var item = radListBox2.GetSameItem((DragListBoxItem)e.dataItem);

            e.bChecked = (item != null);
        }

        /// <summary>
        /// Child items are loaded lazily. The first expand creates one child per field whose
        /// ParentId is the parent's Id; later expands only show those children again, and a
        /// collapse hides them without removing them.
        /// </summary>
        void radListBox1_ItemExpandedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            var item = e.src as DataListBoxItem;

            if (item == null)
                return;

            // An item that is no longer in the list is ignored.
            var index = radListBox1.Items.IndexOf(e.src);

            if (index == -1)
                return;

            if (item.Expanded)
            {
                if (item.SubItem.Count == 0)
                {
                    FieldMapInfo fmi = e.src.Tag as FieldMapInfo;

                    var dinfos = from p in _fieldmapinfos where p.ParentId == fmi.Id select p;

                    foreach (FieldMapInfo dinfo in dinfos)
                    {
                        var subitem = new DataListBoxItem(DataListBoxItemType.child, dinfo.Id);
                        subitem.Text = dinfo.Name;

                        subitem.Tag = dinfo;
                        subitem.DropDownMenu = _dataFilterMenu;

                        // Each child is inserted directly below the parent, so the children end up
                        // in reverse query order: A, B, C is shown as C, B, A.
                        radListBox1.InsertItem(index + 1, subitem);

                        item.SubItem.Add(subitem);
                    }
                }
                else
                {
                    foreach (var subitem in item.SubItem)
                    {
                        subitem.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    }
                }
            }
            else
            {
                foreach (var subitem in item.SubItem)
                {
                    subitem.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Keeps both lists in step. Unchecking clears the item's filter condition and removes its
        /// matching sort entry. Checking adds a sort entry only if none exists yet, which avoids
        /// duplicates.
        /// </summary>
        void radListBox1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            if (e.src.Checked == false)
            {
                var dataitem = e.src as DataListBoxItem;



                dataitem.Condition = FilterCondition.S_Empty;
                dataitem.Filter = false;

                var sortitem = radListBox2.GetSameItem(e.src);

                if (sortitem != null)
                {
                    radListBox2.Items.Remove(sortitem);
                }
            }
            else
            {
                var sortitem = radListBox2.GetSameItem(e.src);
                if (sortitem == null)
                    _addListBox2(e.src);
            }
        }

        /// <summary>
        /// The dragged field stays in the left list and is marked checked. The item that lands in
        /// the sort list is a new SortListBoxItem with the same Id, with properties copied from the
        /// source and the shared sort menu attached.
        /// </summary>
        void radListBox1_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            e.bRemoveSrc = false;

            e.src.Checked = true;

            SortListBoxItem item = new SortListBoxItem(e.src.Id);

            item.DropDownMenu = _sortMenu;

            DragListBoxItem.S_CopyProperty(item, e.src);

            e.dest = item;
        }

        /// <summary>
        /// After a drop, the matching left item stays checked only if it still has a filter
        /// condition; otherwise it becomes unchecked.
        /// </summary>
        void radListBox2_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            DragListBoxItem data = radListBox1.GetSameItem(e.dest);

            if (data != null)
            {
                DataListBoxItem di = data as DataListBoxItem;
                data.Checked = di.Condition != FilterCondition.S_Empty;
            }
        }

        void resourceComboBox_AfterDropDown(object sender, ResourceComboBoxEventArgs e)
        {
            // All three lists are emptied first, because records built for the previous table do
            // not apply to the new one.
            clear();
            _dataTableId = e.RefChooseDlg.PrimaryRefId;
            _fieldmapinfos = ServerHelper.Instance.BillServer.GetListWithCalculate(_dataTableId);

            initLeftListBox(_fieldmapinfos);
           
        }

        /// <summary>
        /// Both lists are cleared, so any sort choices are lost. Only fields with IsCalculate equal
        /// to 0 become top-level items.
        /// </summary>
        void initLeftListBox(List<FieldMapInfo> fieldmapinfos)
        {
            radListBox1.Items.Clear();

            radListBox2.Items.Clear();

            var pinfos = from p in fieldmapinfos where p.IsCalculate == 0 select p;

            foreach (FieldMapInfo item in pinfos)
            {
                DataListBoxItem dataitem = null;
                // For example, a field that two other entries name as their ParentId becomes an
                // expandable parent item; a field with no children becomes a normal item.
                if (fieldmapinfos.Where(p => p.ParentId == item.Id).Count() > 0)
                {
                    dataitem = new DataListBoxItem(DataListBoxItemType.parent, item.Id);
                }
                else
                {
                    dataitem = new DataListBoxItem(DataListBoxItemType.normal, item.Id);
                }

                dataitem.RealText = item.Name;

                dataitem.Tag = item;

                dataitem.DropDownMenu = _dataFilterMenu;

                radListBox1.AddItem(dataitem);
            }
        }


        /// <summary>
        /// Rebuilds a filter condition from a saved record. The field's DataType picks the
        /// condition class, and Load then fills the condition from the record. If the field id does
        /// not match exactly one field, the result is S_Empty.
        /// </summary>
        private FilterCondition createFilterCondition(ReferFilterInfo rfi)
        {
            var ff = from p in _fieldmapinfos where p.Id == rfi.Fieldid select p;

            if (ff.Count() == 1)
            {
                FilterCondition f = FilterCondition.S_Empty;
                foreach (FieldMapInfo fi in ff)
                {
                    // Matching is by substring and the first match wins, so a DataType such as
                    // "nvarchar(50)" gives a string condition.
                    if (fi.DataType.IndexOf("nvarchar") != -1)
                    {
                        f = new BrStringCondition(OpSignType.Empty);
                    }
                    else if (fi.DataType.IndexOf("decimal") != -1)
                    {
                        f = new BrDoubleCondition(OpSignType.Empty);
                    }
                    else if (fi.DataType.IndexOf("datetime") != -1)
                    {
                        f = new BrDateCondition(OpSignType.Empty);
                    }

                    f.Load(rfi);
                    break;
                }

                return f;
            }

            return FilterCondition.S_Empty;
        }

        /// <summary>
        /// Returns the new item so that Init can set its sort direction afterwards.
        /// </summary>
        private SortListBoxItem _addListBox2(DragListBoxItem dataItem)
        {

            SortListBoxItem item2 = new SortListBoxItem(dataItem.Id);

            DragListBoxItem.S_CopyProperty(item2, dataItem);

            item2.DropDownMenu = _sortMenu;
            
            radListBox2.AddItem(item2);

            return item2;
        }


        public void Init()
        {
            // Nothing is restored unless exactly one table record is present, so the lists must be
            // assigned before this call.
            if (ReferTables.Count != 1)
                return;

            ReferTableInfo tableinfo = ReferTables[0];
            TableMapInfo tminfo = ServerHelper.Instance.BillServer.GetTableMap(tableinfo.Tableid);

            // The fields must be loaded first, because restoring filters and sorts looks items up
            // in the left list by field id.
            if (tminfo != null)
            {
                _dataTableId = tminfo.Id;
                resourceComboBox.SelectText = tminfo.Name;
                _fieldmapinfos = ServerHelper.Instance.BillServer.GetListWithCalculate(_dataTableId);
                this.initLeftListBox(_fieldmapinfos);
            }

            // Saved filters whose field is not in the left list are skipped.
            foreach (ReferFilterInfo rf in ReferFilters)
            {
                var data = radListBox1.GetSameItem(rf.Fieldid) as DataListBoxItem;
                if (data != null)
                {
                    data.Condition = this.createFilterCondition(rf);
                    data.Filter = true;
                    data.Checked = true;
                }
            }

            // Replaying the sorts in OrderNo order rebuilds the saved sequence: saved OrderNo
            // values 2, 0, 1 are added as 0, 1, 2.
            foreach (ReferSortInfo rs in ReferSorts.OrderBy(p => p.OrderNo))
            {
                var data = radListBox1.GetSameItem(rs.Field);
                if (data == null)
                    continue;

                var item = _addListBox2(data);

                item.Sort = rs.SortType;

                data.Checked = true;
            }

            // This uses the table record's own Id, not its Tableid.
            this.ConditionUserFun.LoadRef(tableinfo.Id);

        }


        private bool generate()
        {
            // Returns false only when the name is empty; every other path returns true.
            if (string.IsNullOrEmpty(radTextBox1.Text))
            {
                RadUIUtility.S_ShowMessageBox("请输入名称!");
                return false;
            }


            ReferTableInfo tableInfo;
            // If a table record exists, only the first one's Tableid is updated.
            if (ReferTables.Count == 0)
            {
                tableInfo = new ReferTableInfo();
                tableInfo.Id = System.Guid.NewGuid();
                tableInfo.Referid = this.RefId;
                tableInfo.Tableid = _dataTableId;
                tableInfo.DefineType = (short)0;
                this.ReferTables.Add(tableInfo);
            }
            else
            {
                this.ReferTables[0].Tableid = _dataTableId;
            }

            //生成过滤
            foreach (var item in radListBox1.Items)
            {
                var dataitem = item as DataListBoxItem;
                var fi = dataitem.Tag as FieldMapInfo;
                if (dataitem != null && fi != null)
                {
                    // If a filter record exists for the field, only the first match is handled: it
                    // is updated in place, or removed if the condition is now empty. If none
                    // exists, a record is added only when the condition is not empty.
                    var hasItems = from p in this.ReferFilters where p.Fieldid == dataitem.Id select p;

                    if (hasItems.Count() == 0)
                    {
                        if (dataitem.Condition != FilterCondition.S_Empty)
                        {
                            var refFilterInfo = new ReferFilterInfo();
                            refFilterInfo.Id = System.Guid.NewGuid();
                            refFilterInfo.Referid = this.RefId;
                            refFilterInfo.Fieldid = fi.Id;
                            dataitem.Condition.Save(refFilterInfo);
                            this.ReferFilters.Add(refFilterInfo);
                        }

                    }
                    else
                    {
                        foreach (ReferFilterInfo hasref in hasItems)
                        {
                            if (dataitem.Condition == FilterCondition.S_Empty)
                            {
                                this.ReferFilters.Remove(hasref);
                                break;
                            }

                            dataitem.Condition.Save(hasref);
                            break;
                        }
                    }
                }
            }

            //生成排序
            var removeList = new List<ReferSortInfo>();
            // Records for fields that are gone from the sort list are collected first and removed
            // afterwards, because removing from a List while enumerating it throws
            // InvalidOperationException.
            foreach (var item in this.ReferSorts)
            {
                if (radListBox2.GetSameItem(item.Field) == null)
                {
                    removeList.Add(item);
                }
            }

            foreach (var item in removeList)
            {
                this.ReferSorts.Remove(item);
            }

            // New and existing sort records both take OrderNo from this counter in display order.
            // For example, a right list showing B then A gives B the value 0 and A the value 1,
            // even if A was saved with 0.
            var count = 0;
            foreach (var item in radListBox2.Items)
            {
                var sortitem = item as SortListBoxItem;
                if (sortitem != null)
                {
                    var hasItems = from p in this.ReferSorts where p.Field == sortitem.Id select p;
                    if (hasItems.Count() == 0)
                    {
                        var refSortInfo = new ReferSortInfo();
                        refSortInfo.Id = System.Guid.NewGuid();
                        refSortInfo.Referid = this.RefId;
                        refSortInfo.Field = sortitem.Id;
                        refSortInfo.SortType = (short)sortitem.Sort;
                        refSortInfo.OrderNo = (short)count++;
                        this.ReferSorts.Add(refSortInfo);
                    }
                    else
                    {
                        foreach (ReferSortInfo hasref in hasItems)
                        {
                            hasref.SortType = (short)sortitem.Sort;
                            hasref.OrderNo = (short)count++;
                            break;
                        }
                    }
                }
            }

            return true;
        }


        public Guid RefId
        {
            get
            {
                return _refId;
            }
            set
            {
                _refId = value;
            }
        }
        /// <summary>
        /// Reads and writes the name box directly, so the value passes through
        /// radTextBox1_TextChanging.
        /// </summary>
        public string RefName
        {
            get
            {
                return radTextBox1.Text;
            }
            set
            {
                radTextBox1.Text = value;
            }
        }

        /// <summary>
        /// The checks run in order: the name must not be empty, then must not be used by another
        /// reference on the server, then generate must succeed. Only then does the dialog close
        /// with OK.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.RefName))
            {
                this.errorProvider1.SetError(this.radTextBox1, "名字不能为空！");
                return;
            }
            else if (ServerHelper.Instance.BillServer.ExistReferName(this.RefName, this._refId))
            {
                this.errorProvider1.SetError(this.radTextBox1, "名字已经被使用，不能重名！");
                return;
            }

            if (!generate())
                return;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// generate is not called here. A table chosen earlier will already have emptied the
        /// caller's lists through clear.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        private void radButton4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Assigned by the caller before Init; generate fills or updates this list.
        /// </summary>
        public List<ReferTableInfo> ReferTables
        {
            set
            {
                _referTableList = value;
            }
            get
            {
                return _referTableList;
            }
        }

        public List<ReferFilterInfo> ReferFilters
        {
            set
            {
                _referFilterList = value;
            }
            get
            {
                return _referFilterList;
            }
        }

        public List<ReferSortInfo> ReferSorts
        {
            set
            {
                _referSortList = value;
            }
            get
            {
                return _referSortList;
            }
        }

        /// <summary>
        /// Empties the current list objects in place, so a caller holding the same references sees
        /// them empty as well. It does not reset _dataTableId or either list box.
        /// </summary>
        private void clear()
        {

            _referFilterList.Clear();
            _referTableList.Clear();
            _referSortList.Clear();
        }

        private void radTextBox1_TextChanging(object sender, TextChangingEventArgs e)
        {
            // Setting e.Cancel keeps the old text when the new value is illegal. A legal change
            // clears every error on the form, including ones set by the OK button.
            if (_RestrictInput.Illegal(e.NewValue))
            {
                errorProvider1.SetError(this.radTextBox1, _RestrictInput.InfoMessage);
                e.Cancel = true;
            }
            else
            {
                errorProvider1.Clear();
            }
        }

        private void BusinessRefDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Passes e on so that the help call can deal with the cancel flag of the help-button
            // event.
            ECellHelper.SetHelp(this.Handle, "业务数据规范.html", e);
        }


    }
}

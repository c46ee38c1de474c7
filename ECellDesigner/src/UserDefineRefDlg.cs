/*
 * A dialog for defining a custom reference data spec. cmbRefType picks the ref type: it shows or
 * hides the second data-item panel, limits which rule types cmbAccordingType offers, and sets
 * _refData.RefType. Picking a resource in either ResourceComboBox appends that source to _refData
 * and rebuilds the matching data-item list. Checking an item, or dragging it into drglOrder, puts
 * a SortListBoxItem copy into drglOrder; unchecking it, or dragging it back out, removes the copy.
 * The OK button checks the name is non-empty and unused for _pid before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ECellDesigner
{
    public partial class UserDefineRefDlg : Form
    {
        #region 成员变量
        /// <summary>
        /// One filter menu instance is shared by every data item that initListBox builds; its
        /// used-field check asks drglOrder.
        /// </summary>
        DataFilterMenu _dataFilterMenu = new DataFilterMenu(new ConditionUserFun());
        /// <summary>
        /// One sort menu instance is shared by every SortListBoxItem put into drglOrder.
        /// </summary>
        RefSortMenu _sortMenu = new RefSortMenu();

        /// <summary>
        /// Holds the accumulated list and tree sources and the chosen RefType; each resource pick
        /// adds to it.
        /// </summary>
        RefData _refData;
        /// <summary>
        /// Passed to the name-uniqueness check and to GetBusinessPackage when building a view.
        /// </summary>
        Guid _pid;
        #endregion

        #region 构造函数
        /// <summary>
        /// The combo handlers are wired in InitializeComponent, so setting SelectedIndex here
        /// already runs them. Index 0 hides the second panel, shows only the first rule type and
        /// sets RefType to 列表型.
        /// </summary>
        public UserDefineRefDlg(Guid pid)
        {
            InitializeComponent();

            _refData = new RefData();
            _pid = pid;

            // This cascades: the cmbRefType handler sets cmbAccordingType.SelectedIndex, which in
            // turn sets which rule rows are visible.
            cmbRefType.SelectedIndex = 0;
            cmbAccordingType.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Uses the caller's RefData instead of a new one. The combo selections are left as the
        /// designer set them.
        /// </summary>
        public UserDefineRefDlg(Guid pid, RefData refData)
        {
            InitializeComponent();
            _refData = refData;
            _pid = pid;
        }

        #region 加载
        /// <summary>
        /// Event wiring happens here rather than in the constructors, so none of these handlers run
        /// during construction.
        /// </summary>
        private void UserDefineRefDlg_Load(object sender, EventArgs e)
        {
            // Both resource combos share the same builder singleton; only their AfterDropDown
            // handlers differ in which source and list they fill.
            resourceCmbList.RefUIBuilder = SelfDefineRefRefUIBuilder.S_Instance;
            resourceCmbTree.RefUIBuilder = SelfDefineRefRefUIBuilder.S_Instance;
            resourceCmbList.AfterDropDown += new ResourceComboBoxEventHandle(resourceCmbList_AfterDropDown);
            resourceCmbTree.AfterDropDown += new ResourceComboBoxEventHandle(resourceCmbTree_AfterDropDown);

            _dataFilterMenu.CheckFieldHasBeenUsedEvent += new DataFilterMenuEventHandle(_dataFilterMenu_CheckFieldHasBeenUsedEvent);

            drglDataItems1.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(drglDataItems1_BetweenListBoxsDragDrop);
            drglDataItems2.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(drglDataItems2_BetweenListBoxsDragDrop);
            drglOrder.BetweenListBoxsDragDrop += new ListBoxDragDropEventHandler(drglOrder_BetweenListBoxsDragDrop);

            drglDataItems1.ItemCheckedEvent += new ListBoxDragDropEventHandler(drglDataItems1_ItemCheckedEvent);
            // Both data lists share one check handler, because drglOrder collects sort items from
            // either of them.
            drglDataItems2.ItemCheckedEvent += new ListBoxDragDropEventHandler(drglDataItems1_ItemCheckedEvent);
        }

        /// <summary>
        /// Checking adds a sort copy only when drglOrder lacks that Id. Unchecking clears the
        /// item's filter condition and removes any copy from drglOrder. The check and uncheck
        /// states therefore track whether an item is in the order list.
        /// </summary>
        void drglDataItems1_ItemCheckedEvent(object sender, ListBoxDragDropEventArgs e)
        {
            if (e.src.Checked)
            {
                if (drglOrder.GetSameItem(e.src.Id) == null)
                {
                    SortListBoxItem item = new SortListBoxItem(e.src.Id);
                    DragListBoxItem.S_CopyProperty(item, e.src);
                    item.DropDownMenu = _sortMenu;
                    drglOrder.AddItem(item);
                }
            }
            else
            {
                DataListBoxItem item = e.src as DataListBoxItem;
                item.Condition = FilterCondition.S_Empty;
                item.Filter = false;

                SortListBoxItem item2 = drglOrder.GetSameItem(e.src.Id) as SortListBoxItem;
                if (item2 != null)
                {
                    drglOrder.Items.Remove(item2);
                }
            }
        }

        /// <summary>
        /// Handles items dragged out of drglOrder. The drop is cancelled (dest null, source kept)
        /// when the target list has no item with that Id. Otherwise the matching data item is
        /// unchecked and the order entry removed. Any target other than drglDataItems1 is treated
        /// as drglDataItems2.
        /// </summary>
        void drglOrder_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            if (e.to == drglDataItems1)
            {
                if (drglDataItems1.GetSameItem(e.src.Id) == null)
                {
                    e.dest = null;
                    e.bRemoveSrc = false;
                    return;
                }
                else
                {
                    drglDataItems1.GetSameItem(e.src.Id).Checked = false;
                    e.bRemoveSrc = true;
                }
            }
            else
            {
                if (drglDataItems2.GetSameItem(e.src.Id) == null)
                {
                    e.dest = null;
                    e.bRemoveSrc = false;
                    return;
                }
                else
                {
                    e.dest = null;
                    drglDataItems2.GetSameItem(e.src.Id).Checked = false;
                    e.bRemoveSrc = true;
                }
            }
        }

        /// <summary>
        /// Refuses drops onto the other data list. On any other target, it hands back a new sort
        /// item as e.dest only if drglOrder lacks that Id, and marks the source checked. The source
        /// always stays in this list.
        /// </summary>
        void drglDataItems2_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            if (e.to == drglDataItems1)
            {
                e.bRemoveSrc = false;
                e.dest = null;
                return;
            }
            else if (drglOrder.GetSameItem(e.src.Id) == null)
            {
                SortListBoxItem item = new SortListBoxItem(e.src.Id);
                DragListBoxItem.S_CopyProperty(item, e.src);
                item.DropDownMenu = _sortMenu;

                e.src.Checked = true;
                e.dest = item;
                e.bRemoveSrc = false;
                return;
            }
            else
            {
                e.bRemoveSrc = false;
                e.dest = null;
            }
        }

        /// <summary>
        /// Mirror of the drglDataItems2 handler: drops onto drglDataItems2 are refused, and other
        /// targets get a sort copy only when drglOrder lacks the Id.
        /// </summary>
        void drglDataItems1_BetweenListBoxsDragDrop(object sender, ListBoxDragDropEventArgs e)
        {
            if (e.to == drglDataItems2)
            {
                e.bRemoveSrc = false;
                e.dest = null;
                return;
            }
            else if (drglOrder.GetSameItem(e.src.Id) == null)
            {
                SortListBoxItem item = new SortListBoxItem(e.src.Id);
                DragListBoxItem.S_CopyProperty(item, e.src);
                item.DropDownMenu = _sortMenu;

                e.src.Checked = true;
                e.dest = item;
                e.bRemoveSrc = false;
                return;
            }
            else
            {
                e.bRemoveSrc = false;
                e.dest = null;
            }
        }

        /// <summary>
        /// Tells the filter menu a field is "used" exactly when the same item exists in drglOrder.
        /// </summary>
        void _dataFilterMenu_CheckFieldHasBeenUsedEvent(object sender, DataFilterMenuEventArgs e)
        {
            DragListBoxItem item = drglOrder.GetSameItem((DragListBoxItem)e.dataItem);
            e.bChecked = item != null;
        }

        void resourceCmbTree_AfterDropDown(object sender, ResourceComboBoxEventArgs e)
        {
            // The source is appended to the tree sources, then the whole list is rebuilt from the
            // accumulated TreeSrc, not just the new source.
            _refData.AppendSrcTree(e.RefChooseDlg.PrimaryRefId);
            initListBox(_refData.TreeSrc, drglDataItems2);            
        }

        void resourceCmbList_AfterDropDown(object sender, ResourceComboBoxEventArgs e)
        {
            _refData.AppendSrcList(e.RefChooseDlg.PrimaryRefId);
            initListBox(_refData.ListSrc, drglDataItems1);
        }

        /// <summary>
        /// Clears the list and rebuilds it. An entry becomes a parent item when any entry in the
        /// same list names its Id as ParentId. Example: A with Id 1 and B with ParentId 1 give A as
        /// parent and B as normal. Each entry scans the whole list, so the cost grows with the
        /// square of the count.
        /// </summary>
        void initListBox(List<PELRILOR.Model.FieldMapInfo> infos, DragListBox drgl)
        {
            drgl.Items.Clear();
            foreach (var mapInfo in infos)
            {
                DataListBoxItem item;
                if (infos.Where(p => p.ParentId == mapInfo.Id).Count() > 0)
                {
                    //有子节点
                    item = new DataListBoxItem(DataListBoxItemType.parent, mapInfo.Id);
                }
                else
                {
                    item = new DataListBoxItem(DataListBoxItemType.normal, mapInfo.Id);
                }
                item.Text = mapInfo.Name;
                item.Tag = mapInfo;
                item.DropDownMenu = _dataFilterMenu;
                item.Id = mapInfo.Id;

                drgl.AddItem(item);
            }
        }
        #endregion

        /// <summary>
        /// Each case shows only the rule types that fit the ref type, then selects the first of
        /// them, which refreshes the rule rows. Example: case 2 shows indices 3 and 4 and selects
        /// 3, so all four rule rows appear.
        /// </summary>
        private void cmbRefType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbRefType.SelectedIndex)
            {
                case 0:
                    groupBoxDataItems2.Visible = false;
                    groupBoxDataItems1.Text = "数据项_列表";

                    cmbAccordingType.Items[0].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    cmbAccordingType.Items[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[2].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[3].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[4].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.SelectedIndex = 0;

                    _refData.RefType = RefData.RefDisplayType.列表型;
                    
                    break;
                case 1:
                    groupBoxDataItems2.Visible = false;
                    groupBoxDataItems1.Text = "数据项_层次";

                    cmbAccordingType.Items[0].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[1].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    cmbAccordingType.Items[2].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    cmbAccordingType.Items[3].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[4].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.SelectedIndex = 1;

                    _refData.RefType = RefData.RefDisplayType.层次型;
                    break;
                case 2:
                    // Showing the second panel also fires groupBoxDataItems2_VisibleChanged, which
                    // shrinks the first panel back.
                    groupBoxDataItems2.Visible = true;
                    groupBoxDataItems1.Text = "数据项_列表";
                    groupBoxDataItems2.Text = "数据项_层次";

                    cmbAccordingType.Items[0].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[1].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[2].Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    cmbAccordingType.Items[3].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    cmbAccordingType.Items[4].Visibility = Telerik.WinControls.ElementVisibility.Visible;
                    cmbAccordingType.SelectedIndex = 3;

                    _refData.RefType = RefData.RefDisplayType.组合型;
                    break;
            }
        }

        /// <summary>
        /// The first panel stretches over the hidden second panel's space and shrinks again when it
        /// reappears. With designer values, h = 237 - 39 = 198, so the first box grows from 184 to
        /// 382 and its list from 131 to 329. Showing the second panel resets the first to 184 and
        /// 131.
        /// </summary>
        private void groupBoxDataItems2_VisibleChanged(object sender, EventArgs e)
        {
            if (groupBoxDataItems2.Visible)
            {
                groupBoxDataItems1.Height = groupBoxDataItems2.Height;
                drglDataItems1.Height = drglDataItems2.Height;
            }
            else
            {
                int h = groupBoxDataItems2.Location.Y - groupBoxDataItems1.Location.Y;
                groupBoxDataItems1.Height += h;
                drglDataItems1.Height += h;
            }
        }

        /// <summary>
        /// cmbRule1 is never hidden. Indices 1 and 2 differ only in the second label, and so do 3
        /// and 4. Only 3 and 4 show the fourth rule row.
        /// </summary>
        private void cmbAccordingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbAccordingType.SelectedIndex)
            {
                case 0:
                    lblRule1.Text = "编号:";
                    lblRule2.Visible = false;
                    lblRule3.Visible = false;
                    lblRule4.Visible = false;
                    cmbRule2.Visible = false;
                    cmbRule3.Visible = false;
                    cmbRule4.Visible = false;
                    break;
                case 1:
                    lblRule1.Text = "编号:";
                    lblRule2.Text = "上级编号:";
                    lblRule3.Text = "层次名称:";
                    lblRule2.Visible = true;
                    lblRule3.Visible = true;
                    lblRule4.Visible = false;
                    cmbRule2.Visible = true;
                    cmbRule3.Visible = true;
                    cmbRule4.Visible = false;
                    break;
                case 2:
                    lblRule1.Text = "编号:";
                    lblRule2.Text = "层深:";
                    lblRule3.Text = "层次名称:";
                    lblRule2.Visible = true;
                    lblRule3.Visible = true;
                    lblRule4.Visible = false;
                    cmbRule2.Visible = true;
                    cmbRule3.Visible = true;
                    cmbRule4.Visible = false;
                    break;
                case 3:
                    lblRule1.Text = "层次编号:";
                    lblRule2.Text = "上级层次编号:";
                    lblRule3.Text = "层次名称:";
                    lblRule4.Text = "列表层次编号:";
                    lblRule2.Visible = true;
                    lblRule3.Visible = true;
                    lblRule4.Visible = true;
                    cmbRule2.Visible = true;
                    cmbRule3.Visible = true;
                    cmbRule4.Visible = true;
                    break;
                case 4:
                    lblRule1.Text = "层次编号:";
                    lblRule2.Text = "层深:";
                    lblRule3.Text = "层次名称:";
                    lblRule4.Text = "列表层次编号:";
                    lblRule2.Visible = true;
                    lblRule3.Visible = true;
                    lblRule4.Visible = true;
                    cmbRule2.Visible = true;
                    cmbRule3.Visible = true;
                    cmbRule4.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// On an error it sets an ErrorProvider message and returns without a DialogResult, so the
        /// modal dialog stays open.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtRefName.Text))
            {
                errorProvider1.SetError(txtRefName, "请输入数据规范名称!");
                return;
            }

            // The server check runs only after the empty-name test, so a blank name never reaches
            // the server.
            if(ServerHelper.Instance.BillServer.ExistReferName(txtRefName.Text,_pid))
            {
                errorProvider1.SetError(txtRefName, "名字已经被使用，不能重名！");
                return;
            }

            PELRILOR.Model.ReferInfo info = new PELRILOR.Model.ReferInfo();

            // Setting DialogResult on a modal form closes it, and the caller sees OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            // Returns No rather than Cancel, so callers must compare against OK and not against
            // Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        /// <summary>
        /// Both "build view" buttons do the same thing: this one just triggers the first button's
        /// click.
        /// </summary>
        private void btnAddView2_Click(object sender, EventArgs e)
        {
            btnAddView.PerformClick();
        }

        /// <summary>
        /// Fetches the business package for _pid and shows the view dialog modally, owned by this
        /// form. Nothing from that dialog is read back here.
        /// </summary>
        private void btnAddView_Click(object sender, EventArgs e)
        {
             PELRILOR.Model.BusinessPackageInfo info = ServerHelper.Instance.BillServer.GetBusinessPackage(_pid);
            RDVDlg dlg = new RDVDlg(info);
            dlg.ShowDialog(this);
        }
    }
}

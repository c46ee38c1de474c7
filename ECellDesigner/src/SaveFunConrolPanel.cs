/*
 * Lists the save-time user functions of the active bill-of-document view in a drag list box and
 * lets the user add, edit, reorder and delete them. BindSaveFun reloads the list from the view,
 * and each list item is given this panel as its drop-down menu, so Show opens the context menu for
 * that item. Menu clicks are dispatched by item text to the list box's move methods or to delete
 * and edit. Add and edit open a SetSaveFunDlg that receives the list box and this panel and is
 * subscribed to MainForm's cell picker events. When the dialog closes, the modeless manager and
 * those picker handlers are cleared.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace ECellDesigner
{
    /// <summary>
    /// 保存时函数
    /// </summary>
    public partial class SaveFunConrolPanel : UserControl,IDragListBoxItemMenu
    {
        /// <summary>
        /// Holds the last result fetched by BindSaveFun; each reload replaces it.
        /// </summary>
        private UserFunInfo _userfuns = new UserFunInfo();
        /// <summary>
        /// The item the context menu was last opened for; set by Show and read by the four move
        /// commands.
        /// </summary>
        private DragListBoxItem _listboxitem;

        /// <summary>构造函数
        /// 
        /// </summary>
        public SaveFunConrolPanel()
        {
            InitializeComponent();
            // The constructor needs MainForm's active page to be a BillOfDocumentView, because
            // BindSaveFun reads the functions from it.
            BindSaveFun();
            // All six menu items share one handler, which tells them apart only by their Text.
            this.radMenuItem1.Click += new EventHandler(radMenuItem_Click);
            this.radMenuItem2.Click += new EventHandler(radMenuItem_Click);
            this.radMenuItem3.Click += new EventHandler(radMenuItem_Click);
            this.radMenuItem4.Click += new EventHandler(radMenuItem_Click);
            this.radMenuItem5.Click += new EventHandler(radMenuItem_Click);
            this.radMenuItem6.Click += new EventHandler(radMenuItem_Click);            
            // Delete stays disabled until the selection changes to a real index.
            this.radButton2.Enabled = false;
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // Only one modeless dialog may be active, so a click while one is open does nothing.
            if (ModelessManager.S_Singleton.ActiveDlgHandle != null)
            {
                return;
            }

            SetSaveFunDlg dlg = new SetSaveFunDlg();
            // Registering the dialog as the active modeless dialog blocks further adds until
            // dlg_FormClosed clears it.
            ModelessManager.S_Singleton.SetActiveModelessDlg(dlg, UIForbid.写入函数);
            dlg.DragListBox = dragListBox1;
            MainForm.Instance.OnCellPicker += new CellPickerEventHandle(dlg.cellPickerEvent);
            dlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed);            
            dlg.SaveFunConrolPanel = this;
            dlg.Show(this);
        }

        /// <summary>
        /// 绑定保存时函数
        /// </summary>
        public void BindSaveFun()
        {
            BillOfDocumentView billOfDoc = MainForm.Instance.ActivePage() as BillOfDocumentView;
            billOfDoc.BillCell.CellControl.EnableUndo(0);
            _userfuns = billOfDoc.GetUserFunByFormID(billOfDoc.BillCell.FormID, 1);
            IList<UserFunctionsInfo> ufList = _userfuns.UserFunList;
            // Clearing first keeps repeated reloads, such as the one after a delete, from
            // duplicating items.
            this.dragListBox1.Items.Clear();
            foreach (UserFunctionsInfo userfun in ufList)
            {  
                DropDownListBoxItem item = new DropDownListBoxItem(userfun.Id);
                item.Text=userfun.Name;
                item.Tag=userfun;
                this.dragListBox1.AddItem(item);
                // The panel implements IDragListBoxItemMenu through Show, so each item opens this
                // panel's menu.
                item.DropDownMenu = this;
            }
            billOfDoc.BillCell.CellControl.EnableUndo(1);
        }

        void dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the manager re-enables adding, and removing the picker handlers detaches
            // the closed dialog from cell picks.
            ModelessManager.S_Singleton.Clear();
            MainForm.Instance.ClearCellPickerEventHandle();
        }

        public void Show(DragListBoxItem listboxitem)
        {
            _listboxitem = listboxitem;
            // Menu items 0 to 3 are Move Up, Move Down, Move to Top and Move to Bottom. With three
            // items, index 0 disables Up and Top, and index 2 disables Down and Bottom. With one
            // item, all four are disabled.
            if (dragListBox1.SelectedIndex == 0)
            {
                (radDropDownMenu1.Items[0] as RadMenuItem).Enabled = false;
                (radDropDownMenu1.Items[2] as RadMenuItem).Enabled = false;
            }
            else
            {
                (radDropDownMenu1.Items[0] as RadMenuItem).Enabled = true;
                (radDropDownMenu1.Items[2] as RadMenuItem).Enabled = true;
            }

            if (dragListBox1.SelectedIndex == dragListBox1.Items.Count - 1)
            {
                (radDropDownMenu1.Items[1] as RadMenuItem).Enabled = false;
                (radDropDownMenu1.Items[3] as RadMenuItem).Enabled = false;
            }
            else
            {
                (radDropDownMenu1.Items[1] as RadMenuItem).Enabled = true;
                (radDropDownMenu1.Items[3] as RadMenuItem).Enabled = true;
            }

            // Opens the menu below the item that asked for it.
            radDropDownMenu1.Show(listboxitem, 0, RadDirection.Down);
        }

        void radMenuItem_Click(object sender, EventArgs e)
        {
            // The cases must match the designer texts exactly, including the accelerator markers;
            // an unmatched text falls to default and does nothing.
            switch ((sender as RadMenuItem).Text)
            {
                case "上移(&U)":
                    dragListBox1.MoveUp(_listboxitem);
                    break;
                case "下移(&D)":
                    dragListBox1.MoveDown(_listboxitem);
                    break;
                case "移至开头(&G)":
                    dragListBox1.MoveTop(_listboxitem);
                    break;
                case "移至结尾(&E)":
                    dragListBox1.MoveBottom(_listboxitem);
                    break;
                case "删除":
                    delteFun();
                    break;
                case "编辑":
                    editFun();
                    break;
                default:
                    break;
            }            
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            delteFun();
        }

        private void delteFun()
        {
            // Without a selection there is nothing to delete, so neither the prompt nor the delete
            // runs.
            if (dragListBox1.SelectedItem == null)
            {
                return;
            }
            if (MessageBox.Show(this, "是否删除该函数？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BillOfDocumentView billOfDoc = MainForm.Instance.ActivePage() as BillOfDocumentView;
                // Deletes by the selected item's Id, then rebinds so the list shows the stored
                // state.
                billOfDoc.DelteByFunId((dragListBox1.SelectedItem as DropDownListBoxItem).Id);
                RadUIUtility.S_ShowMessageBox(this, "删除成功！", "提示");
                BindSaveFun();
            }
        }

        private void editFun()
        {
            // Needs a selected item; the dialog gets the function to edit from that item's Tag.
            SetSaveFunDlg dlg = new SetSaveFunDlg();
            MainForm.Instance.OnCellPicker += new CellPickerEventHandle(dlg.cellPickerEvent);
            dlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed);
            dlg.FunInfo = (dragListBox1.SelectedItem as DropDownListBoxItem).Tag as UserFunctionsInfo;
            dlg.DragListBox = dragListBox1;
            dlg.Show(this);
            dlg.SaveFunConrolPanel = this;
        }

        private void dragListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then Delete is disabled.
            this.radButton2.Enabled = !(dragListBox1.SelectedIndex == -1);
        }

        private void dragListBox1_DoubleClick(object sender, EventArgs e)
        {
            if (dragListBox1.SelectedItem != null)
            {
                editFun();
            }            
        }
    }
}

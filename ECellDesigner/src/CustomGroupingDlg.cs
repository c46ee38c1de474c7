/*
 * A dialog that creates or edits one custom grouping over a data field: the user picks a field in
 * radComBDataItem, types a group name, and fills grid rows of name, operator, first value(s) and
 * second value. One constructor starts a new group with a fresh Guid. The other loads an existing
 * CustomGroupInfo and folds its set rows back into grid rows. On confirm, IsValidate checks the
 * inputs. The groupInfo property then turns each row back into one FieldGroupSetInfo per
 * comma-separated value, and SaveFieldGroup persists the result. While editing, the chosen
 * operator decides whether the second-value column may be typed into.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class CustomGroupingDlg : Form
    {

        /// <summary>
        /// Builds new objects on every read, so radButton1_Click's two reads produce two separate
        /// but equal results. It assumes an item is selected in radComBDataItem and that every
        /// non-new row has non-null cells 0 to 3, which IsValidate and the operator placeholder
        /// provide.
        /// </summary>
        public CustomGroupInfo groupInfo
        {
            get
            {
                FieldGroupInfo fg = new FieldGroupInfo();
                fg.Fieldid = ((FieldMapInfo)radComBDataItem.Items[radComBDataItem.SelectedIndex].Tag).Id;
                fg.Id = this.ID;
                fg.IdType = (short)IdType.Custom;
                fg.Name = this.radTxtGroupName.Text;
                fg.Oid = ServerHelper.Instance.CurrentBussinessPkg ;
                List<FieldGroupSetInfo> fgsLIst = new List<FieldGroupSetInfo>();
                foreach (DataGridViewRow r in this.dataGVGroups.Rows)
                {
                    if (!r.IsNewRow)
                    {


                        // Splits on both the ASCII and the full-width comma. For example, "1,2，3"
                        // yields three set rows that share this row's name, operator and second
                        // value, all stamped with the same ID.
                        string[] vs = r.Cells[2].Value.ToString().Split(new char[] { ',', '，' });
                        foreach (string v in vs)
                        {
                            FieldGroupSetInfo fgs = new FieldGroupSetInfo();
                            fgs.Id = this.ID;
                            fgs.Name = r.Cells[0].Value.ToString();
                            // The operator cell's text is parsed case-insensitively as an
                            // OpSignType member name, so the Column5 labels must match the enum
                            // names exactly.
                            fgs.OperSign = (short)(OpSignType)(Enum.Parse(typeof(OpSignType), r.Cells[1].Value.ToString(), true));
                            fgs.Value1 = v;
                            // For single-value operators this is the dash placeholder written by
                            // combox_SelectedIndexChanged, not user input.
                            fgs.Value2 = r.Cells[3].Value.ToString();
                            fgsLIst.Add(fgs);
                        }
                    }
                }
                // The whole _mapInfos list travels with the result so the editing constructor can
                // rebuild the field list from it later.
                CustomGroupInfo cgi = new CustomGroupInfo(fg, fgsLIst, (FieldMapInfo)radComBDataItem.Items[radComBDataItem.SelectedIndex].Tag, this._mapInfos);
                return cgi;
            }            
        }

        
        #region 变量
        /// <summary>
        /// Holds the list given to the add constructor, or cg.MapInfos when editing. It is only
        /// passed on through groupInfo.
        /// </summary>
        List<FieldMapInfo> _mapInfos;
        /// <summary>
        /// A new Guid when adding and the existing group's Id when editing, so a save of an edit
        /// keeps the same id. It is also copied onto every set row.
        /// </summary>
        public Guid ID;

        #endregion
        public CustomGroupingDlg()
        {
            InitializeComponent();
        }

        public CustomGroupingDlg(List<FieldMapInfo> mapinfos)
            : this()
        {
            this.Text = "添加自定义分组";
            _mapInfos = mapinfos;
            ID = Guid.NewGuid();
            // Only fields with IsCalculate == 0 are offered when adding. The first one is
            // preselected if there are any.
            var ff = from p in mapinfos where p.IsCalculate == 0 select p;
            foreach (var item in ff)
            {

                RadComboBoxItem ri = new RadComboBoxItem(item.Name);
                ri.Tag = item;
                this.radComBDataItem.Items.Add(ri);
            }
            if (this.radComBDataItem.Items.Count > 0)
            {
                this.radComBDataItem.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Editing constructor. It lists every field in cg.MapInfos without the IsCalculate filter
        /// and selects the one whose Id matches CurrentMapInfo.
        /// </summary>
        public CustomGroupingDlg(DataListBoxItem sender)
            : this()
        {
            var cg = (CustomGroupInfo)sender.Tag;
            this.Text = "修改自定义分组 [" + cg.GroupName + "]";
            radTxtGroupName.Text = cg.GroupName;
            _mapInfos = cg.MapInfos;
            ID = cg.GroupInfo.Id;
            // index counts the items before the match. For example, if the third item matches,
            // index has been incremented twice and SelectedIndex becomes 2.
            int index = 0;
            foreach (FieldMapInfo mapinfo in cg.MapInfos)
            {
                RadComboBoxItem ri = new RadComboBoxItem(mapinfo.Name);
                ri.Tag = mapinfo;
                this.radComBDataItem.Items.Add(ri);
                if (mapinfo.Id == cg.CurrentMapInfo.Id)
                {
                    this.radComBDataItem.SelectedIndex = index;
                }
                else
                {
                    index++;
                }
            }
            // Reverses the split done in groupInfo: set rows with the same Name merge into one
            // grid row, with their Value1s joined by ",". For example, (A, 1) and (A, 2) become
            // row A with "1,2". The operator and second value come from the first occurrence.
            foreach (FieldGroupSetInfo group in cg.GroupSetInfos)
            {
                bool find = false;
                foreach (DataGridViewRow d1 in dataGVGroups.Rows)
                {
                    if (d1.Cells[0].Value != null && d1.Cells[0].Value.ToString() == group.Name && d1.Cells[2].Value != null)
                    {
                        d1.Cells[2].Value = d1.Cells[2].Value.ToString() + "," + group.Value1;
                        find = true;
                        break;
                    }
                }
                if (!find)
                {
                    // OperSign is stored as a short. Parsing its numeric string and calling
                    // ToString gives the member name, which is the same text the operator combo
                    // lists.
                    dataGVGroups.Rows.Add(group.Name, ((OpSignType)(Enum.Parse(typeof(OpSignType), group.OperSign.ToString(), true))).ToString(), group.Value1, group.Value2);
                }
            }
            // Locks the second-value cell on loaded rows whose operator text lacks "介于", which
            // covers both range operators. Rows without an operator are skipped.
            foreach (DataGridViewRow d1 in dataGVGroups.Rows)
            {
                if (d1.Cells[1].Value!=null &&!d1.Cells[1].Value.ToString().Contains("介于"))
                {
                    d1.Cells[3].ReadOnly = true;
                }
            }
        }
        /// <summary>
        /// Marks every key press as handled, so the field can only be changed by choosing from the
        /// drop-down, not by typing.
        /// </summary>
        private void radComBDataItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void CustomGroupingDlg_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Nothing is saved and the dialog stays open unless validation passes. Setting
        /// DialogResult afterwards closes the modal dialog.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            if (IsValidate())
            {
                ServerHelper.Instance.BillServer.SaveFieldGroup(this.groupInfo.GroupInfo, this.groupInfo.GroupSetInfos);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Runs after an operator cell changes. It stores the matching OpSignType in the cell's Tag
        /// and sets up the second-value cell two columns to the right. EditedFormattedValue gives
        /// the text currently shown, even while the cell is still being edited.
        /// </summary>
        private void combox_SelectedIndexChanged(int rowIndex, int columnIndex)
        {
            DataGridViewComboBoxCell combox = (DataGridViewComboBoxCell)(this.dataGVGroups.Rows[rowIndex].Cells[columnIndex]);

            switch (combox.EditedFormattedValue.ToString())
            {
                case "等于":
                    combox.Tag = OpSignType.等于;
                    // Single-value operators lock the second-value cell and fill it with a dash,
                    // so groupInfo always finds a non-null value there.
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;
                case "不等于":
                    combox.Tag = OpSignType.不等于;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;
                case "大于":
                    combox.Tag = OpSignType.大于;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;
                case "大于或等于":
                    combox.Tag = OpSignType.大于或等于;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;
                case "小于":
                    combox.Tag = OpSignType.小于;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;
                case "小于或等于":
                    combox.Tag = OpSignType.小于或等于;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;
                case "介于":
                    combox.Tag = OpSignType.介于;
                    // The cell is only cleared when it was locked. A second value already typed
                    // therefore survives a switch from 介于 to 不介于.
                    if (this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly)
                    {
                        this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = false;
                        this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "";
                    }
                    break;
                case "不介于":
                    combox.Tag = OpSignType.不介于;
                    if (this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly)
                    {
                        this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = false;
                        this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "";
                    }
                    break;
                case "包含":
                    combox.Tag = OpSignType.包含;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].ReadOnly = true;
                    this.dataGVGroups.Rows[rowIndex].Cells[columnIndex + 2].Value = "           -";
                    break;

            }

        }
        private void dataGVGroups_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the operator column and ignores the header row (index -1).
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                combox_SelectedIndexChanged(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        /// Checks the group name, then that at least one row exists, then each row's operator, name
        /// and first value. The second value is required only when the operator contains "介于". It
        /// stops at the first problem, shows a message and selects the offending cell.
        /// </summary>
        private bool IsValidate()
        {
            if (this.radTxtGroupName.Text == "")
            {
                this.radTxtGroupName.Focus();
                RadUIUtility.S_ShowMessageBox(this, "请填写自定义分组名称！", "提示");
                this.radTxtGroupName.Focus();
                return false;
            }
            // Users cannot add rows directly in the grid, so zero rows means radButton4 was never
            // used or every row was deleted.
            if (this.dataGVGroups.Rows.Count == 0)
            {
                RadUIUtility.S_ShowMessageBox(this, "请填写分组信息!", "提示");
                this.dataGVGroups.Focus();
                return false;
            }
            foreach (DataGridViewRow drv in this.dataGVGroups.Rows)
            {
                if (drv.IsNewRow)
                    break;
                if (drv.Cells[1].Value == null)
                {
                    drv.Cells[1].Selected  =true ;
                    RadUIUtility.S_ShowMessageBox(this, "请选择分组条件！!", "提示");
                    this.dataGVGroups.Focus();
                    return false;
                }
                if (drv.Cells[0].Value == null)
                {
                    RadUIUtility.S_ShowMessageBox(this, "请完善自定义分组条件！", "提示");
                    this.dataGVGroups.Focus();
                    drv.Cells[0].Selected = true;
                    return false;
                }
                if (drv.Cells[2].Value == null)
                {
                    RadUIUtility.S_ShowMessageBox(this, "请完善自定义分组条件！", "提示");
                    this.dataGVGroups.Focus();
                    drv.Cells[2].Selected = true;
                    return false;
                }
                if (drv.Cells[1].EditedFormattedValue.ToString().Contains("介于") && drv.Cells[3].Value == null)
                {
                    RadUIUtility.S_ShowMessageBox(this, "请完善自定义分组条件！", "提示");
                    this.dataGVGroups.Focus();
                    drv.Cells[3].Selected = true;
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// The grid only enters edit mode on F2, so clicking a cell sends F2 to start editing at
        /// once. For cells outside the operator column it skips this when the cell is already
        /// editing. Clicking the operator column always sends F2.
        /// </summary>
        private void dataGVGroups_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            if (e.ColumnIndex != 1)
            {
                
                DataGridViewCell d1 = this.dataGVGroups.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (d1.IsInEditMode)
                {
                    return;
                }
                SendKeys.Send("{F2}");
            }
            else
            {
                SendKeys.Send("{F2}");
            }
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            // New rows start with null cells, which IsValidate reports until they are filled.
            this.dataGVGroups.Rows.Add();
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this removes the row of the single selected cell.
            if (this.dataGVGroups.SelectedCells.Count > 0)
            {
                this.dataGVGroups.Rows.RemoveAt(this.dataGVGroups.SelectedCells[0].RowIndex);
            }
        }
       



    }
}

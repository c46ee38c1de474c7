/*
 * Turns the active cell into a check box with two display styles. The subsidiary-format combo box
 * gets two items tagged 2 and 1, the active page's Checkbox is set to 2 to match the first item,
 * and later selections write the chosen Tag into Checkbox. The constructor empties the contextual
 * tab group names, and CellVld accepts every cell.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Docking;
using CELL50Lib_ECELL;

namespace ECellDesigner
{
    public class CheckBoxCellFormat : CellFormat
    {
        public CheckBoxCellFormat()
        {
            _strCellFormatName = @"检查框";
            _contextualTabGgroupsName.Clear();
        }
        protected override void doUpdateUI()
        {
            this._mainForm.SubsidiaryFormatComboBoxElement.Enabled = true;
            EnableUI(false);
        }
        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();
            List<string> lstSubCellType = new List<string>(new string[] { "3D形状", 
                                                                                    "平面形状"});
            // Tags count down, so the first item gets 2 and the second gets 1.
            int nTag = 2;
            foreach (string ss in lstSubCellType)
            {
                RadComboBoxItem rboSubsidiaryFormat = new RadComboBoxItem();
                rboSubsidiaryFormat.Text = ss;
                rboSubsidiaryFormat.Tag = nTag--;
                _mainForm.SubsidiaryFormatComboBoxElement.Items.Add(rboSubsidiaryFormat);
            }
            S_IgnoreSubFormatType = true;
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;
            IECellType objCellType = _mainForm.ActivePage() as IECellType;
            if (objCellType != null)
            {
                // 2 is the Tag of item 0, the item just selected.
                objCellType.Checkbox = 2;
            }
            S_IgnoreSubFormatType = false;
            setNullVld();
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
            IECellType objCellType = _mainForm.ActivePage() as IECellType;
            if (objCellType != null)
            {
                int nSelIndex = _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex;
                // -1 means nothing is selected, so Checkbox is left as it is.
                if (nSelIndex == -1)
                    return;
                RadItem rboSubsidiaryFormat = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelIndex];
                objCellType.Checkbox = (int)rboSubsidiaryFormat.Tag;
            }
        }

        /// <summary>
        /// Reports every cell as valid without looking at it.
        /// </summary>
        public override bool CellVld()
        {
            return true;
        }
    }
}

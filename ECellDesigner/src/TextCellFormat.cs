/*
 * Defines the text cell format, with four sub-formats in the subsidiary combo box, matched by
 * their exact text. Filling selects the first one and sets Text on an IECellType page while
 * S_IgnoreSubFormatType is raised. Choosing an item sets the matching Text, Password, HyperLink or
 * SingleLine property. A selected cell's flags pick the item shown, and the subsidiary combo box
 * stays enabled while the format buttons are disabled.
 */
using System.Collections.Generic;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class TextCellFormat : CellFormat
    {
        public TextCellFormat()
            : base()
        {
            _strCellFormatName = "文本";
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            List<string> lstItemName = new List<string> { "普通", "密码", "超链接", "单行" };
            foreach (string strItem in lstItemName)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = strItem;
                _mainForm.SubsidiaryFormatComboBoxElement.Items.Add(item);
            }

            CellFormat.S_IgnoreSubFormatType = true;
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;


            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                celltype.Text = true;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setStringVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            // The flags are checked in priority order: password, then hyperlink, then single line,
            // then plain text. For example, a cell with both bPassword and bHyperLink shows item
            // 1. With no flag set, the selection is left as it was.
            if (e.bPassword)
                _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 1;
            else if (e.bHyperLink)
                _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 2;
            else if (e.bSignleLine)
                _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 3;
            else if (e.bText)
                _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;

            _mainForm.UpdateCellVld();
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                int nSelected = _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex;

                // No selection leaves the cell unchanged.
                if (-1 == nSelected)
                    return;

                string strType = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelected].Text;
                // Each branch sets one property to true. The item texts here must match the list
                // built in the fill method, or no property is set.
                if (strType == "普通")
                {
                    celltype.Text = true;
                }
                else if (strType == "密码")
                {
                    celltype.Password = true;
                }
                else if (strType == "超链接")
                {
                    celltype.HyperLink = true;
                }
                else if (strType == "单行")
                {
                    celltype.SingleLine = true;
                }

            }
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = true;
            EnableUI(false);
        }
    }
}

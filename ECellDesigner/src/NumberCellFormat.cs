/*
 * Defines the number cell format and keeps the most recently constructed instance in S_Singleton,
 * which the short-date format reads when it redirects decimal changes. The subsidiary combo box
 * offers two items, matched by their text. The first sets the cell to a plain number and enables
 * the decimal and negative buttons. The second sets the cell's CapitalType to
 * NumberChineseCapitalization and disables those buttons. A selected cell's bNumberChinese flag
 * picks which item is shown.
 */
using System.Collections.Generic;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class NumberCellFormat : CellFormat
    {
        /// <summary>
        /// Replaced on every construction, and null until the first instance is built.
        /// </summary>
        private static NumberCellFormat s_instance;

        public static NumberCellFormat S_Singleton
        {
            get { return s_instance; }
        }

        public NumberCellFormat()
            : base()
        {
            _strCellFormatName = "数字";

            s_instance = this;
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            List<string> lstItemName = new List<string> { "数字", "中文大写" };
            foreach (string strItem in lstItemName)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = strItem;
                _mainForm.SubsidiaryFormatComboBoxElement.Items.Add(item);
            }

            // Item 0 and Number = true are applied with the flag raised, so the default selection
            // and the cell state match.
            CellFormat.S_IgnoreSubFormatType = true;
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;


            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                celltype.Number = true;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setNumberVld();
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
            int nSelected = _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex;

            // With no selection nothing changes, including the buttons.
            if (-1 == nSelected)
                return;

            string strType = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelected].Text;
            // Comparing by text ties these branches to the exact item strings built in the fill
            // method. A text that matches neither changes no buttons and no cell state.
            if (strType == "数字")
            {
                _mainForm.IncreaseDecimaRadButtonElement.Enabled = true;
                _mainForm.DecreaseDecimaRadButtonElement.Enabled = true;
                _mainForm.NegativeRadButtonElement.Enabled = true;
                _mainForm.NegativeRadButtonElement2.Enabled = true;
            }
            else if (strType == "中文大写")
            {
                _mainForm.IncreaseDecimaRadButtonElement.Enabled = false;
                _mainForm.DecreaseDecimaRadButtonElement.Enabled = false;
                _mainForm.NegativeRadButtonElement.Enabled = false;
                _mainForm.NegativeRadButtonElement2.Enabled = false;
            }

            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                if (strType == "数字")
                {
                    celltype.Number = true;
                }
                else if (strType == "中文大写")
                {
                    celltype.CapitalType = CellWrap.CapitalType.NumberChineseCapitalization;
                }

            }
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            // A cell with the Chinese flag shows item 1; any other cell shows item 0. Validation
            // is refreshed afterwards in both cases.
            if (e.bNumberChinese)
                _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 1;
            else
                _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;
            _mainForm.UpdateCellVld();
        }
    }
}

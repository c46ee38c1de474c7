/*
 * Defines the scientific-notation cell format. Filling empties the subsidiary list and sets
 * Science on an IECellType page without raising S_IgnoreSubFormatType, then applies number
 * validation. Selecting it disables the subsidiary combo box but enables the format buttons. The
 * comma and negative actions and the negative-menu drop-down each switch the primary format to
 * currency when canChangeType allows, then call the base handler. When the change is refused,
 * nothing happens.
 */
using System;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;

namespace ECellDesigner
{
    public class ScienceCellFormat : CellFormat
    {
        public ScienceCellFormat()
            : base()
        {
            _strCellFormatName = "科学计数";
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                celltype.Science = true;
            }

            setNumberVld();
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(true);
        }

        public override void OnComma()
        {
            // CurrencyCellFormat.S_Singleton must be set before this runs, which means a currency
            // format must already have been constructed. The refusal path skips base.OnComma as
            // well.
            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;

            {
                // The currency item is found by its text in the primary combo box and selected
                // before the base handler runs.
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }


            base.OnComma();
        }

        public override void OnNegative()
        {
            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;

            {
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }


            base.OnNegative();
        }

        public override void OnNegativeMenuDropdown(object sender, EventArgs e)
        {
            // The same guard and redirect as OnNegative, applied when the negative-format menu
            // drops down.
            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;

            {
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }


            base.OnNegativeMenuDropdown(sender, e);
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            _mainForm.UpdateCellVld();
        }
    }
}

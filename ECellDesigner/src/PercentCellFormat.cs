/*
 * Defines the percent cell format and keeps the latest instance in S_Singleton. Filling empties
 * the subsidiary list and sets Percent on an IECellType page without raising
 * S_IgnoreSubFormatType, then applies number validation. Selecting it disables the subsidiary
 * combo box and the percent button but enables the other format buttons. The comma, negative and
 * negative-menu actions first switch the primary format to currency, when canChangeType allows,
 * and only then run the base handling.
 */
using System;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class PercentCellFormat : CellFormat
    {
        private static PercentCellFormat s_instance;

        public static PercentCellFormat S_Singleton
        {
            get { return s_instance; }
        }

        public PercentCellFormat()
            : base()
        {
            _strCellFormatName = "百分比";

            s_instance = this;
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();


            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                celltype.Percent = true;
            }

            setNumberVld();
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(true);
            _mainForm.PercentRadButtonElement.Enabled = false;
        }

        /// <summary>
        /// Left empty, so pressing the percent action on a percent cell does nothing.
        /// </summary>
        public override void OnPercent()
        {
        }

        public override void OnComma()
        {
            // This needs a constructed CurrencyCellFormat for its name. If the change is refused,
            // the base handling is skipped entirely.
            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;

            {
                // The currency item is looked up by its text in the primary combo box and selected
                // before the base call.
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }

            base.OnComma();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            _mainForm.UpdateCellVld();
        }

        public override void OnNegative()
        {
            // Same guard as OnComma: a refused change skips both the switch and base.OnNegative.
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
            // The same redirect as OnNegative, applied when the negative-format menu drops down.
            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;
            {
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }

            base.OnNegativeMenuDropdown(sender, e);
        }
    }
}

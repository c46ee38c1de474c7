/*
 * Defines the cell format whose constructor makes its own name the only contextual tab group.
 * Selecting it disables the subsidiary combo box and the format buttons, then refills the
 * auto-number rule combo box. Filling only empties the subsidiary list and applies null
 * validation. Before a format change it clears the active page when that page is an IExcelEdit,
 * and cell validation always passes.
 */
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class AutocodingCellFormat : CellFormat
    {
        public AutocodingCellFormat()
            : base()
        {
            _strCellFormatName = "自动编号";
            // The list is cleared first, so it ends up holding only this format's name.
            _contextualTabGgroupsName.Clear();
            _contextualTabGgroupsName.Add(_strCellFormatName);
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(false);
			_mainForm.FillAutoSNRuleToCombox();
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            setNullVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
        }

        public override bool CellVld()
        {
            return true;
        }

        public override void BeforeFormatChanged()
        {
            IExcelEdit xl = _mainForm.ActivePage() as IExcelEdit;
            if (null != xl)
            {
                xl.Clear(1);
            }
        }
    }
}

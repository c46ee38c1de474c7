/*
 * Defines the long-text cell format. Filling empties and disables the subsidiary combo box and, on
 * an IECellType page, sets LongText while S_IgnoreSubFormatType is raised, then applies string
 * validation. The subsidiary-selection and cell-selection handlers are empty because there are no
 * sub-formats, and the format buttons are disabled.
 */
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class LongTextCellFormat : CellFormat
    {
        public LongTextCellFormat()
            : base()
        {
            _strCellFormatName = "长文本";
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            CellFormat.S_IgnoreSubFormatType = true;

            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                celltype.LongText = true;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setStringVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
        }


        /// <summary>
        /// The combo box's Enabled state is left as the fill method set it.
        /// </summary>
        protected override void doUpdateUI()
        {
            EnableUI(false);
        }
    }
}

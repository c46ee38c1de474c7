/*
 * Defines the attachment cell format, which makes its own name the only contextual tab group.
 * Selecting it disables the subsidiary combo box and the format buttons and refreshes the file tab
 * group. Filling empties the subsidiary list and, on an IECellType page, resets the cell through
 * SetFile with fixed arguments while S_IgnoreSubFormatType is raised, then applies null
 * validation. Cell validation always passes.
 */
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class FileCellFormat : CellFormat
    {
        public FileCellFormat()
            : base()
        {
            _strCellFormatName = "附件";
            _contextualTabGgroupsName.Clear();
            _contextualTabGgroupsName.Add(_strCellFormatName);
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(false);

            _mainForm.UpdateFileContextualTabGroupUI();
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();
            IECellType celltype = _mainForm.ActivePage() as IECellType;

            CellFormat.S_IgnoreSubFormatType = true;
            if (null != celltype)
            {
                celltype.SetFile("", new decimal(0));
            }
            CellFormat.S_IgnoreSubFormatType = false;

            setNullVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
        }

        public override bool CellVld()
        {
            return true;
        }
    }
}

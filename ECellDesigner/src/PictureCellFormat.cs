/*
 * Defines the picture cell format, which makes its own name the only contextual tab group.
 * Selecting it disables the subsidiary combo box and the format buttons and refreshes the image
 * tab group. Filling empties the subsidiary list and, on an IECellType page, resets the cell
 * through SetImage with fixed arguments while S_IgnoreSubFormatType is raised, then applies null
 * validation. Cell validation always passes.
 */
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;
namespace ECellDesigner
{
    public class PictureCellFormat : CellFormat
    {
        public PictureCellFormat()
            : base()
        {
            _strCellFormatName = "图片";
            _contextualTabGgroupsName.Clear();
            _contextualTabGgroupsName.Add(_strCellFormatName);
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(false);
            _mainForm.UpdateImageContextualTabGroupUI();
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();
            IECellType celltype = _mainForm.ActivePage() as IECellType;

            CellFormat.S_IgnoreSubFormatType = true;
            if (null != celltype)
            {
                celltype.SetImage(0, 1, "", "", new decimal(0));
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

/*
 * Defines the radio-button cell format. Selecting it disables the subsidiary combo box and the
 * format buttons and refreshes the radio tab group. Filling empties the subsidiary list and, on an
 * IECellType page, gives the cell three sample options via SetRadio while S_IgnoreSubFormatType is
 * raised, then allows any input. Finish returns whether the extended radio settings were saved.
 */
using System.Collections.Generic;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class RadioCellFormat : CellFormat
    {
        public RadioCellFormat()
            : base()
        {
            _strCellFormatName = "单选框";
            // The name is appended, so names already in the list stay.
            _contextualTabGgroupsName.Add(_strCellFormatName);
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(false);

            _mainForm.UpdateRadioContextualTabGroupUI();
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            IECellType celltype = _mainForm.ActivePage() as IECellType;

            CellFormat.S_IgnoreSubFormatType = true;
            if (null != celltype)
            {
                List<string> strVals = new List<string> { "示例1", "示例2", "示例3" };

                celltype.SetRadio(strVals, true);
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setAllVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            _mainForm.UpdateCellVld();
        }

        public override bool Finish()
        {
            return _mainForm.SaveExtendRadio();
        }
    }
}

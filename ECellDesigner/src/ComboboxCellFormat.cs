/*
 * Defines the drop-down-list cell format. Filling leaves the subsidiary combo box empty and, on an
 * IECellType page, writes three sample entries and a drop-list cell type while
 * S_IgnoreSubFormatType is raised, then allows any input. A cell selection only refreshes
 * validation, and Finish reports whether the extended drop-down list was saved.
 */
using System.Collections.Generic;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class ComboboxCellFormat : CellFormat
    {
        public ComboboxCellFormat()
            : base()
        {
            _strCellFormatName = "下拉框";
            // This appends to the list rather than clearing it, so any names already in it stay.
            _contextualTabGgroupsName.Add(_strCellFormatName);
        }

        protected override void doUpdateUI()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
            EnableUI(false);

            _mainForm.UpdateDropDownListContextualTabGroupUI();
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            IECellType celltype = _mainForm.ActivePage() as IECellType;

            CellFormat.S_IgnoreSubFormatType = true;
            if (null != celltype)
            {
                List<string> strVals = new List<string> { "示例1", "示例2", "示例3" };

                celltype.SetDropList(strVals);
                celltype.SetDroplistCellType(false);
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setAllVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            _mainForm.UpdateCellVld();
        }

        /// <summary>
        /// The save's success is passed straight back to the caller.
        /// </summary>
        public override bool Finish()
        {
            return _mainForm.SaveExtendDropDownList();
        }
    }
}

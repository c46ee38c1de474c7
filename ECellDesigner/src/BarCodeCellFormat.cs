/*
 * Turns the active cell into a barcode cell. The main form's subsidiary-format combo box is filled
 * with barcode kinds whose Tag values run from 1 upward, the active page's BarCode is set to the
 * first kind, and each later combo selection writes its Tag back to BarCode. S_IgnoreSubFormatType
 * is raised only around the programmatic first selection and is cleared again afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;
using CELL50Lib_ECELL;

namespace ECellDesigner
{
    public class BarCodeCellFormat: CellFormat
    {
        public BarCodeCellFormat()
        {
            _strCellFormatName = @"条形码框";
        }

        protected override void doUpdateUI()
        {
            this._mainForm.SubsidiaryFormatComboBoxElement.Enabled = true;
            _mainForm.UpdateBarCodeContextualTabGroupUI();
            EnableUI(false);
        }
        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();
            // Eleven entries; "MSI,Text" is a single string, so it becomes one item, the eleventh,
            // with Tag 11.
            List<string> lstSubCellType = new List<string>(new string[] { "UPCA", "UPCE", "EAN13", 
                                                                                    "EAN8", "INTER25", "CODE39",
                                                                                    "JAN", "PDF417", "CODE11", "CODEBAR",
                                                                                    "MSI,Text"});
            // Post-increment gives the first item Tag 1, so "CODE39", the sixth entry, gets Tag 6.
            int nTag = 1;
            foreach (string ss in lstSubCellType)
            {
                RadComboBoxItem rboSubsidiaryFormat = new RadComboBoxItem();
                rboSubsidiaryFormat.Text = ss;
                rboSubsidiaryFormat.Tag = nTag++;
                _mainForm.SubsidiaryFormatComboBoxElement.Items.Add(rboSubsidiaryFormat);
            }
            S_IgnoreSubFormatType = true;
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;
            IECellType objCellType = _mainForm.ActivePage() as IECellType;
            if (objCellType != null)
            {
                // 1 is the Tag of item 0 (UPCA), so the page matches the selection made just
                // above.
                objCellType.BarCode= 1;
            }
            S_IgnoreSubFormatType = false;
            setAllVld();
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
            IECellType objCellType = _mainForm.ActivePage() as IECellType;
            if (objCellType != null)
            {
                int nSelIndex = _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex;
                // -1 means nothing is selected, and BarCode is left unchanged.
                if (nSelIndex == -1)
                    return;
                RadItem rboSubsidiaryFormat = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelIndex];
                // Tag holds the boxed int stored when the list was filled, so the cast gives back
                // that number.
                objCellType.BarCode = (int)rboSubsidiaryFormat.Tag;
            }
        }
        /// <summary>
        /// Ignores e and only asks the main form to refresh cell validation.
        /// </summary>
        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            _mainForm.UpdateCellVld();
        }

    }
}

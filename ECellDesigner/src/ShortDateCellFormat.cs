/*
 * Defines the short-date cell format, which LongDateCellFormat and TimeCellFormat extend. The
 * subsidiary combo box lists seventeen sample date formats, each tagged with an integer code; the
 * first is selected by default and code 1 is written to the cell's Date. Choosing an item writes
 * its tag to Date, and a selected cell's nDate is matched back to the item with the same tag. The
 * comma and negative actions redirect the primary format to currency, and decimal changes redirect
 * it to number, each only when canChangeType allows.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class ShortDateCellFormat : CellFormat
    {
        public ShortDateCellFormat()
            : base()
        {
            _strCellFormatName = "短日期";
        }

        /// <summary>
        /// Because this is static, a subclass can hide it, but the fill method in this class always
        /// uses this list. The keys are the displayed samples and the values are the codes written
        /// to Date.
        /// </summary>
        public static Dictionary<string, int> S_GetComboBoxList()
        {
            Dictionary<string, int> values = new Dictionary<string, int>
            {
                {"2008-6-8" , 1 }
                , {"08-6-8" , 5 }
                , {"6-8-08" , 6 }
                , {"06-08-08" , 7 }
                , {"6-8" , 8 }
                , {"8-Jun" , 17 }
                , {"8-Jun-08" , 18 }
                , {"08-Jun-08" , 19 }
                , {"Jun-08" , 20 }
                , {"June-08" , 21 }
                , {"2008-06-08" , 22 }
                , {"2008" , 23 }
                , {"2008-06" , 24 }
                , {"2008.6.8" , 25 }
                , {"2008.6" , 26 }
                , {"2008.06.08" , 27 }
                , {"2008.06" , 28 }
            };

            return values;
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            Dictionary<string, int> values = S_GetComboBoxList();
            foreach (KeyValuePair<string, int> p in values)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = p.Key;
                item.Tag = p.Value;
                _mainForm.SubsidiaryFormatComboBoxElement.Items.Add(item);
            }

            CellFormat.S_IgnoreSubFormatType = true;
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;

            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                // Code 1 matches the tag of the first entry, which is selected above while the
                // flag is raised.
                celltype.Date = 1;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setDateTimeVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            foreach (RadItem item in this._mainForm.SubsidiaryFormatComboBoxElement.Items)
            {
                // The cast assumes every item carries an int tag, as all items built by the fill
                // methods here and in the subclasses do. If no tag equals e.nDate, the previous
                // selection stays.
                int nDate = (int)item.Tag;
                if (nDate == e.nDate)
                {
                    this._mainForm.SubsidiaryFormatComboBoxElement.SelectedItem = item;
                    break;
                }
            }
            _mainForm.UpdateCellVld();
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                int nSelected = _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex;

                // Returns with no selection, leaving Date unchanged; nothing is done either when
                // the page is not an IECellType.
                if (-1 == nSelected)
                    return;

                RadItem item = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelected];
                celltype.Date = (int)item.Tag;
            }            
        }

        public override void OnNegative()
        {

            // This requires a constructed CurrencyCellFormat. When the change is refused, neither
            // the switch nor base.OnNegative runs.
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

            // The same guard and redirect as OnNegative, for the negative-format menu drop-down.
            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;

            {
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }


            base.OnNegativeMenuDropdown(sender, e);
        }

        public override void OnComma()
        {

            if (!canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                return;

            {
                int currencyCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = currencyCFIndex;
            }


            base.OnComma();
        }

        public override void OnDecima(bool bIncrease)
        {
            // This asks about the number format instead. Unlike the redirects above, it calls the
            // base first and switches the primary selection to number afterwards.
            if (!canChangeType(NumberCellFormat.S_Singleton.CellFormatName))
                return;

            base.OnDecima(bIncrease);

            {
                int numCFIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "数字");
                _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = numCFIndex;
            }
        }
    }
}

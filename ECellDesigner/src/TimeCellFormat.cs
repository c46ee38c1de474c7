/*
 * Defines the time cell format as a subclass of the short-date one, inheriting its currency and
 * number redirects for the comma, negative and decimal actions. It replaces the date list with ten
 * sample times tagged 1 to 10 and reads and writes the cell's Time instead of Date. Filling
 * selects the first item and sets Time to 1, choosing an item writes its tag, and a selected
 * cell's nTime is matched back to an item.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace ECellDesigner
{
    public class TimeCellFormat : ShortDateCellFormat
    {
        public TimeCellFormat()
            : base()
        {
            _strCellFormatName = "时间";
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            // The samples are kept in a list, so the items are added in exactly this order. The
            // first entry's tag, 1, is the default written below.
            List<KeyValuePair<String, int>> values = new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>("13:30" , 1 )
                , new KeyValuePair<string, int>( "1:30 PM"  , 2 )
                , new KeyValuePair<string, int>( "13:30:00" , 3 )
                , new KeyValuePair<string, int>( "1:30:00 PM" , 4 )
                , new KeyValuePair<string, int>( "13时30分" , 5 )
                , new KeyValuePair<string, int>( "13时30分00秒" , 6 )
                , new KeyValuePair<string, int>( "下午1时30分" , 7 )
                , new KeyValuePair<string, int>( "下午1时30分00秒" , 8 )
                , new KeyValuePair<string, int>( "十三时三十分" , 9 )
                , new KeyValuePair<string, int>( "下午一时三十分" , 10 )
            };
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
                celltype.Time = 1;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setDateTimeVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            foreach (RadItem item in this._mainForm.SubsidiaryFormatComboBoxElement.Items)
            {
                // Every item built above has an int tag. If none equals e.nTime, the current
                // selection stays before validation is refreshed.
                int nTime = (int)item.Tag;
                if (nTime == e.nTime)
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

                // No selection leaves Time unchanged, and a page that is not an IECellType is
                // skipped as well.
                if (-1 == nSelected)
                    return;

                RadItem item = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelected];
                celltype.Time = (int)item.Tag;
            }
            
        }
    }
}

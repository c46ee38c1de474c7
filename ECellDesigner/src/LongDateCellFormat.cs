/*
 * Defines the long-date cell format as a variant of the short-date one, inheriting its selection
 * matching, its tag write-back to Date and its comma, negative and decimal redirects. Only its
 * list of six sample formats, tagged with codes 9 to 14, and its default code differ.
 */
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class LongDateCellFormat : ShortDateCellFormat
    {
        public LongDateCellFormat()
            : base()
        {
            _strCellFormatName = "长日期";
        }

        /// <summary>
        /// This hides the base static method. Statics are not virtual, so the inherited
        /// doFillSubsidiaryFormatComboBoxElement would still call the short-date list; that is why
        /// the fill method is overridden below.
        /// </summary>
        public new static Dictionary<string, int> S_GetComboBoxList()
        {

            Dictionary<string, int> values = new Dictionary<string, int>
            {
                {"二○○八年六月八日", 9 },
                {"二○○八年六月", 10 },
                {"六月八日", 11 },
                {"2008年6月8日", 12 },
                {"2008年6月", 13 },
                {"6月8日", 14 }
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
                // Code 9 equals the tag of the first listed entry, which is selected just above.
                celltype.Date = 9;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setDateTimeVld();
        }

    }
}

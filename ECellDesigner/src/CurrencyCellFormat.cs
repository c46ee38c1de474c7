/*
 * Defines the currency cell format and keeps the most recently constructed instance in
 * S_Singleton, whose name the percent, science and date formats read. Filling the subsidiary combo
 * box lists ten capitalization styles, each tagged with its CellWrap.CapitalType, selects the
 * first one, and resets the cell to the ￥ symbol with no capitalization. Choosing an item writes
 * its tag back to the cell and enables the decimal and negative buttons only for the first,
 * plain-number style. A selected cell's capital type is matched back to the item with that tag.
 */
using System.Collections.Generic;
using CommonUtil.WinForm.CustomValidatorsLibrary;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class CurrencyCellFormat : CellFormat
    {
        /// <summary>
        /// Each constructor call overwrites this, and it stays null until an instance exists, so
        /// callers reading S_Singleton.CellFormatName need a currency format constructed first.
        /// </summary>
        private static CurrencyCellFormat s_instance;

        public static CurrencyCellFormat S_Singleton
        {
            get { return s_instance; }
        }

        public CurrencyCellFormat()
            : base()
        {
            _strCellFormatName = "货币";

            s_instance = this;
        }

        protected override void doFillSubsidiaryFormatComboBoxElement()
        {
            _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

            // Order matters here: index 0 must stay the plain-number entry, because
            // OnSubsidiaryFormatComboBoxSelectedChanged enables the decimal and negative buttons
            // only for index 0.
            List<KeyValuePair<string, CellWrap.CapitalType>> values = new List<KeyValuePair<string, CellWrap.CapitalType>>
            {
                new KeyValuePair<string , CellWrap.CapitalType>("数字", CellWrap.CapitalType.none),
                new KeyValuePair<string , CellWrap.CapitalType>("中文大写(样式1)", CellWrap.CapitalType.ChineseCapitalization1),
                new KeyValuePair<string , CellWrap.CapitalType>("中文大写(样式2)", CellWrap.CapitalType.ChineseCapitalization2),
                new KeyValuePair<string , CellWrap.CapitalType>("中文大写(样式3)", CellWrap.CapitalType.ChineseCapitalization3),
                new KeyValuePair<string , CellWrap.CapitalType>("中文大写(样式4)", CellWrap.CapitalType.ChineseCapitalization4),
                new KeyValuePair<string , CellWrap.CapitalType>("美元中文大写", CellWrap.CapitalType.USD1),
                new KeyValuePair<string , CellWrap.CapitalType>("美元中文大写(新)", CellWrap.CapitalType.USD2),
                new KeyValuePair<string , CellWrap.CapitalType>("英文大写(样式1)", CellWrap.CapitalType.EnglishCapitalization1),
                new KeyValuePair<string , CellWrap.CapitalType>("英文大写(样式2)", CellWrap.CapitalType.EnglishCapitalization2),
                new KeyValuePair<string , CellWrap.CapitalType>("英文大写(样式3)", CellWrap.CapitalType.EnglishCapitalization3)
            };
            foreach (KeyValuePair<string, CellWrap.CapitalType> p in values)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = p.Key;
                item.Tag = p.Value;
                _mainForm.SubsidiaryFormatComboBoxElement.Items.Add(item);
            }

            // The flag stays raised while the default index 0 and the matching cell values are
            // applied, then it is lowered. The symbol is ￥ and CapitalType.none is the same tag as
            // item 0.
            CellFormat.S_IgnoreSubFormatType = true;
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = 0;

            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                celltype.CellCurrencySymbol = "￥";
                celltype.CapitalType = CellWrap.CapitalType.none;
            }

            CellFormat.S_IgnoreSubFormatType = false;

            setNumberVld();
        }

        public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
        {
            foreach (RadItem item in this._mainForm.SubsidiaryFormatComboBoxElement.Items)
            {
                // Every item built by the fill method carries a CapitalType tag, so the cast holds
                // for them. If no tag matches e.capitalType, the previous selection stays.
                CellWrap.CapitalType ct = (CellWrap.CapitalType)item.Tag;
                if (ct == e.capitalType)
                {
                    this._mainForm.SubsidiaryFormatComboBoxElement.SelectedItem = item;
                    break;
                }
            }
            _mainForm.UpdateCellVld();
        }

        public override void OnSubsidiaryFormatComboBoxSelectedChanged()
        {
            int nSelected = _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex;

            // Index 0 is the plain-number style. Any other index, including -1 for no selection,
            // disables all four decimal and negative buttons.
            if (0 == nSelected)
            {
                _mainForm.IncreaseDecimaRadButtonElement.Enabled = true;
                _mainForm.DecreaseDecimaRadButtonElement.Enabled = true;
                _mainForm.NegativeRadButtonElement.Enabled = true;
                _mainForm.NegativeRadButtonElement2.Enabled = true;
            }
            else
            {
                _mainForm.IncreaseDecimaRadButtonElement.Enabled = false;
                _mainForm.DecreaseDecimaRadButtonElement.Enabled = false;
                _mainForm.NegativeRadButtonElement.Enabled = false;
                _mainForm.NegativeRadButtonElement2.Enabled = false;
            }

            IECellType celltype = _mainForm.ActivePage() as IECellType;
            if (null != celltype)
            {
                // With no selection there is no tag to write, but the buttons have already been
                // disabled above.
                if (-1 == nSelected)
                    return;

                RadItem item = _mainForm.SubsidiaryFormatComboBoxElement.Items[nSelected];
                celltype.CapitalType = (CellWrap.CapitalType)item.Tag;
            }
        }

        public override void OnComma()
        {
            // Switches back to the plain-number item, found by its text, before the base comma
            // handling runs, since every other style disables the number buttons.
            int nNumCommIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.SubsidiaryFormatComboBoxElement, "数字");
            _mainForm.SubsidiaryFormatComboBoxElement.SelectedIndex = nNumCommIndex;
            base.OnComma();
        }
    }
}

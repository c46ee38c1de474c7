/*
 * Keeps the main form's number-format ribbon in step with the format chosen for a cell. A change
 * of primary format fills the subsidiary combo box, sets which buttons are enabled and then shows
 * the format's contextual tab groups. The button handlers get the active page as IECellType and
 * write the currency symbol, minus style, separator or precision onto it. Several handlers first
 * change the primary combo box's selection. Before changing type, canChangeType asks the active
 * page, if it is an IDataItemChecker, whether it accepts the target format. RoutineCellFormat is
 * the general format: it has no subtypes or tab groups, and numeric edits move the cell to number
 * or currency.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
	/// <summary>
	/// Subclasses set _strCellFormatName in their constructor and override the doFill and
	/// doUpdateUI hooks; the public entry points call these hooks in a fixed order.
	/// </summary>
	public abstract class CellFormat
	{
		/// <summary>
		/// Only subclass constructors assign this, so CellFormatName returns null on any subclass
		/// that does not set it.
		/// </summary>
		protected string _strCellFormatName;                      //此长度与引用此变量的地方的大小写标签宽度值有关。

                /// <summary>
                /// Null until the MainForm setter runs, and almost every method dereferences it, so
                /// the form must be assigned before any handler is called.
                /// </summary>
                protected MainForm _mainForm;

                /// <summary>
                /// Passed unchanged to ShowContextualTabGroups after each UI update; an emptied
                /// list, as RoutineCellFormat leaves it, is passed as well.
                /// </summary>
                protected List<string> _contextualTabGgroupsName = new List<string>();                      
		
		/// <summary>
		/// 显示类型的名字
		/// </summary>
		public string CellFormatName
		{
			get { return _strCellFormatName; }
		}
		
		/// <summary>
		/// Write-only; this is the only way _mainForm is set.
		/// </summary>
		public MainForm MainForm
		{
			set { _mainForm = value; }
		}

                public static bool S_IgnoreSubFormatType = false;

                /// <summary>
                /// Every format shows the validity tab group by default; RoutineCellFormat clears
                /// the list so it shows none.
                /// </summary>
                protected CellFormat()
		{
                    this._contextualTabGgroupsName.Add("有效性");
		}
		
		/// <summary>
		/// The sub-type list is filled before the UI is updated, because a subclass's doUpdateUI
		/// may rely on the filled combo box.
		/// </summary>
		public void OnPrimaryFormatComboBoxSelectedChanged()
		{
			//用sebsidary类型的类型填充子类型
                        doFillSubsidiaryFormatComboBoxElement();
                        
			//使用传入参数_mainForm真正更新UI界面
			doUpdateUI();

                        _mainForm.ShowContextualTabGroups(_contextualTabGgroupsName);
		}

                public void FillSubsidiaryFormatComboBoxElement() { doFillSubsidiaryFormatComboBoxElement(); }
                /// <summary>
                /// Unlike OnPrimaryFormatComboBoxSelectedChanged, this skips the refill, so the
                /// subsidiary combo box keeps its current items and selection.
                /// </summary>
                public void UpdateUI() { doUpdateUI(); _mainForm.ShowContextualTabGroups(_contextualTabGgroupsName); }   // 选中单元格：显示它的功能页和设置，不改它

                /// <summary>
                /// Empty hook in the base class.
                /// </summary>
                public virtual void BeforeFormatChanged() { }

                /// <summary>
                /// 更改类型
                /// </summary>
                /// <returns>返回null为无法更改</returns>
                public virtual CellFormat PrePrimaryFormatComboBoxSelectedChange()
                {
                        // The check uses this format's own name. A null result means the active
                        // page refused, and callers must test for it before switching.
                        if (this.canChangeType(this.CellFormatName))
                        {
                                return this;
                        }

                        return null;
                }

                /// <summary>
                /// The type can be changed unless the active page is an IDataItemChecker that
                /// refuses this format name; any other page allows it.
                /// </summary>
                protected bool canChangeType(string strCellFormatName)
                {
                        // When the active page is not an IECellType, or is one but not an
                        // IDataItemChecker, nothing is checked and the method falls through to
                        // true.
                        IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {

                                IDataItemChecker dic = ec as IDataItemChecker;
                                if (dic != null)
                                {
                                        if (!dic.CanChangeType(strCellFormatName))
                                        {
                                                return false;
                                        }
                                }
                        }

                        return true;
                }

                public virtual void OnSubsidiaryFormatComboBoxSelectedChanged()
		{
		}

                //用subsidary类型的类型填充子类型
                protected virtual void doFillSubsidiaryFormatComboBoxElement()
                {
                }

                protected virtual void doUpdateUI()
                {
                        // The base version enables the subsidiary combo box and all number
                        // buttons. RoutineCellFormat overrides it to disable the combo box.
                        _mainForm.SubsidiaryFormatComboBoxElement.Enabled = true;
                        this.EnableUI(true);
                }

                /// <summary>
                /// Covers only the eight number-format buttons; the subsidiary combo box is handled
                /// separately by doUpdateUI.
                /// </summary>
                protected void EnableUI(bool b)
                {
                        _mainForm.CurrencyRadButtonElement.Enabled = b;
                        _mainForm.CurrencyRadButtonElement2.Enabled = b;
                        _mainForm.NegativeRadButtonElement.Enabled = b;
                        _mainForm.NegativeRadButtonElement2.Enabled = b;
                        _mainForm.PercentRadButtonElement.Enabled = b;
                        _mainForm.IncreaseDecimaRadButtonElement.Enabled = b;
                        _mainForm.DecreaseDecimaRadButtonElement.Enabled = b;
                        _mainForm.CommaRadButtonElement.Enabled = b;
                }

		/// <summary>
		/// The check is made against the currency format's name, not this format's, because the
		/// cell is about to become currency. The symbol is written before the type switch, and the
		/// switch still happens when the active page is not an IECellType.
		/// </summary>
		public virtual void OnCurrency()
		{
                        //自动根据显示要求(带逗号,带￥)选上图标

                        if (!this.canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                        {
                                return;
                        }

                        IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {
                                ec.CellCurrencySymbol = "￥";
                        }

                        _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");//设置为货币类型;
		}

                /// <summary>
                /// 货币的货币符号选择
                /// </summary>
		public virtual void OnCurrencyMenuDropdown(object sender, EventArgs e)
		{
			// 获取按下的菜单项的 Tag, 并赋给 CellWrapText.CellCurrencySymbol
                        if (!this.canChangeType(CurrencyCellFormat.S_Singleton.CellFormatName))
                        {
                                return;
                        }
			
                        IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {
                                RadMenuItem item = (RadMenuItem)sender;
                                string s = item.Tag as string;
                                // A menu item with no string tag sets an empty currency symbol.
                                if (s == null)
                                {
                                        s = string.Empty;
                                }
                                ec.CellCurrencySymbol = s;
                        }
		}

                /// <summary>
                /// Writes the normal minus style directly. The base class neither checks
                /// canChangeType nor changes the format type here.
                /// </summary>
                public virtual void OnNegative()
                {
                        IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {
                                ec.CellMinus = CellWrap.Minus.normally;
                        }
                }

		/// <summary>
		/// Unlike OnCurrencyMenuDropdown, there is no canChangeType check before the style is
		/// written.
		/// </summary>
		public virtual void OnNegativeMenuDropdown(object sender, EventArgs e)
		{
			IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {
                                RadMenuItem item = (RadMenuItem)sender;
                                string s = (string)item.Tag;
                                // The menu item's Tag must be a numeric string; any other value
                                // throws.
                                ec.CellMinus = (CellWrap.Minus)int.Parse(s);
                        }
		}
                /// <summary>
                /// Only the combo box selection changes here; nothing is written to the active page
                /// directly.
                /// </summary>
                public virtual void OnPercent()
                {
                        if (!this.canChangeType(PercentCellFormat.S_Singleton.CellFormatName))
                        {
                                return;
                        }

                        _mainForm.PrimaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "百分比");//设置为百分比类型;
                }

                /// <summary>
                /// 自动根据显示要求(带逗号,带￥)选上图标
                /// </summary>
                public virtual void OnComma()
                {
                        // 得到当前活动页, 并设置为千分号
                        IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {
                                // The button's own state is read back into itself, and the cell
                                // separator is set to the opposite of that state.
                                bool bCheck = ECellDesigner.MainForm.Instance.CommaRadButtonElement.IsChecked;
                                _mainForm.CommaRadButtonElement.IsChecked = bCheck;
                                ec.KilobitSeparator = !bCheck;
                        }
                }

                /// <summary>
                /// Example: with CellDigital at 2, an increase writes 3 and a decrease writes 1.
                /// </summary>
                public virtual void OnDecima(bool bIncrease)
                {
                        IECellType ec = _mainForm.ActivePage() as IECellType;
                        if (ec != null)
                        {
                                // The new precision is not bounded here, so a decrease from 0
                                // passes -1 on to the page.
                                int decimal0 = ec.CellDigital;
                                if (bIncrease)
                                {
                                        ec.CellDigital = decimal0 + 1;  //设置新精度
                                }
                                else
                                {
                                        ec.CellDigital = decimal0 - 1;  //设置新精度
                                }
                        }
                }

                /// <summary>
                /// Empty in the base class; RoutineCellFormat overrides it to restrict the validity
                /// drop-down.
                /// </summary>
                public virtual void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
                {
                }

                /// <summary>
                /// Returns true by default.
                /// </summary>
                public virtual bool Finish() { return true; }

                /// <summary>
                /// When the form's check fails, the method returns false and CellVld is not
                /// applied.
                /// </summary>
                public virtual bool CellVld()
                {
                        if (!_mainForm.CheckCellVld())
                        {
                                return false;
                        }

                        _mainForm.CellVld();
                        return true;
                }

                /// <summary>
                /// Passing null to EnableAllowDropDownButtonItems enables every validity item.
                /// </summary>
                protected void setAllVld()
                {
                        _mainForm.EnableAllowDropDownButtonItems(null);
                }

                /// <summary>
                /// The numbers are indexes of the validity drop-down items to disable; null enables
                /// all of them.
                /// </summary>
                protected void setNullVld()
                {
                        List<int> forbids = new List<int>();
                        forbids.Add(0);
                        _mainForm.EnableAllowDropDownButtonItems(forbids);
                }

                /// <summary>
                /// Each set*Vld method builds a fresh list of indexes, and every list includes
                /// index 0. This one disables 0, 4, 5 and 7.
                /// </summary>
                protected void setDateTimeVld()
                {
                        List<int> forbids = new List<int>();
                        forbids.Add(0);
                        forbids.Add(4);
                        forbids.Add(5);
                        forbids.Add(7);
                        _mainForm.EnableAllowDropDownButtonItems(forbids);
                }

                /// <summary>
                /// Disables indexes 0, 1, 2 and 7.
                /// </summary>
                protected void setNumberVld()
                {
                        List<int> forbids = new List<int>();
                        forbids.Add(0);
                        forbids.Add(1);
                        forbids.Add(2);
                        forbids.Add(7);
                        _mainForm.EnableAllowDropDownButtonItems(forbids);
                }

                /// <summary>
                /// Disables indexes 0, 6 and 7.
                /// </summary>
                protected void setStringVld()
                {
                        List<int> forbids = new List<int>();
                        forbids.Add(0);
                        forbids.Add(6);
                        forbids.Add(7);
                        _mainForm.EnableAllowDropDownButtonItems(forbids);
                }

	}

	//常规
	public class RoutineCellFormat : CellFormat
	{
		/// <summary>
		/// The base constructor has already added the validity group, and Clear below removes it,
		/// so the general format shows no contextual tab groups.
		/// </summary>
		public RoutineCellFormat()
		{
			_strCellFormatName = "常规";
                        this._contextualTabGgroupsName.Clear();
		}

		//不用填充任何工具条

                #region 格式子类型处理
		//用subsidary类型的类型填充子类型
                protected override void doFillSubsidiaryFormatComboBoxElement()
                {
                        // Besides emptying the combo box, this clears the active page's cell type
                        // through IExcelEdit.ClearECellType. Choosing the general format therefore
                        // drops whatever type the page held.
                        _mainForm.SubsidiaryFormatComboBoxElement.Items.Clear();

                        IExcelEdit ex = _mainForm.ActivePage() as IExcelEdit;
                        if (ex != null)
                        {
                                ex.ClearECellType();
                        }
                }

                //更新UI界面
                protected override void doUpdateUI()
                {                        
			//下拉框设置为禁用
			_mainForm.SubsidiaryFormatComboBoxElement.Enabled = false;
                        // The number buttons stay enabled while the combo box is disabled, so the
                        // overrides below can move the cell to number or currency.
                        this.EnableUI(true);
                }
                #endregion

		//随便改变其中一个参数，都要设置类型为"数字"
		public override void OnDecima(bool bIncrease)
		{
			// The base class writes the new precision while the cell is still general, and only
			// then is the type switched to number.
			base.OnDecima(bIncrease);

			// Changing the precision of a general cell switches its type to number.
			_mainForm.PrimaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "数字");//设置为数字类型;
		}
		//当常规格式，设置千分位标号，不有别的作用，是直接子类型转为"货币", 并设置千分号
		public override void OnComma()
		{
			// The type is set to currency first so the new format is in place before the base
			// class sets the separator.
			_mainForm.PrimaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");
			//根据基类使用副类型填充子类型，并设置千分位标号
			base.OnComma();
		}

                /// <summary>
                /// Always returns true without calling CheckCellVld or applying CellVld.
                /// </summary>
                public override bool CellVld()
                {
                        return true;
                }

                public override void SelSubsidaryFormatComboBoxItem(ExcelEditSelCellChangedEventArgs e)
                {
                        // Only index 0 of the validity drop-down is disabled before the form
                        // refreshes its validity display.
                        this.setNullVld();
                        _mainForm.UpdateCellVld();
                }

		public override void OnNegative()
		{
			// Negative-number styles are applied only after the cell has been switched to
			// currency.
			_mainForm.PrimaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");//设置为货币类型;
			// The base call runs after the combo box selection has changed.
			base.OnNegative();
		}
		
		public override void OnNegativeMenuDropdown(object sender, EventArgs e)
		{
			// Same order as OnNegative: the type switches to currency first, then the base applies
			// the parsed minus style.
			_mainForm.PrimaryFormatComboBoxElement.SelectedIndex = RadUIUtility.S_FindComboBoxItem(_mainForm.PrimaryFormatComboBoxElement, "货币");//设置为货币类型;
			base.OnNegativeMenuDropdown(sender, e);
		}
	}
}

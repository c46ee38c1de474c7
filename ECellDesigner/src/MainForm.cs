/*
 * Declares the state of the designer's main window, a partial MainForm built on OcxShapeForm. It
 * holds delegate fields for exit, default-view, help and business-package notifications,
 * references to a business design page and a data interface page, and a static pointer to a
 * MainForm. Most of it is a long run of Telerik ribbon, menu, combo, check box and docking
 * elements. Every field is private, so only code inside MainForm can read or set it. No field has
 * an initializer other than one explicit null, so every field starts at its default when a form is
 * built. The using aliases fix Point, Cursor, Cursors and TabItem to one type each, so those names
 * resolve to the aliased type even where several imported namespaces define the same name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.Assemblies;
using Telerik.WinControls.Primitives;
using PELRILOR.Common;
using PELRILOR.Workflows;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Elements;
using Telerik.WinControls.UI;
using AxCELL50Lib_ECELL;
using WorkflowClient;
using PELRILOR.Server;
using PELRILOR.ExpressionValidate;
using Point = System.Drawing.Point;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using TabItem = Telerik.WinControls.UI.TabItem;
using System.Diagnostics.CodeAnalysis;

namespace ECellDesigner
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : OcxShapeForm
    {
        #region 变量区
        #region  右键菜单事件相关
        /// <summary>
        ///退出
        /// </summary>
        private EventHandler<EventArgs> OnExitHandler;

        /// <summary>
        ///恢复默认视图
        /// </summary>
        private EventHandler<EventArgs> OnRruleDefaultViewEventHandler;

        /// <summary>
        /// These are three pairs, each a FixedMenuItem followed by a ColorMenuItem (standard,
        /// primary and recently used), plus one RadMenuItem for custom colours. They are separate
        /// from the designer-declared fixedMenuItem1 and fixedMenuItem2.
        /// </summary>
        private FixedMenuItem _standardFixed;
        /// <summary>
        /// The ColorMenuItem half of the standard pair. Like every field here without an
        /// initializer, it stays null until assigned, so any code that reaches it earlier has to
        /// allow for null.
        /// </summary>
        private ColorMenuItem _standardColorMenuItem;
        /// <summary>
        /// This is the first field of the primary pair. It is laid out exactly like the standard
        /// pair above it, a FixedMenuItem followed by a ColorMenuItem, so a change made to one
        /// pair's handling can be matched field by field on the other.
        /// </summary>
        private FixedMenuItem _primaryFixed;
        private ColorMenuItem _primaryColorMenuItem;
        /// <summary>
        /// The name lacks the word Fixed, but this field is a FixedMenuItem and heads the recently
        /// used pair. Its ColorMenuItem partner is _recentlyUseColorMenuItem on the next line.
        /// </summary>
        private FixedMenuItem _recentlyUse;
        private ColorMenuItem _recentlyUseColorMenuItem;
        /// <summary>
        /// Of the seven colour-menu fields above, this is the only one typed as a plain
        /// RadMenuItem. It carries no FixedMenuItem or ColorMenuItem members, so whatever is called
        /// on it must exist on RadMenuItem.
        /// </summary>
        private RadMenuItem _customColorMenuItem;
        /// <summary>
        /// Declared as a CellFormat. It stays null until it is assigned.
        /// </summary>
        private CellFormat _cellFormat;
        /// <summary>
        /// 是否忽略操作，操作治标操作插件插入字符（如中英文切换或混合书写具体详见OCX事件UpdateToobar）
        /// </summary>
        private bool _ignoreOperation;
        #endregion

        #region 业务包修改
        /// <summary>
        /// 业务包加载\切换后触发
        /// </summary>
        private EventHandler<BPkInfoChangeEventArgs> _OnBPkAdded;
        /// <summary>
        /// 业务包删除后触发
        /// </summary>
        private EventHandler<BPkInfoChangeEventArgs> _OnBPkDeleted;
        /// <summary>
        /// 业务包修改了Name后触发
        /// </summary>
        private EventHandler<BPkInfoChangeEventArgs> _OnBPkChangedName;
        #endregion
        #endregion

        /// <summary>
        /// Declared with type BusinessDesignPage2.
        /// </summary>
        private BusinessDesignPage2 _businessDesignPage;

        /// <summary>
        /// Typed DataInterfaceSettingPage, a different type from the BusinessDesignPage2 in
        /// _businessDesignPage. The two page fields can therefore refer to two distinct objects at
        /// once, and each starts null.
        /// </summary>
        private DataInterfaceSettingPage _diPage;

        /// <summary>
        /// Starts as false.
        /// </summary>
        private bool _ignoreActivePage;

        /// <summary>
        /// Static, so this one reference is shared by every MainForm instance in the process. It
        /// keeps the form it points at reachable until it is assigned again.
        /// </summary>
        private static MainForm s_MainForm;

        /// <summary>
        /// Typed by the IDockView interface, so it may hold an object of any type that implements
        /// it. As a reference field with no initializer, it is null until first assigned.
        /// </summary>
        private IDockView _preDockView;

        /// <summary>
        /// An instance field of type Functions. Unlike s_MainForm it is not static, so each
        /// MainForm keeps its own reference, starting as null.
        /// </summary>
        private Functions _SysFuns;

        private CellPickerEventHandle ed;

        /// <summary>
        /// TabItem resolves to Telerik.WinControls.UI.TabItem through the using alias. Because of
        /// that alias, every TabItem field in this class is the Telerik type.
        /// </summary>
        private TabItem _preSelectedTab;

        /// <summary>
        /// The explicit null is the same as the default for a reference field. This field is
        /// separate from the contextualTabGroup1 to contextualTabGroup7 fields.
        /// </summary>
        ContextualTabGroup _contextualTabGroup = null;

        #region 界面控件
        /// <summary>
        /// By Windows Forms convention, this container collects the non-control components, so they
        /// can be disposed together with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The only RadRibbonBar field in the class. The chunk, button-group, element and TabItem
        /// fields that follow are all Telerik ribbon types.
        /// </summary>
        private RadRibbonBar radRibbonBar1;
        private TabItem excelTabItem;
        private RadRibbonBarChunk radRibbonBarChunk1;
        private RadRibbonBarChunk radRibbonBarChunk2;
        /// <summary>
        /// Button-group numbers run as high as 109 and several appear out of order, for example 45
        /// before 44, and 36 after 80. Declaration order has no effect, because none of these
        /// fields has an initializer.
        /// </summary>
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup1;
        /// <summary>
        /// A field whose name ends in "2" is a separate element from its namesake without the
        /// suffix. Setting state on one never changes the other.
        /// </summary>
        private RadButtonElement pasteRadButtonElement;
        private RadButtonElement pasteRadButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup2;
        private RadButtonElement cutRadButtonElement;
        private RadButtonElement copyRadButtonElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup3;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup4;
        /// <summary>
        /// A RadComboBoxElement is the box itself. The many radComboBoxItem fields are
        /// RadComboBoxItem entries, the kind of row such a box lists.
        /// </summary>
        private RadComboBoxElement fontRadComboBoxElement;
        private RadComboBoxElement fontSizeRadComboBoxElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup5;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup6;
        /// <summary>
        /// Bold, italic and underline are each a RadToggleButtonElement, so each keeps its own on
        /// or off state. Nothing in these types ties one toggle's state to another's.
        /// </summary>
        private RadToggleButtonElement fontBoldRadButtonElement;
        private RadToggleButtonElement fontItalicRadButtonElement;
        private RadToggleButtonElement fontUnderlineRadButtonElement;
        /// <summary>
        /// This element has a generic designer name. Its type is a plain RadButtonElement, a push
        /// element with no on or off state, unlike the toggle elements declared around it.
        /// </summary>
        private RadButtonElement radButtonElement1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup7;
        private RadButtonElement gridRadButtonElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup8;
        private RadButtonElement bkColorRadButtonElement;
        private RadButtonElement fontColorRadButtonElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup9;
        private RadButtonElement increaseFontSizeRadButtonElement;
        private RadButtonElement decreaseFontSizeRadButtonElement;
        /// <summary>
        /// This RadDropDownMenu, with bkColorDropDownMenu, gridDropDownMenu, gridColorDropDownMenu,
        /// pasteDropDownMenu and commonFunctionDropDownMenu, makes six pop-up menus, each hidden
        /// until something opens it.
        /// </summary>
        private RadDropDownMenu fontColorDropDownMenu;
        private RadDropDownMenu bkColorDropDownMenu;
        private RadDropDownMenu gridDropDownMenu;
        /// <summary>
        /// Menu-item numbers reach 106 and some are out of order, for instance radMenuItem36 before
        /// radMenuItem35. The number gives no position, since declaration order has no effect here.
        /// </summary>
        private RadMenuItem radMenuItem5;
        /// <summary>
        /// This is a separate instance from _standardFixed, _primaryFixed and _recentlyUse, even
        /// though the type is the same.
        /// </summary>
        private FixedMenuItem fixedMenuItem1;
        private RadMenuItem radMenuItem8;
        private FixedMenuItem fixedMenuItem2;
        private RadMenuItem radMenuItem9;
        private RadMenuItem radMenuItem10;
        /// <summary>
        /// A RadMenuSeparatorItem draws a divider between neighbouring entries rather than acting
        /// as a command entry.
        /// </summary>
        private RadMenuSeparatorItem radMenuSeparatorItem2;
        private RadMenuItem radMenuItem12;
        private RadMenuItem radMenuItem13;
        private RadMenuItem radMenuItem14;
        private RadMenuSeparatorItem radMenuSeparatorItem3;
        private RadMenuItem radMenuItem15;
        private RadMenuItem radMenuItem16;
        private RadMenuItem radMenuItem17;
        private RadMenuItem radMenuItem18;
        private RadMenuItem radMenuItem19;
        private RadMenuItem radMenuItem1;
        private RadMenuItem radMenuItem2;
        private RadMenuItem radMenuItem3;
        private RadDropDownMenu gridColorDropDownMenu;
        private RadRibbonBarChunk radRibbonBarChunk3;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup10;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup11;
        /// <summary>
        /// The top, middle and bottom toggles are three independent RadToggleButtonElement objects.
        /// Their types do not make them exclusive, so keeping only one of them on is up to whatever
        /// code sets them.
        /// </summary>
        private RadToggleButtonElement topAlignRadButtonElement;
        private RadToggleButtonElement vmidAlignRadButtonElement;
        private RadToggleButtonElement bottomAlignRadButtonElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup12;
        /// <summary>
        /// The horizontal set matches the vertical set above: left, middle and right are three
        /// separate toggles, each with its own state.
        /// </summary>
        private RadToggleButtonElement leftAlignRadButtonElement;
        private RadToggleButtonElement hmidAlignRadButtonElement;
        private RadToggleButtonElement rightAlignRadButtonElement;
        private RadButtonElement radButtonElement13;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup13;
        private RadRibbonBarChunk radRibbonBarChunk4;
        private RadToggleButtonElement autoEnterRadButtonElement;
        private RadButtonElement gridRadButtonElement2;
        private RadButtonElement bkColorRadButtonElement2;
        private RadButtonElement fontColorRadButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup14;
        /// <summary>
        /// Here the suffix also changes the type. mergeAndMidRadButtonElement is a
        /// RadToggleButtonElement with a state, while mergeAndMidRadButtonElement2 is a plain
        /// RadButtonElement.
        /// </summary>
        private RadToggleButtonElement mergeAndMidRadButtonElement;
        private RadButtonElement mergeAndMidRadButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup15;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup16;
        /// <summary>
        /// The primary and subsidiary format boxes have base-data counterparts,
        /// baseDataPrimaryFormatComboBox and baseDataSubsidiaryFormatComboBox. These are separate
        /// elements with separate selections.
        /// </summary>
        private RadComboBoxElement primaryFormatComboBoxElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup17;
        private RadComboBoxElement subsidiaryFormatComboBoxElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup18;
        private RadButtonElement currencyRadButtonElement;
        private RadButtonElement currencyRadButtonElement2;
        private RadButtonElement percentRadButtonElement;
        /// <summary>
        /// The comma element is a toggle, while the currency, percent and negative elements around
        /// it are plain button elements. The same split holds for the base-data fields, where
        /// baseDataCommaButton is the only field declared as RadToggleButtonElement.
        /// </summary>
        private RadToggleButtonElement commaRadButtonElement;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup19;
        private RadButtonElement negativeRadButtonElement;
        private RadButtonElement negativeRadButtonElement2;
        private RadButtonElement increaseDecimaRadButtonElement;
        private RadButtonElement decreaseDecimaRadButtonElement;
        private RadRibbonBarChunk radRibbonBarChunk5;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup20;
        private RadButtonElement radButtonElement14;
        private RadButtonElement radButtonElement16;
        private RadButtonElement radButtonElement19;
        private RadRibbonBarChunk radRibbonBarChunk6;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup21;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup22;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup23;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup24;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup25;
        private RadButtonElement cellInsertRadButtonElement;
        private RadButtonElement cellInsertRadButtonElement2;
        private RadButtonElement cellDeleteRadButtonElement;
        private RadButtonElement cellDeleteRadButtonElement2;
        private RadButtonElement cellFormatRadButtonElement;
        private RadButtonElement cellFormatRadButtonElement2;
        private RadRibbonBarChunk radRibbonBarChunk7;
        private RadButtonElement radButtonElement20;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup26;
        private RadButtonElement radButtonElement23;
        private RadButtonElement radButtonElement24;
        private RadButtonElement radButtonElement25;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup27;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup28;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup29;
        private RadButtonElement funRadButtonElement;
        private RadButtonElement funRadButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup30;
        private RadButtonElement fillRadButtonElement;
        private RadButtonElement fillRadButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup31;
        private RadButtonElement clearRadButtonElement;
        private RadButtonElement clearRadButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup32;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup33;
        private RadButtonElement sortRadButtonElement;
        private RadButtonElement sortRadButtonElement2;
        /// <summary>
        /// The name drops the RadButtonElement suffix that most of its neighbours carry, but the
        /// type is the same RadButtonElement.
        /// </summary>
        private RadButtonElement findButton;
        /// <summary>
        /// The Telerik.WinControls.Docking namespace is not among the using directives, so the type
        /// name is written in full.
        /// </summary>
        private Telerik.WinControls.Docking.DockingManager dockingManager;
        /// <summary>
        /// The strikethrough toggle is declared apart from the bold, italic and underline toggles,
        /// after dockingManager. It is the same RadToggleButtonElement type, and its place in the
        /// list changes nothing at run time.
        /// </summary>
        private RadToggleButtonElement fontStrikethroughRadButtonElement;
        private RadMenuSeparatorItem radMenuSeparatorItem1;
        private RadMenuItem radMenuItem4;
        private RadMenuItem radMenuItem6;
        private RadMenuItem radMenuItem7;
        private RadMenuItem radMenuItem11;
        private RadMenuItem radMenuItem20;
        private RadMenuItem radMenuItem21;
        private RadMenuItem radMenuItem22;
        private RadMenuItem radMenuItem23;
        private RadMenuItem radMenuItem24;
        private RadMenuItem radMenuItem25;
        private RadMenuItem radMenuItem26;
        /// <summary>
        /// A RadComboBoxItem is one row that a combo box can list. Unlike a RadComboBoxElement, it
        /// has no drop-down of its own.
        /// </summary>
        private RadComboBoxItem radComboBoxItem1;
        private RadComboBoxItem radComboBoxItem2;
        private RadComboBoxItem radComboBoxItem3;
        private RadComboBoxItem radComboBoxItem4;
        private RadComboBoxItem radComboBoxItem5;
        private RadComboBoxItem radComboBoxItem6;
        private RadComboBoxItem radComboBoxItem7;
        private RadComboBoxItem radComboBoxItem8;
        private RadComboBoxItem radComboBoxItem9;
        private RadComboBoxItem radComboBoxItem10;
        private RadComboBoxItem radComboBoxItem11;
        private RadComboBoxItem radComboBoxItem12;
        private RadComboBoxItem radComboBoxItem13;
        private RadComboBoxItem radComboBoxItem14;
        private RadComboBoxItem radComboBoxItem15;
        private RadComboBoxItem radComboBoxItem16;
        private RadDropDownMenu pasteDropDownMenu;
        private RadMenuItem radMenuItem33;
        private RadMenuItem radMenuItem34;
        private RadMenuItem radMenuItem36;
        private RadMenuItem radMenuItem35;
        private RadMenuItem radMenuItem37;
        private RadRibbonBarChunk radRibbonBarChunk8;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup34;
        private RadRadioButtonElement radRadioButtonElement1;
        private RadRadioButtonElement radRadioButtonElement2;
        private RadRibbonBarChunk radRibbonBarChunk9;
        /// <summary>
        /// The radio fields mirror the drop-down ones. radioFixedDateTextBox, radioFixedData_Radio1
        /// and 2 and dynamicRefTextBox_Radio match dropDownFixedDateTextBox,
        /// dropDownFixedData_Radio and 2 and dynamicRefTextBox, and each is an independent element.
        /// </summary>
        private TabItem radioTabItem;
        private RadTextBoxItem radioFixedDateTextBox;
        /// <summary>
        /// contextualTabGroup1 to 7 are spread through the list near TabItem fields. A
        /// ContextualTabGroup is a Telerik ribbon grouping that shows a set of tabs under one
        /// labelled header.
        /// </summary>
        private ContextualTabGroup contextualTabGroup1;
        private TabItem validityTabItem;
        private ContextualTabGroup contextualTabGroup2;
        private RadRibbonBarChunk radRibbonBarChunk11;
        private ContextualTabGroup contextualTabGroup3;
        private RadRibbonBarChunk radRibbonBarChunk12;
        private RadButtonElement organizationSaveButton;
        private RadButtonElement organizationCloseButton;
        private RadRibbonBarChunk radRibbonBarChunk13;
        private RadButtonElement organizationAddExtendButton;
        private RadButtonElement organizationDelExtendButton;
        private RadButtonElement radButtonElement6;
        private RadButtonElement radButtonElement7;
        private TabItem organizationSettingtabItem;
        /// <summary>
        /// loginMenuItem and logoutMenuItem are two separate RadMenuItem objects, so their enabled
        /// or visible states have to be set one at a time.
        /// </summary>
        private RadMenuItem loginMenuItem;
        private RadMenuItem logoutMenuItem;
        private RadMenuItem radMenuItem40;
        private RadMenuItem radMenuItem41;
        private TabItem bpkStartTabItem;
        private RadButtonElement saveButtonElement;
        private RadButtonElement undoButtonElement;
        private RadButtonElement redoButtonElement;
        private RadRibbonBarChunk radRibbonBarChunk14;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup35;
        /// <summary>
        /// newBillButton and newComplexReportButton end in Button, while the other four new-item
        /// fields end in ButtonElement. All six are RadButtonElement.
        /// </summary>
        private RadButtonElement newBillButton;
        private RadButtonElement newCommonReportButtonElement;
        private RadButtonElement newComplexReportButton;
        private RadButtonElement newBaseDataButtonElement;
        private RadButtonElement newBaseDataButtonElement2;
        private RadButtonElement newBaseDataButtonElement3;
        private RadRibbonBarChunk radRibbonBarChunk15;
        private RadButtonElement deptAndPersonCloseButton;
        private TabItem deptAndPersonnelSettingTabItem;
        private RadRibbonBarChunk radRibbonBarChunk16;
        private RadButtonElement deptNewButton;
        private RadButtonElement deptDelButton;
        private RadButtonElement deptModifyButton;
        private RadButtonElement deptImportButton;
        private RadButtonElement deptExportButton;
        private RadRibbonBarChunk radRibbonBarChunk17;
        private RadButtonElement stationAddButton;
        private RadButtonElement stationDelButton;
        private RadButtonElement stationModifyButton;
        private RadButtonElement stationImportButton;
        private RadButtonElement stationExportButton;
        private RadButtonElement stationLevelButton;
        private RadButtonElement stationBrowseButton;
        private RadRibbonBarChunk radRibbonBarChunk18;
        private RadButtonElement personAddButton;
        private RadButtonElement personDelButton;
        private RadButtonElement personModifyButton;
        private RadButtonElement personImportButton;
        private RadButtonElement personExportButton;
        private RadButtonElement personChangeDeptButton;
        private RadButtonElement personChangeStationButton;
        private RadButtonElement personDimissionButton;
        private RadRibbonBarChunk radRibbonBarChunk19;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup38;
        private RadButtonElement baseDataNewButton;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup39;
        private RadButtonElement baseDataInsertButton;
        private RadButtonElement baseDataDeleteButton;
        private RadButtonElement baseDataRenameButton;
        private RadRibbonBarChunk radRibbonBarChunk20;
        private TabItem baseDataTabItem;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup40;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup41;
        private RadComboBoxElement baseDataPrimaryFormatComboBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup42;
        private RadComboBoxElement baseDataSubsidiaryFormatComboBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup45;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup44;
        private RadButtonElement baseDataNegativeButton;
        private RadRibbonBarChunk radRibbonBarChunk21;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup43;
        /// <summary>
        /// Despite its name, this field is a RadLabelElement, not a button element. Code that uses
        /// it must go by the label type.
        /// </summary>
        private RadLabelElement radButtonElement46;
        private RadComboBoxElement baseDataDepthComboBox;
        private RadButtonElement baseDataCurrencyButton;
        private RadButtonElement baseDataCurrencyButton2;
        private RadButtonElement baseDataPercentButton;
        private RadToggleButtonElement baseDataCommaButton;
        /// <summary>
        /// The necessary check box and baseDataOnlyCheckBox a few lines below are separate
        /// RadCheckBoxElement objects, each with its own checked state.
        /// </summary>
        private RadCheckBoxElement baseDataNecessaryCheckBox;
        private RadButtonElement baseDataNegativeButton2;
        private RadButtonElement baseDataIncreaseDecimaButton;
        private RadButtonElement baseDataDecreaseDecimaButton;
        private RadCheckBoxElement baseDataOnlyCheckBox;
        private RadComboBoxItem radComboBoxItem17;
        private RadComboBoxItem radComboBoxItem18;
        private RadComboBoxItem radComboBoxItem19;
        private RadComboBoxItem radComboBoxItem20;
        private RadComboBoxItem radComboBoxItem21;
        private RadComboBoxItem radComboBoxItem22;
        private RadComboBoxItem radComboBoxItem23;
        private RadComboBoxItem radComboBoxItem24;
        private RadComboBoxItem radComboBoxItem25;
        private RadComboBoxItem radComboBoxItem26;
        private RadComboBoxItem radComboBoxItem27;
        private RadComboBoxItem radComboBoxItem28;
        private RadComboBoxItem radComboBoxItem29;
        private RadComboBoxItem radComboBoxItem30;
        private RadComboBoxItem radComboBoxItem31;
        private RadComboBoxItem radComboBoxItem32;
        private RadComboBoxItem radComboBoxItem33;
        private RadComboBoxItem radComboBoxItem34;
        private RadRibbonBarChunk radRibbonBarChunk22;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup46;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup47;
        /// <summary>
        /// The three dropdownTypeRadio fields are declared in the order 3, 1, 2. This has no
        /// run-time effect, as none of them has an initializer.
        /// </summary>
        private RadRadioButtonElement dropdownTypeRadio3;
        /// <summary>
        /// Declared among the radio elements, but it is a RadCheckBoxElement, so it is checked and
        /// cleared on its own.
        /// </summary>
        private RadCheckBoxElement onlyTreetopCheckBox;
        private RadRadioButtonElement dropdownTypeRadio1;
        private RadRadioButtonElement dropdownTypeRadio2;
        private TabItem dropDownTabItem;
        private RadRibbonBarChunk radRibbonBarChunk23;
        private RadRibbonBarChunk radRibbonBarChunk24;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup48;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup49;
        private RadCheckBoxElement allowManualCheckBox;
        private RadCheckBoxElement validityCheckBox;
        private RadCheckBoxElement illegibilitySearchCheckBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup51;
        private RadRadioButtonElement illegibilitySearchTypeRadioButton1;
        private RadRadioButtonElement illegibilitySearchTypeRadioButton2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup50;
        private RadCheckBoxElement runtimeAddCheckBox;
        /// <summary>
        /// radComboBoxElement1 and 2 keep generic names. Each is a RadComboBoxElement, declared
        /// right after runtimeAddCheckBox and runtimeEditCheckBox respectively.
        /// </summary>
        private RadComboBoxElement radComboBoxElement1;
        private RadCheckBoxElement runtimeEditCheckBox;
        private RadComboBoxElement radComboBoxElement2;
        private TabItem autoCodeTabItem;
        private ContextualTabGroup contextualTabGroup4;
        private RadRibbonBarChunk radRibbonBarChunk26;
        private RadRibbonBarChunk radRibbonBarChunk27;
        private RadRibbonBarChunk radRibbonBarChunk28;
        private TabItem pictureTabItem;
        private ContextualTabGroup contextualTabGroup5;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup52;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup53;
        /// <summary>
        /// The picture radio elements are picExtendRadioButton, picTileRadioButton and
        /// picCenterRadioButton. picABALCheckBox, declared among them, is a check box with its own
        /// independent state.
        /// </summary>
        private RadRadioButtonElement picExtendRadioButton;
        private RadCheckBoxElement picABALCheckBox;
        private RadRadioButtonElement picTileRadioButton;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup54;
        private RadRadioButtonElement picCenterRadioButton;
        private RadComboBoxElement picCenterComboBox;
        private RadRibbonBarChunk radRibbonBarChunk29;
        private TabItem fileTabItem;
        private ContextualTabGroup contextualTabGroup6;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup55;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup56;
        /// <summary>
        /// dynamicRefTextBox pairs by name with dynamicRefButton. The radio fields repeat the pair
        /// as dynamicRefTextBox_Radio and dynamicRefButton_Radio, which makes four distinct
        /// elements in all.
        /// </summary>
        private RadTextBoxItem dynamicRefTextBox;
        private RadButtonElement dynamicRefButton;
        private RadRibbonBarButtonGroup dropDownRibbonBarButtonGroup3;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup58;
        /// <summary>
        /// takeOutRepeatedCheckBox and distinctCheckBox_radio are two separate check boxes under
        /// different names, and neither one's state follows the other's.
        /// </summary>
        private RadCheckBoxElement takeOutRepeatedCheckBox;
        private RadComboBoxElement dataFieldComboBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup59;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup60;
        private RadRibbonBarButtonGroup radioRibbonBarButtonGroup1;
        private RadRibbonBarButtonGroup radioRibbonBarButtonGroup2;
        private RadRadioButtonElement radioFixedData_Radio1;
        private RadRadioButtonElement radioFixedData_Radio2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup65;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup63;
        private RadTextBoxItem dynamicRefTextBox_Radio;
        private RadButtonElement dynamicRefButton_Radio;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup64;
        private RadCheckBoxElement distinctCheckBox_radio;
        private RadComboBoxElement dataFieldComboBox_Radio;
        private TabItem groupSettingTabItem;
        private RadRibbonBarChunk radRibbonBarChunk10;
        private RadButtonElement radButtonElement2;
        private RadRibbonBarChunk radRibbonBarChunk30;
        private RadButtonElement groupNewButton;
        private RadButtonElement groupDelButton;
        private RadButtonElement groupModifyButton;
        private RadButtonElement groupImportButton;
        private RadButtonElement groupExportButton;
        private RadRibbonBarChunk radRibbonBarChunk31;
        private RadButtonElement groupMemberNewButton;
        private RadButtonElement groupMemberDelButton;
        private RadButtonElement groupMemberModifyButton;
        private RadRibbonBarChunk radRibbonBarChunk32;
        private TabItem billOfDocumentInsertTabItem;
        private RadButtonElement radButtonElement3;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup61;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup67;
        private RadButtonElement radButtonElement9;
        private RadButtonElement radButtonElement11;
        private RadButtonElement radButtonElement5;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup62;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup66;
        private RadButtonElement radButtonElement15;
        private RadButtonElement radButtonElement17;
        private RadButtonElement radButtonElement21;
        private RadRibbonBarChunk radRibbonBarChunk33;
        private RadRibbonBarChunk radRibbonBarChunk34;
        private RadButtonElement refNewFixedListButton;
        private RadButtonElement refNewFixedTreetButton;
        private RadButtonElement refNewBusinessButton;
        private RadButtonElement refNewUserDefineButton;
        private RadButtonElement refDelButton;
        private RadButtonElement refModifyListButton;
        private TabItem selfDefineRefTabItem;
        private RadButtonElement newPostilButton;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup68;
        private RadButtonElement delPostilButton;
        private RadRibbonBarChunk radRibbonBarChunk35;
        private RadButtonElement wfDesignButton;
        private RadButtonElement wfClearButton;
        private RadRibbonBarChunk radRibbonBarChunk36;
        private RadButtonElement singleDataItemButton;
        private RadButtonElement mulitlineDataItemButton;
        private RadButtonElement modifyDataItemButton;
        private RadRibbonBarChunk radRibbonBarChunk37;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup69;
        private RadButtonElement radButtonElement28;
        /// <summary>
        /// Despite the "Button" in its name, this field is a RadToggleButtonElement, so it keeps a
        /// checked state. The flag named after its click handler is declared at the end of the
        /// class.
        /// </summary>
        private RadToggleButtonElement radButtonElement29;
        private RadRibbonBarChunk radRibbonBarChunk38;
        private RadRibbonBarChunk radRibbonBarChunk40;
        private TabItem SNRuleManagertabItem;
        private RadRibbonBarChunk radRibbonBarChunk25;
        private RadButtonElement radButtonElement8;
        private RadButtonElement radButtonElement30;
        private RadButtonElement radButtonElement31;
        private RadRibbonBarChunk radRibbonBarChunk41;
        private RadButtonElement SNRuleNew;
        private RadButtonElement SNRuleDelte;
        private RadButtonElement SNRuleUpdate;
        private RadRibbonBarChunk radRibbonBarChunk42;
        private RadButtonElement SNRuleReset;
        private RadButtonElement SNRuleAbandonSNRec;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup70;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup71;
        /// <summary>
        /// This RadTextBoxItem pairs with the toggle on the next line. The drop-down fields hold
        /// the same pair with a _dropdown suffix, and each of the four is an independent element.
        /// </summary>
        private RadTextBoxItem dynamicRefCondition_Radio;
        /// <summary>
        /// As a toggle, this picker element keeps a pressed state between clicks, and so does its
        /// _dropdown twin further down.
        /// </summary>
        private RadToggleButtonElement dynamicRefConditionPickerButton_Radio;
        private RadButtonElement radButtonElement27;
        /// <summary>
        /// dataFieldComboBox_Radio2 is a second box beside dataFieldComboBox_Radio. The drop-down
        /// fields likewise have dataFieldComboBox and dataFieldComboBox2.
        /// </summary>
        private RadComboBoxElement dataFieldComboBox_Radio2;
        private RadButtonElement radButtonElement32;
        /// <summary>
        /// Despite its name, this field is a RadComboBoxElement, not a button element.
        /// </summary>
        private RadComboBoxElement radButtonElement26;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup72;
        private RadRadioButtonElement dropDownFixedData_Radio;
        private RadRadioButtonElement dropDownFixedData_Radio2;
        private RadRibbonBarButtonGroup dropDownRibbonBarButtonGroup1;
        private RadRibbonBarButtonGroup dropDownRibbonBarButtonGroup2;
        private RadTextBoxItem dropDownFixedDateTextBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup75;
        private RadButtonElement dropDownEditTreeButton;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup57;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup73;
        private RadTextBoxItem dynamicRefCondition_dropdown;
        private RadToggleButtonElement dynamicRefConditionPickerButton_dropdown;
        private RadButtonElement radButtonElement36;
        private RadComboBoxElement dataFieldComboBox2;
        private RadButtonElement picEmbeddedButton;
        private RadButtonElement picLinkButton;
        private RadButtonElement picClearButton;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup74;
        /// <summary>
        /// These two picture combo boxes have file counterparts, fileRunTimeRestrictTypeComboBox
        /// and fileRunTimeRestrictSizeComboBox. All four hold separate selections.
        /// </summary>
        private RadComboBoxElement picRunTimeRestrictTypeComboBox;
        private RadComboBoxElement picRunTimeRestrictSizeComboBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup76;
        private RadComboBoxElement fileRunTimeRestrictTypeComboBox;
        private RadComboBoxElement fileRunTimeRestrictSizeComboBox;
        private RadComboBoxItem radComboBoxItem35;
        private RadComboBoxItem radComboBoxItem36;
        private RadComboBoxItem radComboBoxItem37;
        private RadComboBoxItem radComboBoxItem38;
        private RadComboBoxItem radComboBoxItem39;
        private RadComboBoxItem radComboBoxItem40;
        private RadComboBoxItem radComboBoxItem41;
        private RadComboBoxItem radComboBoxItem42;
        private RadComboBoxItem radComboBoxItem43;
        private RadComboBoxItem radComboBoxItem44;
        private RadComboBoxItem radComboBoxItem45;
        private RadComboBoxItem radComboBoxItem46;
        private RadComboBoxItem radComboBoxItem47;
        private RadComboBoxItem radComboBoxItem48;
        private RadComboBoxItem radComboBoxItem49;
        private RadComboBoxItem radComboBoxItem50;
        private RadComboBoxItem radComboBoxItem51;
        private RadComboBoxItem radComboBoxItem52;
        private RadComboBoxItem radComboBoxItem53;
        private RadComboBoxItem radComboBoxItem54;
        private RadComboBoxItem radComboBoxItem55;
        private RadComboBoxItem radComboBoxItem56;
        private RadComboBoxItem radComboBoxItem57;
        /// <summary>
        /// radMenuItem53 to 57 follow this menu in the list, but list order alone does not place
        /// them in it.
        /// </summary>
        private RadDropDownMenu commonFunctionDropDownMenu;
        private RadMenuItem radMenuItem53;
        private RadMenuItem radMenuItem54;
        private RadMenuItem radMenuItem55;
        private RadMenuItem radMenuItem56;
        private RadMenuItem radMenuItem57;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup77;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup78;
        private RadButtonElement radButtonElement10;
        private RadButtonElement radButtonElement33;
        private RadButtonElement radButtonElement34;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup79;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup80;
        private RadButtonElement radButtonElement35;
        private RadButtonElement radButtonElement37;
        private RadButtonElement radButtonElement38;
        private RadButtonElement radButtonElement39;
        private RadButtonElement radButtonElement40;
        private RadRibbonBarChunk radRibbonBarChunk43;
        private RadRibbonBarChunk radRibbonBarChunk44;
        private RadRibbonBarChunk radRibbonBarChunk45;
        private TabItem pageLayoutTabItem;
        private RadButtonElement radButtonElement41;
        private RadButtonElement radButtonElement42;
        private RadButtonElement radButtonElement43;
        private RadButtonElement radButtonElement44;
        private RadButtonElement radButtonElement45;
        private RadButtonElement radButtonElement47;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup81;
        /// <summary>
        /// This field and radButtonElement52, 53 and 54 below are RadLabelElement, despite their
        /// names. Each one starts a group with check boxes.
        /// </summary>
        private RadLabelElement radButtonElement51;
        /// <summary>
        /// This is the one named check box in its run. radCheckBoxElement2 to 8 nearby keep generic
        /// names, and each is an independent RadCheckBoxElement.
        /// </summary>
        private RadCheckBoxElement showGridLineCheckBox;
        private RadCheckBoxElement radCheckBoxElement2;
        private RadButtonElement radButtonElement48;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup82;
        private RadLabelElement radButtonElement52;
        private RadCheckBoxElement radCheckBoxElement3;
        private RadCheckBoxElement radCheckBoxElement4;
        private RadButtonElement radButtonElement49;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup83;
        private RadLabelElement radButtonElement53;
        private RadCheckBoxElement radCheckBoxElement5;
        private RadCheckBoxElement radCheckBoxElement6;
        private RadButtonElement radButtonElement50;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup84;
        private RadLabelElement radButtonElement54;
        private RadCheckBoxElement radCheckBoxElement7;
        private RadCheckBoxElement radCheckBoxElement8;
        private RadComboBoxItem radComboBoxItem58;
        private RadComboBoxItem radComboBoxItem59;
        private RadComboBoxItem radComboBoxItem60;
        private RadComboBoxItem radComboBoxItem61;
        private RadComboBoxItem radComboBoxItem62;
        private RadComboBoxItem radComboBoxItem63;
        private RadComboBoxItem radComboBoxItem64;
        private RadComboBoxItem radComboBoxItem65;
        private RadComboBoxItem radComboBoxItem66;
        private RadButtonElement radButtonElement12;
        private RadButtonElement radButtonElement18;
        private RadButtonElement radButtonElement4;
        private RadButtonElement radButtonElement22;
        private RadRibbonBarChunk radRibbonBarChunk46;
        private RadRibbonBarChunk radRibbonBarChunk47;
        private RadRibbonBarChunk radRibbonBarChunk48;
        private RadRibbonBarChunk radRibbonBarChunk49;
        private TabItem reportSettingTabItem;
        private RadButtonElement radButtonElement55;
        private RadButtonElement radButtonElement56;
        private RadButtonElement radButtonElement57;
        private RadButtonElement radButtonElement58;
        private RadButtonElement radButtonElement59;
        private RadButtonElement radButtonElement60;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup85;
        private RadCheckBoxElement radCheckBoxElement9;
        private RadCheckBoxElement radCheckBoxElement10;
        private RadButtonElement radButtonElement61;
        private RadButtonElement radButtonElement62;
        private RadButtonElement radButtonElement63;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup86;
        /// <summary>
        /// This is a RadToggleButtonElement, so it keeps a checked state. The flag named after its
        /// click handler is declared at the end of the class.
        /// </summary>
        private RadToggleButtonElement reportSettingShowHideRightPanelButton;
        /// <summary>
        /// Like reportSettingShowHideRightPanelButton above it, this is a RadToggleButtonElement,
        /// so it keeps its own on or off state.
        /// </summary>
        private RadToggleButtonElement radToggleButtonElement2;
        private RadRibbonBarChunk radRibbonBarChunk50;
        private RadRibbonBarChunk radRibbonBarChunk51;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup87;
        /// <summary>
        /// This field and the next are RadLabelElement, despite their names.
        /// </summary>
        private RadLabelElement radButtonElement64;
        private RadLabelElement radButtonElement65;
        private RadCheckBoxElement ignoreNullValueCheckBox;
        private RadComboBoxElement cmpComboBox;
        /// <summary>
        /// Each min element here has a max partner: vcMinLabel and vcMaxLabel, minTextBox and
        /// maxTextBox, minMergeCheckBox and maxMergeCheckBox, and minFunctionButton and
        /// maxFunctionButton further down.
        /// </summary>
        private RadLabelElement vcMinLabel;
        private RadLabelElement vcMaxLabel;
        /// <summary>
        /// minTextBox and maxTextBox are NewTextBoxItem, while the other ribbon text boxes are
        /// RadTextBoxItem. Members used on them must exist on NewTextBoxItem.
        /// </summary>
        private NewTextBoxItem minTextBox;
        private NewTextBoxItem maxTextBox;
        private RadCheckBoxElement minMergeCheckBox;
        private RadCheckBoxElement maxMergeCheckBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup93;
        /// <summary>
        /// inputCheckBox and warningCheckBox are each followed by a title box and a text box:
        /// inputTitleTextBox and inputTextBox, then warningTitleTextBox and warningTextBox.
        /// </summary>
        private RadCheckBoxElement inputCheckBox;
        /// <summary>
        /// radButtonElement70, 72, 74, 75 and 76 are all RadLabelElement, despite their names. Each
        /// sits in a button group next to the input that it names.
        /// </summary>
        private RadLabelElement radButtonElement70;
        private RadTextBoxItem inputTitleTextBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup94;
        private RadLabelElement radButtonElement72;
        private RadTextBoxItem inputTextBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup95;
        private RadCheckBoxElement warningCheckBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup96;
        private RadLabelElement radButtonElement74;
        /// <summary>
        /// In the run from inputCheckBox to warningTextBox, this is the only combo box. The rest
        /// are check boxes, label elements and RadTextBoxItem boxes.
        /// </summary>
        private RadComboBoxElement warningStyleComboBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup97;
        private RadLabelElement radButtonElement75;
        private RadTextBoxItem warningTitleTextBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup98;
        private RadLabelElement radButtonElement76;
        private RadTextBoxItem warningTextBox;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup99;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup100;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup101;
        private RadButtonElement minFunctionButton;
        private RadButtonElement maxFunctionButton;
        private RadComboBoxItem radComboBoxItem73;
        private RadComboBoxItem radComboBoxItem74;
        private RadComboBoxItem radComboBoxItem75;
        private RadComboBoxItem radComboBoxItem76;
        private RadComboBoxItem radComboBoxItem77;
        private RadComboBoxItem radComboBoxItem78;
        private RadComboBoxItem radComboBoxItem79;
        private RadComboBoxItem radComboBoxItem80;
        private RadComboBoxItem radComboBoxItem81;
        private RadComboBoxItem radComboBoxItem82;
        private RadComboBoxItem radComboBoxItem83;
        private RadRibbonBarChunk radRibbonBarChunk52;
        private RadRibbonBarChunk radRibbonBarChunk53;
        private RadRibbonBarChunk radRibbonBarChunk54;
        private TabItem reportInsertTabItem;
        private TabItem chartDesignTabItem;
        /// <summary>
        /// The last ContextualTabGroup field. The nearest TabItem fields are chartDesignTabItem
        /// before it and chartFormatTabItem after it.
        /// </summary>
        private ContextualTabGroup contextualTabGroup7;
        private RadRibbonBarChunk radRibbonBarChunk55;
        private RadRibbonBarChunk radRibbonBarChunk56;
        private RadRibbonBarChunk radRibbonBarChunk57;
        private TabItem chartFormatTabItem;
        private RadRibbonBarChunk radRibbonBarChunk58;
        private RadRibbonBarChunk radRibbonBarChunk59;
        private RadRibbonBarChunk radRibbonBarChunk60;
        private RadRibbonBarChunk radRibbonBarChunk61;
        private RadButtonElement radButtonElement68;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup88;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup89;
        private RadButtonElement radButtonElement71;
        private RadButtonElement radButtonElement73;
        private RadButtonElement radButtonElement69;
        private RadButtonElement radButtonElement77;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup90;
        private RadButtonElement radButtonElement78;
        private RadButtonElement radButtonElement79;
        private RadButtonElement radButtonElement80;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup91;
        private RadButtonElement radButtonElement81;
        private RadButtonElement radButtonElement82;
        private RadButtonElement radButtonElement83;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup92;
        private RadButtonElement radButtonElement84;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup102;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup103;
        private RadButtonElement radButtonElement86;
        private RadButtonElement radButtonElement87;
        private RadButtonElement radButtonElement88;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup104;
        private RadButtonElement radButtonElement89;
        private RadButtonElement radButtonElement90;
        private RadButtonElement radButtonElement91;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup105;
        private RadButtonElement radButtonElement92;
        private RadButtonElement radButtonElement93;
        private RadButtonElement radButtonElement94;
        private RadButtonElement radButtonElement95;
        private RadButtonElement radButtonElement96;
        private RadButtonElement radButtonElement97;
        private RadButtonElement radButtonElement98;
        private RadButtonElement radButtonElement99;
        private RadButtonElement radButtonElement100;
        /// <summary>
        /// This field and the next are RadLabelElement, despite their names.
        /// </summary>
        private RadLabelElement radButtonElement101;
        private RadLabelElement radButtonElement102;
        private RadRibbonBarChunk radRibbonBarChunk64;
        private RadButtonElement radButtonElement103;
        private RadButtonElement radButtonElement104;
        private RadRibbonBarChunk radRibbonBarChunk65;
        private RadButtonElement radButtonElement105;
        private RadButtonElement radButtonElement106;
        private RadButtonElement radButtonElement107;
        private RadMenuItem radMenuItem70;
        private RadRibbonBarChunk radRibbonBarChunk66;
        private TabItem bpTabItem;
        private RadButtonElement radButtonElement109;
        private RadRibbonBarChunk radRibbonBarChunk67;
        private RadButtonElement radButtonElement110;
        private RadButtonElement radButtonElement111;
        private RadButtonElement radButtonElement112;
        private RadButtonElement radButtonElement113;
        private RadButtonElement radButtonElement114;
        private RadRibbonBarChunk radRibbonBarChunk68;
        private RadButtonElement radButtonElement115;
        private RadRibbonBarChunk radRibbonBarChunk69;
        private RadButtonElement radButtonElement116;
        private RadButtonElement radButtonElement117;
        private RadButtonElement radButtonElement118;
        private TabItem vmTabItem;
        private RadButtonElement radButtonElement119;
        private RadButtonElement radButtonElement120;
        private RadButtonElement radButtonElement121;
        private RadButtonElement radButtonElement122;
        /// <summary>
        /// The only RadDropDownButtonElement in the class, a button element that carries its own
        /// menu items. radMenuItem61 and radMenuItem76 to 80 are declared right after it.
        /// </summary>
        private RadDropDownButtonElement allowDropDownButton;
        private RadMenuItem radMenuItem61;
        private RadMenuItem radMenuItem76;
        private RadMenuItem radMenuItem77;
        private RadMenuItem radMenuItem78;
        private RadMenuItem radMenuItem79;
        private RadMenuItem radMenuItem80;
        /// <summary>
        /// Every radButtonElement field from here down to radButtonElement130 is a RadLabelElement,
        /// not a button element.
        /// </summary>
        private RadLabelElement radButtonElement123;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup36;
        private RadLabelElement radButtonElement124;
        private RadLabelElement radButtonElement125;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup37;
        private RadLabelElement radButtonElement126;
        private RadLabelElement radButtonElement127;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup106;
        private RadLabelElement radButtonElement128;
        private RadLabelElement radButtonElement129;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup107;
        private RadLabelElement radButtonElement130;
        private RadMenuItem radMenuItem81;
        private RadRibbonBarChunk radRibbonBarChunk39;
        private RadButtonElement radButtonElement131;
        private RadRibbonBarChunk radRibbonBarChunk62;
        private RadButtonElement radButtonElement132;
        /// <summary>
        /// radComboBoxItem68 is declared before radComboBoxItem67. As with the other out-of-order
        /// names, this changes nothing at run time.
        /// </summary>
        private RadComboBoxItem radComboBoxItem68;
        private RadComboBoxItem radComboBoxItem67;
        private RadRibbonBarChunk radRibbonBarChunk63;
        private TabItem designerPurviewTabItem;
        private RadButtonElement radButtonElement133;
        private RadRibbonBarChunk radRibbonBarChunk70;
        private RadButtonElement radButtonElement134;
        private RadButtonElement radButtonElement135;
        private RadButtonElement radButtonElement136;
        /// <summary>
        /// This is a separate check box from illegibilitySearchCheckBox. Its checked state is not
        /// shared with that one.
        /// </summary>
        private RadCheckBoxElement illegibilitySearchCheckBox2;
        /// <summary>
        /// A toggle, so its pressed state stays after a click until something clears it.
        /// </summary>
        private RadToggleButtonElement formatBrushRadButtonElement;
        private RadMenuItem radMenuItem99;
        private RadMenuItem radMenuItem102;
        private RadMenuItem radMenuItem103;
        private RadMenuItem radMenuItem104;
        private RadMenuItem radMenuItem105;
        private RadMenuItem radMenuItem106;
        private RadMenuItem radMenuItem86;
        private RadMenuItem radMenuItem87;
        private RadMenuItem radMenuItem88;
        private RadMenuItem radMenuItem89;
        private RadMenuItem radMenuItem90;
        /// <summary>
        /// Two separator items declared back to back. As RadMenuSeparatorItem objects, they only
        /// draw dividing lines.
        /// </summary>
        private RadMenuSeparatorItem radMenuSeparatorItem8;
        private RadMenuSeparatorItem radMenuSeparatorItem9;
        private RadMenuItem radMenuItem71;
        private RadMenuSeparatorItem radMenuSeparatorItem10;
        private RadMenuSeparatorItem radMenuSeparatorItem11;
        private TabItem settingTabItem;
        private RadRibbonBarChunk radRibbonBarChunk71;
        /// <summary>
        /// importExcelBtnElmt and the four fields after it end in BtnElmt. They are the same
        /// RadButtonElement type as the fields ending in ButtonElement.
        /// </summary>
        private RadButtonElement importExcelBtnElmt;
        private RadButtonElement billPropertiesBtnElmt;
        private RadButtonElement deleteBtnElmt;
        private RadButtonElement startupBillBtnElmt;
        private RadButtonElement haltBillBtnElmt;
        /// <summary>
        /// The only RadButton field in the class. RadButton is a full Windows Forms control rather
        /// than an element hosted inside a Telerik control such as the ribbon.
        /// </summary>
        private RadButton radBtnHelp;
        private RadMenuItem radMenuItem27;
        private RadMenuItem radMenuItem28;
        private RadMenuSeparatorItem radMenuSeparatorItem4;
        private RadButtonElement radButtonElement85;
        private RadButtonElement radButtonElement137;
        private RadButtonElement radButtonElement67;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup108;
        private RadButtonElement radButtonElement66;
        private RadCheckBoxElement radCheckBoxElement1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroup109;
        private RadMenuItem radMenuItem29;
        private RadRibbonBarChunk radRibbonBarChunk72;
        private RadButtonElement radButtonElement138;
        private RadRibbonBarChunk radRibbonBarChunk73;
        /// <summary>
        /// Named with a leading tab prefix instead of the TabItem suffix most tab fields carry.
        /// btnDIMgrNew, btnDIMgrModify and btnDIMgrDel around it use the same short style.
        /// </summary>
        private TabItem tabDIMgr;
        private RadButtonElement btnDIMgrNew;
        private RadButtonElement btnDIMgrModify;
        private RadButtonElement btnDIMgrDel;
        private TabItem tabItemDataTables;
        private RadRibbonBarChunk radRibbonBarChunk74;
        /// <summary>
        /// The nine RadImageButtonElement fields are a different element type from
        /// RadButtonElement. They are declared between chunks 74, 75 and 76 in runs of three, one
        /// and five.
        /// </summary>
        private RadImageButtonElement radImageButtonElement1;
        private RadImageButtonElement radImageButtonElement2;
        private RadImageButtonElement radImageButtonElement3;
        private RadRibbonBarChunk radRibbonBarChunk75;
        private RadImageButtonElement radImageButtonElement4;
        private RadRibbonBarChunk radRibbonBarChunk76;
        private RadImageButtonElement radImageButtonElement5;
        private RadImageButtonElement radImageButtonElement6;
        private RadImageButtonElement radImageButtonElement7;
        private RadImageButtonElement radImageButtonElement8;
        private RadImageButtonElement radImageButtonElement9;
        #endregion

        /// <summary>
        /// This flag and the next are named after the click handlers of two toggle buttons,
        /// radButtonElement29 and reportSettingShowHideRightPanelButton. Both start as false.
        /// </summary>
        private bool _bCallradButtonElement29_Click;
        /// <summary>
        /// Nothing guards this flag across threads. Windows Forms requires the form, and everything
        /// it hosts, to be used from the thread that created it, so this flag is read and set on
        /// that thread too.
        /// </summary>
        private bool _bCallreportSettingShowHideRightPanelButton_Click;

        /// <summary>
        /// This is a private delegate field, not an event. Only code inside MainForm, in any of its
        /// partial files, can subscribe to it or invoke it.
        /// </summary>
        private EventHandler<EventArgs> OnHelpHandler;
    }
}

/*
 * Wraps two report-setting drop-down menus around a ReportView and hands two more off to a
 * ReportViewSameMenu built from the same view. The click handlers write Total or Layout on the
 * view's ReportSet. TotalShow and LayoutShow read those same properties back to decide which item
 * appears checked, then open the menu below the given item. Both fields are set in the
 * constructor, so every handler and show method relies on the ReportView given there.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class OrdinaryReportViewMenu : Form,IReportViewMenu
    {
        private ReportView _rv;
        private ReportViewSameMenu _sameMenu;

        public OrdinaryReportViewMenu(ReportView rv)
        {
            // The shared menu gets the same view, so the gather and blank-line menus act on the
            // same ReportSet as this form's own menus.
            _sameMenu = new ReportViewSameMenu(rv);
            _rv = rv;
            InitializeComponent();
        }

        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Total = 3;
        }

        private void radMenuItem2_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Total = 0;
        }

        private void radMenuItem3_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Layout = 3;
        }

        private void radMenuItem4_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Layout = 4;
        }
        /// <summary>
        /// 展示合并单元格菜单
        /// </summary>
        /// <param name="item"></param>
        public void GatherShow(Telerik.WinControls.RadItem item)
        {
            _sameMenu.GatherMenu.Show(item, 0, RadDirection.Down);
        }
        /// <summary>
        /// 展示总计菜单
        /// </summary>
        /// <param name="item"></param>
        public void TotalShow(Telerik.WinControls.RadItem item)
        {
            // Only a Total of exactly 3, the value the first item writes, checks the first item; 0
            // or any other value checks the second.
            if (_rv.ReportSet.Total == 3)
            {
                radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            totalDropDownMenu.Show(item, 0, RadDirection.Down);
        }
        /// <summary>
        /// 展示布局菜单
        /// </summary>
        /// <param name="item"></param>
        public void LayoutShow(Telerik.WinControls.RadItem item)
        {
            // Only a Layout of 4 checks the fourth item; any other value, including one never
            // written by these menus, shows the third item as checked.
            if (_rv.ReportSet.Layout == 4)
            {
                radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            layoutDropDownMenu.Show(item, 0, RadDirection.Down);
        }
        /// <summary>
        /// 展示空行
        /// </summary>
        /// <param name="item"></param>
        public void BlankLineShow(Telerik.WinControls.RadItem item)
        {
            // This is handed to the shared menu, and no toggle state is synced here because this
            // form holds no blank-line items of its own.
            _sameMenu.BlandLineMenu.Show(item, 0, RadDirection.Down);
        }
        /// <summary>
        /// 展示数据区域
        /// </summary>
        /// <param name="item"></param>
        public void DataSectionShow(Telerik.WinControls.RadItem item)
        {

        }
        public bool IsDataSectionEnabel { get { return false; } }
    }
}

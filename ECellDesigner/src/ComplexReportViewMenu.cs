/*
 * Builds the popup menus behind a ReportView's report settings. Three drop-down menus belong to
 * this form and edit the Total, Layout and DisplayWay values of the view's ReportSet. Two more
 * menus come from a ReportViewSameMenu built for the same view. Each Show method reads the current
 * ReportSet value, checks the matching item and opens the menu below the given RadItem. Each
 * item's Click handler writes its fixed value back to ReportSet. ReportSet is therefore the state
 * all the menus share: a choice clicked in one opening shows as the checked item the next time
 * that menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    /// <summary>
    /// The menus are created with Visible set to false and appear only as popups through the Show
    /// methods, anchored to whatever item the caller passes in.
    /// </summary>
    public class ComplexReportViewMenu : OcxForm, IReportViewMenu
    {
        // Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Popup for ReportSet.Total; radMenuItem1 to radMenuItem4 write 0 to 3 in that order.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownMenu totalDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
        /// <summary>
        /// Popup for ReportSet.Layout; radMenuItem5 to radMenuItem7 write 0 to 2 in that order.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownMenu layoutDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem6;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem7;
        /// <summary>
        /// Popup for ReportSet.DisplayWay; radMenuItem8 writes 0 and radMenuItem9 writes 1.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownMenu dataSectionDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem8;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem9;

        /// <summary>
        /// The view whose ReportSet every handler and Show method reads or writes; it is assigned
        /// once in the constructor.
        /// </summary>
        private ReportView _rv;
        /// <summary>
        /// Supplies the gather and blank-line menus, which this class opens but does not build or
        /// toggle.
        /// </summary>
        private ReportViewSameMenu _sameMenu;

        // Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three menus and hooks each item's Click to its handler. The
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the property setup so the
        /// controls apply it as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.totalDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.layoutDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem5 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem6 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem7 = new Telerik.WinControls.UI.RadMenuItem();
            this.dataSectionDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem8 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem9 = new Telerik.WinControls.UI.RadMenuItem();

            ((System.ComponentModel.ISupportInitialize)(this.totalDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSectionDropDownMenu)).BeginInit();

            this.SuspendLayout();

            #region totalDropDownMenu
            this.totalDropDownMenu.AnimationEnabled = false;
            this.totalDropDownMenu.AnimationFrames = 4;
            this.totalDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.InQuad;
            this.totalDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuItem2,
            this.radMenuItem3,
            this.radMenuItem4});
            this.totalDropDownMenu.Location = new System.Drawing.Point(-6, -54);
            this.totalDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.totalDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.totalDropDownMenu.Name = "totalDropDownMenu";
            this.totalDropDownMenu.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(((Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren | Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize)| Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren)));
            this.totalDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.totalDropDownMenu.Size = new System.Drawing.Size(100, 98);
            this.totalDropDownMenu.TabIndex = 0;
            this.totalDropDownMenu.Text = "radDropDownMenu1";
            this.totalDropDownMenu.Visible = false;
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "对行列禁用";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "对行列启用";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "仅对行启用";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Text = "仅对列启用";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem4.Click += new System.EventHandler(this.radMenuItem4_Click);

            #endregion

            #region layoutDropDownMenu
            this.layoutDropDownMenu.AnimationEnabled = false;
            this.layoutDropDownMenu.AnimationFrames = 4;
            this.layoutDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.InQuad;
            this.layoutDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem5,
            this.radMenuItem6,
            this.radMenuItem7});
            this.layoutDropDownMenu.Location = new System.Drawing.Point(-3, -27);
            this.layoutDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.layoutDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.layoutDropDownMenu.Name = "layoutDropDownMenu";
            this.layoutDropDownMenu.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(((Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren | Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize) | Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren)));
            this.layoutDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.layoutDropDownMenu.Size = new System.Drawing.Size(2, 2);
            this.layoutDropDownMenu.TabIndex = 0;
            this.layoutDropDownMenu.Text = "radDropDownMenu1";
            this.layoutDropDownMenu.Visible = false;
            this.radMenuItem5.Class = "RadMenuItem";
            this.radMenuItem5.DescriptionText = "";
            this.radMenuItem5.HasTwoColumnDropDown = false;
            this.radMenuItem5.IsMainMenuItem = false;
            this.radMenuItem5.Text = "以压缩形式显示";
            this.radMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem5.Click += new System.EventHandler(this.radMenuItem5_Click);
            this.radMenuItem6.Class = "RadMenuItem";
            this.radMenuItem6.DescriptionText = "";
            this.radMenuItem6.HasTwoColumnDropDown = false;
            this.radMenuItem6.IsMainMenuItem = false;
            this.radMenuItem6.Text = "以大纲形式显示";
            this.radMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem6.Click += new System.EventHandler(this.radMenuItem6_Click);
            this.radMenuItem7.Class = "RadMenuItem";
            this.radMenuItem7.DescriptionText = "";
            this.radMenuItem7.HasTwoColumnDropDown = false;
            this.radMenuItem7.IsMainMenuItem = false;
            this.radMenuItem7.Text = "以表格形式显示";
            this.radMenuItem7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem7.Click += new System.EventHandler(this.radMenuItem7_Click);
            #endregion

            #region dataSectionDropDownMenu
            this.dataSectionDropDownMenu.AnimationEnabled = false;
            this.dataSectionDropDownMenu.AnimationFrames = 4;
            this.dataSectionDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.InQuad;
            this.dataSectionDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem8,
            this.radMenuItem9});
            this.dataSectionDropDownMenu.Location = new System.Drawing.Point(-6, -54);
            this.dataSectionDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.dataSectionDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.dataSectionDropDownMenu.Name = "dataSectionDropDownMenu";
            this.dataSectionDropDownMenu.RootElement.AutoSizeMode = ((Telerik.WinControls.RadAutoSizeMode)(((Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren | Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize)| Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren)));
            this.dataSectionDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.dataSectionDropDownMenu.Size = new System.Drawing.Size(88, 50);
            this.dataSectionDropDownMenu.TabIndex = 0;
            this.dataSectionDropDownMenu.Text = "radDropDownMenu1";
            this.dataSectionDropDownMenu.Visible = false;
            this.radMenuItem8.Class = "RadMenuItem";
            this.radMenuItem8.DescriptionText = "";
            this.radMenuItem8.HasTwoColumnDropDown = false;
            this.radMenuItem8.IsMainMenuItem = false;
            this.radMenuItem8.Text = "横向排列";
            this.radMenuItem8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem8.Click += new System.EventHandler(this.radMenuItem8_Click);
            this.radMenuItem9.Class = "RadMenuItem";
            this.radMenuItem9.DescriptionText = "";
            this.radMenuItem9.HasTwoColumnDropDown = false;
            this.radMenuItem9.IsMainMenuItem = false;
            this.radMenuItem9.Text = "纵向排列";
            this.radMenuItem9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem9.Click += new System.EventHandler(this.radMenuItem9_Click);
            #endregion

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 268);
            this.Name = "ComplexReportViewMenu";
            this.Text = "ComplexReportViewMenu";

            ((System.ComponentModel.ISupportInitialize)(this.totalDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSectionDropDownMenu)).EndInit();
            this.ResumeLayout(false);
        }

        public ComplexReportViewMenu(ReportView rv)
        {
            _sameMenu = new ReportViewSameMenu(rv);
            _rv = rv;
            this.InitializeComponent();
        }

        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            // Each handler only stores its value. The check mark is not updated here; it is
            // recomputed from ReportSet the next time the matching Show method runs.
            _rv.ReportSet.Total = 0;
        }

        private void radMenuItem2_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Total = 1;
        }

        private void radMenuItem3_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Total = 2;
        }

        private void radMenuItem4_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Total = 3;
        }

        private void radMenuItem5_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Layout = 0;
        }

        private void radMenuItem6_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Layout = 1;
        }

        private void radMenuItem7_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.Layout = 2;
        }

        private void radMenuItem8_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.DisplayWay = 0;
        }

        private void radMenuItem9_Click(object sender, EventArgs e)
        {
            _rv.ReportSet.DisplayWay = 1;
        }

        public void GatherShow(RadItem item)
        {
            // Opens the menu owned by _sameMenu below item with zero offset; unlike the menus of
            // this class, no toggle state is set first.
            _sameMenu.GatherMenu.Show(item, 0, RadDirection.Down);
        }

        public void TotalShow(RadItem item)
        {
            // Clears every item first, so only the one matching Total ends up checked. A Total
            // outside 0 to 3 matches no case, and the menu opens with nothing checked. Example:
            // with Total 2, all four items are cleared and then radMenuItem3 is checked.
            foreach (var i in totalDropDownMenu.Items)
            {
                var elem = i as RadMenuItem;
                elem.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }

            switch (_rv.ReportSet.Total)
            {
                case 0:
                    radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    break;
                case 1:
                    radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    break;
                case 2:
                    radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    break;
                case 3:
                    radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    break;
            }

            this.totalDropDownMenu.Show(item, 0, RadDirection.Down);
        }

        public void LayoutShow(RadItem item)
        {
            // There is no reset loop here, so each case sets all three items explicitly. A Layout
            // outside 0 to 2 leaves whatever states the previous opening set.
            switch (_rv.ReportSet.Layout)
            {
                case 0:
                    radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    break;
                case 1:
                    radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    break;
                case 2:
                    radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    radMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    radMenuItem7.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    break;
            }

            this.layoutDropDownMenu.Show(item, 0, RadDirection.Down);
        }

        public void BlankLineShow(RadItem item)
        {
            // Delegates to _sameMenu in the same way as GatherShow.
            _sameMenu.BlandLineMenu.Show(item, 0, RadDirection.Down);
        }

        public void DataSectionShow(RadItem item)
        {
            // Only 0 checks radMenuItem8; any other DisplayWay, not just 1, checks radMenuItem9.
            if (_rv.ReportSet.DisplayWay == 0)
            {
                this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                this.radMenuItem8.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                this.radMenuItem9.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            this.dataSectionDropDownMenu.Show(item, 0, RadDirection.Down);
        }

        /// <summary>
        /// Always true; nothing in this class changes it.
        /// </summary>
        public bool IsDataSectionEnabel
        {
            get
            {
                return true;
            }
        }
    }
}

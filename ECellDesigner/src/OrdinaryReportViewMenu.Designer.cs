namespace ECellDesigner
{
    partial class OrdinaryReportViewMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.totalDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.layoutDropDownMenu = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.totalDropDownMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropDownMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // totalDropDownMenu
            // 
            this.totalDropDownMenu.AnimationEnabled = false;
            this.totalDropDownMenu.AnimationFrames = 4;
            this.totalDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.totalDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1,
            this.radMenuItem2});
            this.totalDropDownMenu.Location = new System.Drawing.Point(-3, -27);
            this.totalDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.totalDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.totalDropDownMenu.Name = "totalDropDownMenu";
            this.totalDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.totalDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.totalDropDownMenu.Size = new System.Drawing.Size(100, 50);
            this.totalDropDownMenu.TabIndex = 0;
            this.totalDropDownMenu.Text = "radDropDownMenu1";
            this.totalDropDownMenu.Visible = false;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Class = "RadMenuItem";
            this.radMenuItem1.DescriptionText = "";
            this.radMenuItem1.HasTwoColumnDropDown = false;
            this.radMenuItem1.IsMainMenuItem = false;
            this.radMenuItem1.Text = "显示总计";
            this.radMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Class = "RadMenuItem";
            this.radMenuItem2.DescriptionText = "";
            this.radMenuItem2.HasTwoColumnDropDown = false;
            this.radMenuItem2.IsMainMenuItem = false;
            this.radMenuItem2.Text = "不显示总计";
            this.radMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            // 
            // layoutDropDownMenu
            // 
            this.layoutDropDownMenu.AnimationEnabled = false;
            this.layoutDropDownMenu.AnimationFrames = 4;
            this.layoutDropDownMenu.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.layoutDropDownMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem3,
            this.radMenuItem4});
            this.layoutDropDownMenu.Location = new System.Drawing.Point(-3, -27);
            this.layoutDropDownMenu.Maximum = new System.Drawing.Size(0, 0);
            this.layoutDropDownMenu.Minimum = new System.Drawing.Size(0, 0);
            this.layoutDropDownMenu.Name = "layoutDropDownMenu";
            this.layoutDropDownMenu.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.layoutDropDownMenu.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.layoutDropDownMenu.Size = new System.Drawing.Size(125, 50);
            this.layoutDropDownMenu.TabIndex = 0;
            this.layoutDropDownMenu.Text = "radDropDownMenu1";
            this.layoutDropDownMenu.Visible = false;
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Class = "RadMenuItem";
            this.radMenuItem3.DescriptionText = "";
            this.radMenuItem3.HasTwoColumnDropDown = false;
            this.radMenuItem3.IsMainMenuItem = false;
            this.radMenuItem3.Text = "表格显示";
            this.radMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Class = "RadMenuItem";
            this.radMenuItem4.DescriptionText = "";
            this.radMenuItem4.HasTwoColumnDropDown = false;
            this.radMenuItem4.IsMainMenuItem = false;
            this.radMenuItem4.Text = "合并相同单元格";
            this.radMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            this.radMenuItem4.Click += new System.EventHandler(this.radMenuItem4_Click);
            // 
            // OrdinaryReportViewMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 268);
            this.Name = "OrdinaryReportViewMenu";
            this.Text = "OrdinaryReportViewMenu";
            ((System.ComponentModel.ISupportInitialize)(this.totalDropDownMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropDownMenu)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadDropDownMenu totalDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem2;
        private Telerik.WinControls.UI.RadDropDownMenu layoutDropDownMenu;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItem4;
    }
}

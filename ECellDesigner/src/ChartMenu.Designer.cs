namespace ECellDesigner
{
    partial class ChartMenu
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
            this.radDropDownMenu1 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radDropDownMenu2 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radDropDownMenu3 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radDropDownMenu4 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radDropDownMenu5 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.radDropDownMenu6 = new Telerik.WinControls.UI.RadDropDownMenu();
            this.fixedMenuItem1 = new ECellDesigner.FixedMenuItem();
            this.fixedMenuItem2 = new ECellDesigner.FixedMenuItem();
            this.fixedMenuItem3 = new ECellDesigner.FixedMenuItem();
            this.fixedMenuItem4 = new ECellDesigner.FixedMenuItem();
            this.fixedMenuItem5 = new ECellDesigner.FixedMenuItem();
            this.fixedMenuItem6 = new ECellDesigner.FixedMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu6)).BeginInit();
            this.SuspendLayout();
            // 
            // radDropDownMenu1
            // 
            this.radDropDownMenu1.AnimationEnabled = false;
            this.radDropDownMenu1.AnimationFrames = 4;
            this.radDropDownMenu1.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem1});
            this.radDropDownMenu1.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu1.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu1.Name = "radDropDownMenu1";
            this.radDropDownMenu1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu1.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu1.Size = new System.Drawing.Size(98, 24);
            this.radDropDownMenu1.TabIndex = 0;
            this.radDropDownMenu1.Text = "radDropDownMenu1";
            this.radDropDownMenu1.Visible = false;
            // 
            // radDropDownMenu2
            // 
            this.radDropDownMenu2.AnimationEnabled = false;
            this.radDropDownMenu2.AnimationFrames = 4;
            this.radDropDownMenu2.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem2});
            this.radDropDownMenu2.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu2.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu2.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu2.Name = "radDropDownMenu2";
            this.radDropDownMenu2.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu2.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu2.Size = new System.Drawing.Size(98, 24);
            this.radDropDownMenu2.TabIndex = 0;
            this.radDropDownMenu2.Text = "radDropDownMenu2";
            this.radDropDownMenu2.Visible = false;
            // 
            // radDropDownMenu3
            // 
            this.radDropDownMenu3.AnimationEnabled = false;
            this.radDropDownMenu3.AnimationFrames = 4;
            this.radDropDownMenu3.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem3});
            this.radDropDownMenu3.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu3.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu3.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu3.Name = "radDropDownMenu3";
            this.radDropDownMenu3.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu3.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu3.Size = new System.Drawing.Size(86, 24);
            this.radDropDownMenu3.TabIndex = 0;
            this.radDropDownMenu3.Text = "radDropDownMenu3";
            this.radDropDownMenu3.Visible = false;
            // 
            // radDropDownMenu4
            // 
            this.radDropDownMenu4.AnimationEnabled = false;
            this.radDropDownMenu4.AnimationFrames = 4;
            this.radDropDownMenu4.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem4});
            this.radDropDownMenu4.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu4.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu4.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu4.Name = "radDropDownMenu4";
            this.radDropDownMenu4.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu4.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu4.Size = new System.Drawing.Size(98, 24);
            this.radDropDownMenu4.TabIndex = 0;
            this.radDropDownMenu4.Text = "radDropDownMenu4";
            this.radDropDownMenu4.Visible = false;
            // 
            // radDropDownMenu5
            // 
            this.radDropDownMenu5.AnimationEnabled = false;
            this.radDropDownMenu5.AnimationFrames = 4;
            this.radDropDownMenu5.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem5});
            this.radDropDownMenu5.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu5.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu5.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu5.Name = "radDropDownMenu5";
            this.radDropDownMenu5.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu5.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu5.Size = new System.Drawing.Size(98, 24);
            this.radDropDownMenu5.TabIndex = 0;
            this.radDropDownMenu5.Text = "radDropDownMenu5";
            this.radDropDownMenu5.Visible = false;
            // 
            // radDropDownMenu6
            // 
            this.radDropDownMenu6.AnimationEnabled = false;
            this.radDropDownMenu6.AnimationFrames = 4;
            this.radDropDownMenu6.EasingType = Telerik.WinControls.RadEasingType.Linear;
            this.radDropDownMenu6.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.fixedMenuItem6});
            this.radDropDownMenu6.Location = new System.Drawing.Point(-6, -54);
            this.radDropDownMenu6.Maximum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu6.Minimum = new System.Drawing.Size(0, 0);
            this.radDropDownMenu6.Name = "radDropDownMenu6";
            this.radDropDownMenu6.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radDropDownMenu6.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radDropDownMenu6.Size = new System.Drawing.Size(74, 24);
            this.radDropDownMenu6.TabIndex = 0;
            this.radDropDownMenu6.Text = "radDropDownMenu6";
            this.radDropDownMenu6.Visible = false;
            // 
            // fixedMenuItem1
            // 
            this.fixedMenuItem1.Class = "RadMenuItem";
            this.fixedMenuItem1.DescriptionText = "";
            this.fixedMenuItem1.HasTwoColumnDropDown = false;
            this.fixedMenuItem1.IsMainMenuItem = false;
            this.fixedMenuItem1.Text = "二维柱形图";
            this.fixedMenuItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // fixedMenuItem2
            // 
            this.fixedMenuItem2.Class = "RadMenuItem";
            this.fixedMenuItem2.DescriptionText = "";
            this.fixedMenuItem2.HasTwoColumnDropDown = false;
            this.fixedMenuItem2.IsMainMenuItem = false;
            this.fixedMenuItem2.Text = "二维折线图";
            this.fixedMenuItem2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // fixedMenuItem3
            // 
            this.fixedMenuItem3.Class = "RadMenuItem";
            this.fixedMenuItem3.DescriptionText = "";
            this.fixedMenuItem3.HasTwoColumnDropDown = false;
            this.fixedMenuItem3.IsMainMenuItem = false;
            this.fixedMenuItem3.Text = "二维饼图";
            this.fixedMenuItem3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // fixedMenuItem4
            // 
            this.fixedMenuItem4.Class = "RadMenuItem";
            this.fixedMenuItem4.DescriptionText = "";
            this.fixedMenuItem4.HasTwoColumnDropDown = false;
            this.fixedMenuItem4.IsMainMenuItem = false;
            this.fixedMenuItem4.Text = "二维条形图";
            this.fixedMenuItem4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // fixedMenuItem5
            // 
            this.fixedMenuItem5.Class = "RadMenuItem";
            this.fixedMenuItem5.DescriptionText = "";
            this.fixedMenuItem5.HasTwoColumnDropDown = false;
            this.fixedMenuItem5.IsMainMenuItem = false;
            this.fixedMenuItem5.Text = "二维面积图";
            this.fixedMenuItem5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // fixedMenuItem6
            // 
            this.fixedMenuItem6.Class = "RadMenuItem";
            this.fixedMenuItem6.DescriptionText = "";
            this.fixedMenuItem6.HasTwoColumnDropDown = false;
            this.fixedMenuItem6.IsMainMenuItem = false;
            this.fixedMenuItem6.Text = "散点图";
            this.fixedMenuItem6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.fixedMenuItem6.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // ChartMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 415);
            this.Name = "ChartMenu";
            this.Text = "ChartMenu";
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu6)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu1;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu2;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu3;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu4;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu5;
        private Telerik.WinControls.UI.RadDropDownMenu radDropDownMenu6;
        private ECellDesigner.FixedMenuItem fixedMenuItem1;
        private ECellDesigner.FixedMenuItem fixedMenuItem2;
        private ECellDesigner.FixedMenuItem fixedMenuItem3;
        private ECellDesigner.FixedMenuItem fixedMenuItem4;
        private ECellDesigner.FixedMenuItem fixedMenuItem5;
        private ECellDesigner.FixedMenuItem fixedMenuItem6;
    }
}

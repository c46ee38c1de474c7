namespace ECellDesigner
{
    partial class OrgRightControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.groupAndPostControl1 = new ECellDesigner.GroupAndPostControl();
            this.stationLevelControl1 = new ECellDesigner.StationLevelControl();
            this.deptAndLevelControl1 = new ECellDesigner.DeptAndLevelControl();
            this.deptAndStationControl1 = new ECellDesigner.DeptAndStationControl();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupAndPostControl1
            // 
            this.groupAndPostControl1.BackColor = System.Drawing.Color.Transparent;
            this.groupAndPostControl1.Location = new System.Drawing.Point(207, 152);
            this.groupAndPostControl1.Name = "groupAndPostControl1";
            this.groupAndPostControl1.Size = new System.Drawing.Size(177, 135);
            this.groupAndPostControl1.TabIndex = 3;
            // 
            // stationLevelControl1
            // 
            this.stationLevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.stationLevelControl1.Location = new System.Drawing.Point(20, 150);
            this.stationLevelControl1.Name = "stationLevelControl1";
            this.stationLevelControl1.Size = new System.Drawing.Size(163, 147);
            this.stationLevelControl1.TabIndex = 2;
            // 
            // deptAndLevelControl1
            // 
            this.deptAndLevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.deptAndLevelControl1.Location = new System.Drawing.Point(207, 14);
            this.deptAndLevelControl1.Name = "deptAndLevelControl1";
            this.deptAndLevelControl1.Size = new System.Drawing.Size(177, 132);
            this.deptAndLevelControl1.TabIndex = 1;
            // 
            // deptAndStationControl1
            // 
            this.deptAndStationControl1.BackColor = System.Drawing.Color.Transparent;
            this.deptAndStationControl1.Location = new System.Drawing.Point(3, 3);
            this.deptAndStationControl1.Name = "deptAndStationControl1";
            this.deptAndStationControl1.Size = new System.Drawing.Size(172, 134);
            this.deptAndStationControl1.TabIndex = 0;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(153, 143);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(118, 18);
            this.radLabel1.TabIndex = 4;
            this.radLabel1.Text = "目前在使用高级设置";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabel1.Visible = false;
            // 
            // OrgRightControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.groupAndPostControl1);
            this.Controls.Add(this.stationLevelControl1);
            this.Controls.Add(this.deptAndLevelControl1);
            this.Controls.Add(this.deptAndStationControl1);
            this.Name = "OrgRightControl";
            this.Size = new System.Drawing.Size(404, 310);
            this.Load += new System.EventHandler(this.OrgRightControl_Load);
            this.SizeChanged += new System.EventHandler(this.OrgRightControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DeptAndStationControl deptAndStationControl1;
        private DeptAndLevelControl deptAndLevelControl1;
        private StationLevelControl stationLevelControl1;
        private GroupAndPostControl groupAndPostControl1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
    }
}

namespace ECellDesigner
{
    partial class AutoSNManagerView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoSNManagerView));
            this.axCell1 = new AxCELL50Lib_ECELL.AxCell();
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).BeginInit();
            this.SuspendLayout();
            // 
            // axCell1
            // 
            resources.ApplyResources(this.axCell1, "axCell1");
            this.axCell1.Name = "axCell1";
            this.axCell1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCell1.OcxState")));
            // 
            // AutoSNManagerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axCell1);
            this.SizeChanged += new System.EventHandler(this.AutoSNManagerView_SizeChanged);
            this.Name = "AutoSNManagerView";
            ((System.ComponentModel.ISupportInitialize)(this.axCell1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AxCELL50Lib_ECELL.AxCell axCell1;
    }
}

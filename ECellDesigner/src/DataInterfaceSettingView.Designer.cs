namespace ECellDesigner
{
    partial class DataInterfaceSettingView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataInterfaceSettingView));
            this.axCellTables = new AxCELL50Lib_ECELL.AxCell();
            this.axCellRows = new AxCELL50Lib_ECELL.AxCell();
            this.lblUsedTableCount = new Telerik.WinControls.UI.RadLabel();
            this.lblTablesAliasCount = new Telerik.WinControls.UI.RadLabel();
            this.lblTableTotal = new Telerik.WinControls.UI.RadLabel();
            this.lblRowsAliasCount = new Telerik.WinControls.UI.RadLabel();
            this.lblRowsTotal = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.axCellTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCellRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsedTableCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTablesAliasCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTableTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRowsAliasCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRowsTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // axCellTables
            // 
            this.axCellTables.Enabled = true;
            this.axCellTables.Location = new System.Drawing.Point(7, 29);
            this.axCellTables.Name = "axCellTables";
            this.axCellTables.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCellTables.OcxState")));
            this.axCellTables.Size = new System.Drawing.Size(404, 560);
            this.axCellTables.TabIndex = 0;
            // 
            // axCellRows
            // 
            this.axCellRows.Enabled = true;
            this.axCellRows.Location = new System.Drawing.Point(439, 29);
            this.axCellRows.Name = "axCellRows";
            this.axCellRows.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCellRows.OcxState")));
            this.axCellRows.Size = new System.Drawing.Size(404, 560);
            this.axCellRows.TabIndex = 1;
            // 
            // lblUsedTableCount
            // 
            this.lblUsedTableCount.Location = new System.Drawing.Point(10, 4);
            this.lblUsedTableCount.Name = "lblUsedTableCount";
            this.lblUsedTableCount.Size = new System.Drawing.Size(93, 18);
            this.lblUsedTableCount.TabIndex = 2;
            this.lblUsedTableCount.Text = "已起用      个";
            this.lblUsedTableCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTablesAliasCount
            // 
            this.lblTablesAliasCount.Location = new System.Drawing.Point(139, 4);
            this.lblTablesAliasCount.Name = "lblTablesAliasCount";
            this.lblTablesAliasCount.Size = new System.Drawing.Size(105, 18);
            this.lblTablesAliasCount.TabIndex = 3;
            this.lblTablesAliasCount.Text = "设置别名      个";
            this.lblTablesAliasCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTableTotal
            // 
            this.lblTableTotal.Location = new System.Drawing.Point(275, 4);
            this.lblTableTotal.Name = "lblTableTotal";
            this.lblTableTotal.Size = new System.Drawing.Size(81, 18);
            this.lblTableTotal.TabIndex = 4;
            this.lblTableTotal.Text = "总数      个";
            this.lblTableTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRowsAliasCount
            // 
            this.lblRowsAliasCount.Location = new System.Drawing.Point(615, 4);
            this.lblRowsAliasCount.Name = "lblRowsAliasCount";
            this.lblRowsAliasCount.Size = new System.Drawing.Size(105, 18);
            this.lblRowsAliasCount.TabIndex = 5;
            this.lblRowsAliasCount.Text = "设置别名      个";
            this.lblRowsAliasCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRowsTotal
            // 
            this.lblRowsTotal.Location = new System.Drawing.Point(756, 4);
            this.lblRowsTotal.Name = "lblRowsTotal";
            this.lblRowsTotal.Size = new System.Drawing.Size(81, 18);
            this.lblRowsTotal.TabIndex = 5;
            this.lblRowsTotal.Text = "总数      个";
            this.lblRowsTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DataInterfaceSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblRowsTotal);
            this.Controls.Add(this.lblRowsAliasCount);
            this.Controls.Add(this.lblTableTotal);
            this.Controls.Add(this.lblTablesAliasCount);
            this.Controls.Add(this.lblUsedTableCount);
            this.Controls.Add(this.axCellRows);
            this.Controls.Add(this.axCellTables);
            this.Name = "DataInterfaceSettingView";
            this.Size = new System.Drawing.Size(854, 600);
            this.Load += new System.EventHandler(this.DataInterfaceSettingView_Load);
            this.SizeChanged += new System.EventHandler(this.DataInterfaceSettingView_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.axCellTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCellRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsedTableCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTablesAliasCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTableTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRowsAliasCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRowsTotal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AxCELL50Lib_ECELL.AxCell axCellTables;
        private AxCELL50Lib_ECELL.AxCell axCellRows;
        private Telerik.WinControls.UI.RadLabel lblUsedTableCount;
        private Telerik.WinControls.UI.RadLabel lblTablesAliasCount;
        private Telerik.WinControls.UI.RadLabel lblTableTotal;
        private Telerik.WinControls.UI.RadLabel lblRowsAliasCount;
        private Telerik.WinControls.UI.RadLabel lblRowsTotal;
    }
}

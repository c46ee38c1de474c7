namespace ECellDesigner
{
    partial class SelfDefineGroupControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radListBox1 = new Telerik.WinControls.UI.RadListBox();
            this.saveButton = new Telerik.WinControls.UI.RadButton();
            this.pkgNewBtn = new Telerik.WinControls.UI.RadButton();
            this.pkgRenameBtn = new Telerik.WinControls.UI.RadButton();
            this.pkgDelBtn = new Telerik.WinControls.UI.RadButton();
            this.groupNewBtn = new Telerik.WinControls.UI.RadButton();
            this.groupRenameBtn = new Telerik.WinControls.UI.RadButton();
            this.groupDelBtn = new Telerik.WinControls.UI.RadButton();
            this.addButton = new Telerik.WinControls.UI.RadButton();
            this.deleteButton = new Telerik.WinControls.UI.RadButton();
            this.editSelfDefineGroupControl1 = new ECellDesigner.EditSelfDefineGroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pkgNewBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pkgRenameBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pkgDelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNewBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRenameBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            this.SuspendLayout();
            // 
            // radListBox1
            // 
            this.radListBox1.Location = new System.Drawing.Point(7, 43);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new System.Drawing.Size(235, 432);
            this.radListBox1.TabIndex = 0;
            this.radListBox1.SelectedIndexChanged += new System.EventHandler(this.radListBox1_SelectedIndexChanged);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.saveButton.Enabled = false;
            this.saveButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.Location = new System.Drawing.Point(248, 452);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "保存";
            this.saveButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // pkgNewBtn
            // 
            this.pkgNewBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.pkgNewBtn.Enabled = false;
            this.pkgNewBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pkgNewBtn.Location = new System.Drawing.Point(329, 452);
            this.pkgNewBtn.Name = "pkgNewBtn";
            this.pkgNewBtn.Size = new System.Drawing.Size(75, 23);
            this.pkgNewBtn.TabIndex = 2;
            this.pkgNewBtn.Text = "新建包";
            this.pkgNewBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pkgNewBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.pkgNewBtn.Click += new System.EventHandler(this.pkgNewBtn_Click);
            // 
            // pkgRenameBtn
            // 
            this.pkgRenameBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.pkgRenameBtn.Enabled = false;
            this.pkgRenameBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pkgRenameBtn.Location = new System.Drawing.Point(410, 452);
            this.pkgRenameBtn.Name = "pkgRenameBtn";
            this.pkgRenameBtn.Size = new System.Drawing.Size(75, 23);
            this.pkgRenameBtn.TabIndex = 2;
            this.pkgRenameBtn.Text = "重命名包";
            this.pkgRenameBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pkgRenameBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.pkgRenameBtn.Click += new System.EventHandler(this.pkgRenameBtn_Click);
            // 
            // pkgDelBtn
            // 
            this.pkgDelBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.pkgDelBtn.Enabled = false;
            this.pkgDelBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pkgDelBtn.Location = new System.Drawing.Point(491, 452);
            this.pkgDelBtn.Name = "pkgDelBtn";
            this.pkgDelBtn.Size = new System.Drawing.Size(75, 23);
            this.pkgDelBtn.TabIndex = 2;
            this.pkgDelBtn.Text = "删除包";
            this.pkgDelBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pkgDelBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.pkgDelBtn.Click += new System.EventHandler(this.pkgDelBtn_Click);
            // 
            // groupNewBtn
            // 
            this.groupNewBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.groupNewBtn.Enabled = false;
            this.groupNewBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupNewBtn.Location = new System.Drawing.Point(572, 452);
            this.groupNewBtn.Name = "groupNewBtn";
            this.groupNewBtn.Size = new System.Drawing.Size(75, 23);
            this.groupNewBtn.TabIndex = 2;
            this.groupNewBtn.Text = "新建组";
            this.groupNewBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupNewBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.groupNewBtn.Click += new System.EventHandler(this.groupNewBtn_Click);
            // 
            // groupRenameBtn
            // 
            this.groupRenameBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.groupRenameBtn.Enabled = false;
            this.groupRenameBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupRenameBtn.Location = new System.Drawing.Point(653, 452);
            this.groupRenameBtn.Name = "groupRenameBtn";
            this.groupRenameBtn.Size = new System.Drawing.Size(75, 23);
            this.groupRenameBtn.TabIndex = 2;
            this.groupRenameBtn.Text = "重命名组";
            this.groupRenameBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupRenameBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.groupRenameBtn.Click += new System.EventHandler(this.groupRenameBtn_Click);
            // 
            // groupDelBtn
            // 
            this.groupDelBtn.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.groupDelBtn.Enabled = false;
            this.groupDelBtn.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupDelBtn.Location = new System.Drawing.Point(734, 452);
            this.groupDelBtn.Name = "groupDelBtn";
            this.groupDelBtn.Size = new System.Drawing.Size(75, 23);
            this.groupDelBtn.TabIndex = 2;
            this.groupDelBtn.Text = "删除组";
            this.groupDelBtn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.groupDelBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.groupDelBtn.Click += new System.EventHandler(this.groupDelBtn_Click);
            // 
            // addButton
            // 
            this.addButton.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.addButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.addButton.Location = new System.Drawing.Point(7, 14);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Text = "添加";
            this.addButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.deleteButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteButton.Location = new System.Drawing.Point(88, 14);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "删除";
            this.deleteButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.deleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // editSelfDefineGroupControl1
            // 
            this.editSelfDefineGroupControl1.BackColor = System.Drawing.SystemColors.Control;
            this.editSelfDefineGroupControl1.Location = new System.Drawing.Point(248, 3);
            this.editSelfDefineGroupControl1.Name = "editSelfDefineGroupControl1";
            this.editSelfDefineGroupControl1.Size = new System.Drawing.Size(561, 443);
            this.editSelfDefineGroupControl1.TabIndex = 1;
            // 
            // SelfDefineGroupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.groupDelBtn);
            this.Controls.Add(this.groupRenameBtn);
            this.Controls.Add(this.pkgRenameBtn);
            this.Controls.Add(this.groupNewBtn);
            this.Controls.Add(this.pkgNewBtn);
            this.Controls.Add(this.pkgDelBtn);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.editSelfDefineGroupControl1);
            this.Controls.Add(this.radListBox1);
            this.Name = "SelfDefineGroupControl";
            this.Size = new System.Drawing.Size(818, 484);
            this.Load += new System.EventHandler(this.SelfDefineGroupControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radListBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pkgNewBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pkgRenameBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pkgDelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupNewBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRenameBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadListBox radListBox1;
        private EditSelfDefineGroupControl editSelfDefineGroupControl1;
        private Telerik.WinControls.UI.RadButton saveButton;
        private Telerik.WinControls.UI.RadButton pkgNewBtn;
        private Telerik.WinControls.UI.RadButton pkgRenameBtn;
        private Telerik.WinControls.UI.RadButton pkgDelBtn;
        private Telerik.WinControls.UI.RadButton groupNewBtn;
        private Telerik.WinControls.UI.RadButton groupRenameBtn;
        private Telerik.WinControls.UI.RadButton groupDelBtn;
        private Telerik.WinControls.UI.RadButton addButton;
        private Telerik.WinControls.UI.RadButton deleteButton;
    }
}

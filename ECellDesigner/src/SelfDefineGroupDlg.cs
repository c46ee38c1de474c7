/*
 * Dialog whose only content is a SelfDefineGroupControl filling its fixed-size client area. On any
 * close, if the control reports unsaved changes, it asks Yes, No or Cancel. Yes saves and then
 * closes, No closes and discards the changes, and Cancel keeps the dialog open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ECellDesigner
{
	public class SelfDefineGroupDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private ECellDesigner.SelfDefineGroupControl selfDefineGroupControl1;
		public SelfDefineGroupDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Attached after InitializeComponent so the check runs for every close of the dialog.
			this.FormClosing +=new System.Windows.Forms.FormClosingEventHandler(SelfDefineGroupDlg_FormClosing);
		}

		private void SelfDefineGroupDlg_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(this.selfDefineGroupControl1.IsDirty)
			{
				DialogResult b=MessageBox.Show(this,"自定义分组内容改变，是否保存？","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Asterisk);
				if(b==DialogResult.Yes)
				{
					this.selfDefineGroupControl1.Save();
				}
				else if(b==DialogResult.Cancel)
				{
					// Cancelling the close keeps the dialog open with the unsaved edits still in
					// the control.
					e.Cancel=true;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.selfDefineGroupControl1 = new ECellDesigner.SelfDefineGroupControl();
			this.SuspendLayout();
			// 
			// selfDefineGroupControl1
			// 
			this.selfDefineGroupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selfDefineGroupControl1.Location = new System.Drawing.Point(0, 0);
			this.selfDefineGroupControl1.Name = "selfDefineGroupControl1";
			this.selfDefineGroupControl1.Size = new System.Drawing.Size(817, 482);
			this.selfDefineGroupControl1.TabIndex = 0;
			// 
			// SelfDefineGroupDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(817, 482);
			this.Controls.Add(this.selfDefineGroupControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelfDefineGroupDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "自定义分组";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

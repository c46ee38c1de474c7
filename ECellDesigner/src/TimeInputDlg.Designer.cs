namespace ECellDesigner
{
	partial class TimeInputDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radButton1 = new Telerik.WinControls.UI.RadButton();
			this.radButton2 = new Telerik.WinControls.UI.RadButton();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.radDateTimePicker1 = new Telerik.WinControls.UI.RadDateTimePicker();
			this.radDateTimePicker2 = new Telerik.WinControls.UI.RadDateTimePicker();
			this.radDropDownButton1 = new Telerik.WinControls.UI.RadDropDownButton();
			this.radDropDownButton2 = new Telerik.WinControls.UI.RadDropDownButton();
			this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
			this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
			((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radDropDownButton2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// radButton1
			// 
			this.radButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButton1.Location = new System.Drawing.Point( 203, 101 );
			this.radButton1.Name = "radButton1";
			this.radButton1.Size = new System.Drawing.Size( 78, 25 );
			this.radButton1.TabIndex = 0;
			this.radButton1.Text = "确定";
			this.radButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.radButton1.Click += new System.EventHandler( this.radButton1_Click );
			// 
			// radButton2
			// 
			this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.radButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radButton2.Location = new System.Drawing.Point( 309, 101 );
			this.radButton2.Name = "radButton2";
			this.radButton2.Size = new System.Drawing.Size( 78, 25 );
			this.radButton2.TabIndex = 0;
			this.radButton2.Text = "取消";
			this.radButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.radButton2.Click += new System.EventHandler( this.radButton2_Click );
			// 
			// radLabel1
			// 
			this.radLabel1.Location = new System.Drawing.Point( 15, 27 );
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new System.Drawing.Size( 62, 16 );
			this.radLabel1.TabIndex = 1;
			this.radLabel1.Text = "radLabel1";
			this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radDateTimePicker1
			// 
			this.radDateTimePicker1.AutoSize = true;
			this.radDateTimePicker1.Checked = true;
			this.radDateTimePicker1.Culture = new System.Globalization.CultureInfo( "zh-CN" );
			this.radDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
			this.radDateTimePicker1.Location = new System.Drawing.Point( 88, 21 );
			this.radDateTimePicker1.MaxDate = new System.DateTime( 9998, 12, 31, 0, 0, 0, 0 );
			this.radDateTimePicker1.MinDate = new System.DateTime( 1753, 1, 1, 0, 0, 0, 0 );
			this.radDateTimePicker1.Name = "radDateTimePicker1";
			this.radDateTimePicker1.Size = new System.Drawing.Size( 205, 23 );
			this.radDateTimePicker1.TabIndex = 2;
			this.radDateTimePicker1.Text = "radDateTimePicker1";
			this.radDateTimePicker1.Value = new System.DateTime( 2008, 5, 19, 21, 37, 3, 235 );
			this.radDateTimePicker1.ValueChanged += new System.EventHandler( this.radDateTimePicker1_ValueChanged );
			// 
			// radDateTimePicker2
			// 
			this.radDateTimePicker2.AutoSize = true;
			this.radDateTimePicker2.Checked = true;
			this.radDateTimePicker2.Culture = new System.Globalization.CultureInfo( "zh-CN" );
			this.radDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Long;
			this.radDateTimePicker2.Location = new System.Drawing.Point( 88, 56 );
			this.radDateTimePicker2.MaxDate = new System.DateTime( 9998, 12, 31, 0, 0, 0, 0 );
			this.radDateTimePicker2.MinDate = new System.DateTime( 1753, 1, 1, 0, 0, 0, 0 );
			this.radDateTimePicker2.Name = "radDateTimePicker2";
			this.radDateTimePicker2.Size = new System.Drawing.Size( 205, 23 );
			this.radDateTimePicker2.TabIndex = 2;
			this.radDateTimePicker2.Text = "radDateTimePicker1";
			this.radDateTimePicker2.Value = new System.DateTime( 2008, 5, 19, 21, 37, 3, 235 );
			this.radDateTimePicker2.ValueChanged += new System.EventHandler( this.radDateTimePicker2_ValueChanged );
			// 
			// radDropDownButton1
			// 
			this.radDropDownButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radDropDownButton1.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
			this.radDropDownButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radDropDownButton1.Location = new System.Drawing.Point( 299, 24 );
			this.radDropDownButton1.Name = "radDropDownButton1";
			this.radDropDownButton1.Size = new System.Drawing.Size( 90, 18 );
			this.radDropDownButton1.TabIndex = 3;
			this.radDropDownButton1.Text = "高级";
			this.radDropDownButton1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// radDropDownButton2
			// 
			this.radDropDownButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
			this.radDropDownButton2.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
			this.radDropDownButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.radDropDownButton2.Location = new System.Drawing.Point( 299, 58 );
			this.radDropDownButton2.Name = "radDropDownButton2";
			this.radDropDownButton2.Size = new System.Drawing.Size( 90, 18 );
			this.radDropDownButton2.TabIndex = 4;
			this.radDropDownButton2.Text = "高级";
			this.radDropDownButton2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.radDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			// 
			// radTextBox1
			// 
			this.radTextBox1.AcceptsReturn = false;
			this.radTextBox1.AcceptsTab = false;
			this.radTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.radTextBox1.HideSelection = true;
			this.radTextBox1.Location = new System.Drawing.Point( 88, 22 );
			this.radTextBox1.MaxLength = 32767;
			this.radTextBox1.Modified = false;
			this.radTextBox1.Multiline = false;
			this.radTextBox1.Name = "radTextBox1";
			this.radTextBox1.NullText = "";
			this.radTextBox1.Padding = new System.Windows.Forms.Padding( 2, 2, 2, 3 );
			this.radTextBox1.PasswordChar = '\0';
			this.radTextBox1.ReadOnly = true;
			this.radTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.radTextBox1.SelectedText = "";
			this.radTextBox1.SelectionLength = 0;
			this.radTextBox1.SelectionStart = 0;
			this.radTextBox1.ShortcutsEnabled = true;
			this.radTextBox1.Size = new System.Drawing.Size( 188, 21 );
			this.radTextBox1.TabIndex = 5;
			this.radTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.radTextBox1.WordWrap = true;
			// 
			// radTextBox2
			// 
			this.radTextBox2.AcceptsReturn = false;
			this.radTextBox2.AcceptsTab = false;
			this.radTextBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.radTextBox2.HideSelection = true;
			this.radTextBox2.Location = new System.Drawing.Point( 88, 57 );
			this.radTextBox2.MaxLength = 32767;
			this.radTextBox2.Modified = false;
			this.radTextBox2.Multiline = false;
			this.radTextBox2.Name = "radTextBox2";
			this.radTextBox2.NullText = "";
			this.radTextBox2.Padding = new System.Windows.Forms.Padding( 2, 2, 2, 3 );
			this.radTextBox2.PasswordChar = '\0';
			this.radTextBox2.ReadOnly = true;
			this.radTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.radTextBox2.SelectedText = "";
			this.radTextBox2.SelectionLength = 0;
			this.radTextBox2.SelectionStart = 0;
			this.radTextBox2.ShortcutsEnabled = true;
			this.radTextBox2.Size = new System.Drawing.Size( 188, 21 );
			this.radTextBox2.TabIndex = 6;
			this.radTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.radTextBox2.WordWrap = true;
			// 
			// TimeInputDlg
			// 
			this.AcceptButton = this.radButton1;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.radButton2;
			this.ClientSize = new System.Drawing.Size( 401, 138 );
			this.Controls.Add( this.radTextBox2 );
			this.Controls.Add( this.radTextBox1 );
			this.Controls.Add( this.radDropDownButton2 );
			this.Controls.Add( this.radDropDownButton1 );
			this.Controls.Add( this.radDateTimePicker2 );
			this.Controls.Add( this.radDateTimePicker1 );
			this.Controls.Add( this.radLabel1 );
			this.Controls.Add( this.radButton2 );
			this.Controls.Add( this.radButton1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TimeInputDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择日期";
			((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radDateTimePicker2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radDropDownButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radDropDownButton2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radTextBox2)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private Telerik.WinControls.UI.RadButton radButton1;
		private Telerik.WinControls.UI.RadButton radButton2;
		private Telerik.WinControls.UI.RadLabel radLabel1;
		private Telerik.WinControls.UI.RadDateTimePicker radDateTimePicker1;
		private Telerik.WinControls.UI.RadDateTimePicker radDateTimePicker2;
		private Telerik.WinControls.UI.RadDropDownButton radDropDownButton1;
		private Telerik.WinControls.UI.RadDropDownButton radDropDownButton2;
		private Telerik.WinControls.UI.RadTextBox radTextBox1;
		private Telerik.WinControls.UI.RadTextBox radTextBox2;
	}
}

/*
 * Offers a picker of database servers: one shared dialog whose list is refilled from the bill
 * server's server-computer list each time it is fetched. The OK button stays disabled until a row
 * is selected. OK, or a double-click on a selected row, closes the dialog with DialogResult.OK and
 * stores the chosen row's text in Sel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELRILOR.BusinessPackage;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public class DBServerListDlg : Form
    {
        /// <summary>
        /// 静态唯一对象
        /// </summary>
        static DBServerListDlg s_instance;

        /// <summary>
        /// Text of the chosen list row. Only the OK path sets it, so read it after the dialog
        /// returns OK.
        /// </summary>
        public string Sel;

        private IContainer components;
        private RadListBox radListBox1;
        private RadLabel radLabel1;
        private RadButton radButton1;

        /// <summary>
        /// 单例模式，构造函数是私有的。
        /// </summary>
        DBServerListDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 全局访问点
        /// </summary>
        public static DBServerListDlg Singleton
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new DBServerListDlg();
                }
                // Runs on every access, not just on creation, so each caller sees a freshly
                // reloaded server list.
                s_instance.init();
                return s_instance;
            }
        }

        void init()
        {
            radListBox1.Items.Clear();
            List<object> obj = ServerHelper.Instance.BillServer.GetServerComputer();
            foreach (object o in obj)
            {
                // Each returned object is shown by its ToString text.
                radListBox1.Items.Add(new RadListBoxItem() { Text = o.ToString() });
            }
        }

        private void radListBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // This guard keeps the OK handler from indexing with -1 when a double-click lands off
            // a row.
            if (radListBox1.SelectedIndex == -1)
            {
                return;
            }
            radButton1_Click(sender, e);
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
            Sel = radListBox1.Items[radListBox1.SelectedIndex].Text;
        }

        private void radListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            radButton1.Enabled = radListBox1.SelectedIndex != -1;
        }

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
            this.radListBox1 = new RadListBox();
            this.radLabel1 = new RadLabel();
            this.radButton1 = new RadButton();
            ((ISupportInitialize)(this.radListBox1)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.radButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // radListBox1
            // 
            this.radListBox1.Location = new Point(43, 33);
            this.radListBox1.Name = "radListBox1";
            this.radListBox1.Size = new Size(308, 293);
            this.radListBox1.TabIndex = 0;
            this.radListBox1.MouseDoubleClick += new MouseEventHandler(this.radListBox1_MouseDoubleClick);
            this.radListBox1.SelectedIndexChanged += new EventHandler(this.radListBox1_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new Point(43, 9);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(118, 18);
            this.radLabel1.TabIndex = 1;
            this.radLabel1.Text = "选一个数据库服务器";
            this.radLabel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // radButton1
            // 
            this.radButton1.DisplayStyle = DisplayStyle.ImageAndText;
            this.radButton1.Enabled = false;
            this.radButton1.ImageAlignment = ContentAlignment.MiddleLeft;
            this.radButton1.Location = new Point(282, 347);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new Size(75, 23);
            this.radButton1.TabIndex = 2;
            this.radButton1.Text = "确定";
            this.radButton1.TextAlignment = ContentAlignment.MiddleCenter;
            this.radButton1.TextImageRelation = TextImageRelation.Overlay;
            this.radButton1.Click += new EventHandler(this.radButton1_Click);
            // 
            // DBServerListDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(395, 382);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radListBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBServerListDlg";
            this.Text = "数据库服务器列表";
            ((ISupportInitialize)(this.radListBox1)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.radButton1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

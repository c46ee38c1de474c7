using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
	public class VldFunMenu : OcxForm
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
        private RadDropDownMenu radDropDownMenu1;
		#endregion

		private MainForm _mainform;

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.radDropDownMenu1 = new RadDropDownMenu();
			((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).BeginInit();
			this.SuspendLayout();
			// 
			// radDropDownMenu1
			// 
			this.radDropDownMenu1.AnimationEnabled = false;
			this.radDropDownMenu1.AnimationFrames = 4;
			this.radDropDownMenu1.EasingType = Telerik.WinControls.RadEasingType.Default;
			this.radDropDownMenu1.Location = new System.Drawing.Point(0, 0);
			this.radDropDownMenu1.Maximum = new System.Drawing.Size(0, 0);
			this.radDropDownMenu1.Minimum = new System.Drawing.Size(0, 0);
			this.radDropDownMenu1.Name = "radDropDownMenu1";
			// 
			// 
			// 
			this.radDropDownMenu1.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.radDropDownMenu1.RootElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.radDropDownMenu1.Size = new System.Drawing.Size(2, 2);
            this.radDropDownMenu1.TabIndex = 0;
			this.radDropDownMenu1.Text = "radDropDownMenu1";
            this.radDropDownMenu1.Visible = false;
			// 
			// VldFun
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 268);
			this.Name = "VldFunMenu";
			this.Text = "VldFunMenu";
			((System.ComponentModel.ISupportInitialize)(this.radDropDownMenu1)).EndInit();
			this.ResumeLayout(false);

		}

		#region Event Handler
		public VldFunMenu(MainForm mainform)
		{
			this.InitializeComponent();
			_mainform = mainform;
			this.init();
		}
		private void init()
		{
			this.createTopMeunItem("自动求和");
			this.createTopMeunItem("财务");
			this.createTopMeunItem("逻辑");
			this.createTopMeunItem("文本");
			this.createTopMeunItem("日期和时间");
			this.createTopMeunItem("查找与引用");
			this.createTopMeunItem("数学和三角函数");
			this.createTopMeunItem("其它");
			this.createTopMeunItem("环境函数");
        }
        private void definegetfun_Click(object sender, EventArgs e)
        {
            defineGetNumberFun();
        }
		private RadMenuItem createTopMeunItem(string ss)
		{
			RadMenuItem item = this.createMenuItem(ss);
			this.radDropDownMenu1.Items.Add(item);

            if (ss == "取数函数")
            {
                return item;
            }
            else
            {
                foreach (Functions fs in this._mainform.Funcs.Where((p) => { return p.Category == ss; }))
                {
                    foreach (FunctionDetail fd in fs.Funcs)
                    {
                        RadMenuItem rm = this.createMenuItem(fd,0);
                        item.Items.Add(rm);
                    }
                    break;
                }
            }
            return item;
		}
		private RadMenuItem createMenuItem(string ss)
		{
			RadMenuItem item = new RadMenuItem();
			item.Class = "RadMenuItem";
			item.HasTwoColumnDropDown = false;
			item.IsMainMenuItem = false;
			item.Text = ss;
			item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			return item;
		}
		private RadMenuItem createMenuItem(FunctionDetail fd,int type)
		{
			RadMenuItem item = new RadMenuItem();
			item.Class = "RadMenuItem";
            item.ToolTipText = fd.Remark;
			item.HasTwoColumnDropDown = false;
			item.IsMainMenuItem = false;
            item.Tag = fd;
			item.Text = fd.FunctionName;
			item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			item.Click += new EventHandler(this.cellFuncMenuItem_Click);
			return item;
		}
		private static VldFunMenu _instance;

		public static VldFunMenu Singleton
		{
			get
			{
				if (_instance == null)
				{
					_instance = new VldFunMenu(MainForm.Instance);
				}
				return _instance;
			}
		}
        private RadTextBoxItem _binding;
        public void ShowMenu(Telerik.WinControls.RadItem item)
        {
            RadMenuItem gefun = null;
            if (this.radDropDownMenu1.Items.Count == 10)
            {
                this.radDropDownMenu1.Items.RemoveAt(9);
            }
            gefun = this.createTopMeunItem("取数函数");
            this.fillFun(gefun);
            if (gefun.Items.Count!=0)
            gefun.Items.Add(new RadMenuSeparatorItem());
            RadMenuItem definegetfun = this.createMenuItem("定义取数函数");
            definegetfun.Click += new EventHandler(this.definegetfun_Click);
            gefun.Items.Add(definegetfun);
            this.radDropDownMenu1.Show(item, 0, RadDirection.Down);
        }

        private void defineGetNumberFun()
        {
            if (ModelessManager.S_Singleton.ActiveDlgHandle != null) return;
            IUserFun iuf = MainForm.Instance.ActivePage() as IUserFun;
            if (iuf == null) return;
            SetAutoNumberDlg snAutoNumberDlg = new SetAutoNumberDlg(iuf, _binding);
            ModelessManager.S_Singleton.SetActiveModelessDlg(snAutoNumberDlg, UIForbid.取数函数);
            if (MainForm.Instance.ActivePage() is ReportView)
            {
                snAutoNumberDlg.IsUsedForReport = true;
            }
            MainForm.Instance.OnCellPicker += new CellPickerEventHandle(snAutoNumberDlg.cellPickerEvent);
            snAutoNumberDlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(dlg_FormClosed);
            snAutoNumberDlg.Show(this);
        }

        private void cellFuncMenuItem_Click(Object sender, EventArgs e)
        {
            if (ModelessManager.S_Singleton.ActiveDlgHandle != null) return;
            RadMenuItem item = sender as RadMenuItem;
            FunctionDetail fd = item.Tag as FunctionDetail;
            FunctionParameterDlg dlg = new FunctionParameterDlg(fd, _binding);
            ModelessManager.S_Singleton.SetActiveModelessDlg(dlg, UIForbid.函数参数指定);
            MainForm.Instance.OnCellPicker += dlg.CellPickerEvent;
            dlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(dlg_FormClosed);
            dlg.Show(MainForm.Instance);
        }

        private void dlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            ModelessManager.S_Singleton.Clear();
            MainForm.Instance.ClearCellPickerEventHandle();
        }
        private RadMenuItem createMenuItem(string ss, IUserFun iuf)
        {
            RadMenuItem item = new RadMenuItem();
            item.Class = "RadMenuItem";
            item.HasTwoColumnDropDown = false;
            item.IsMainMenuItem = false;
            item.Text = ss;
            item.Tag = iuf;
            item.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            item.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            item.Click += new EventHandler(this.userdefineFuncMenuItem_Click);
            return item;
        }

        private void userdefineFuncMenuItem_Click(Object sender, EventArgs e)
        {
            if (ModelessManager.S_Singleton.ActiveDlgHandle != null) return;
            RadMenuItem item = sender as RadMenuItem;
            IUserFun iuf = item.Tag as IUserFun;
            if (iuf == null) return;
            FunctionDetail fd = iuf.UserFunInfo.ToFunctionDetail(item.Text);
            if (fd == null) return;
            AxCELL50Lib_ECELL.AxCell axCell = (MainForm.Instance.ActivePage() as CellBasePage).BillCell.CellControl;
            if (fd.Params.Count > 0)
            {
                FunctionParameterDlg dlg = new FunctionParameterDlg(fd,_binding);
                ModelessManager.S_Singleton.SetActiveModelessDlg(dlg, UIForbid.函数参数指定);
                MainForm.Instance.OnCellPicker += dlg.CellPickerEvent;
                dlg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(dlg_FormClosed);
                dlg.Show(MainForm.Instance);
            }
            else
            {
                axCell.SetFormula(axCell.GetCurrentCol(), axCell.GetCurrentRow(), 0, item.Text + "()");
            }
        }

		private void fillFun(RadMenuItem getfun)
		{
            CellBasePage cellpage = MainForm.Instance.ActivePage() as CellBasePage;
            if (cellpage != null)
            {
                IUserFun iuf = cellpage;
                if (iuf == null) return;
                string str1 = cellpage.BillCell.CellControl.GetFunNames("取数函数");
                IList<string> funcNames = str1.Split(new char[] { '\n' });

                if (funcNames.Count > 30)
                {
                    Dictionary<string, int> funcindex = new Dictionary<string, int>();
                    int rows = funcNames.Count / 30;
                    if (funcNames.Count % 30 != 0) rows++;
                    for (int i = 0; i < rows; i++)
                    {
                        RadMenuItem rm_child = createMenuItem("取数函数分组" + (i + 1));
                        getfun.Items.Add(rm_child);
                        int j = 0;
                        foreach (string s in funcNames)
                        {
                            if (!string.IsNullOrEmpty(s))
                            {
                                if (!funcindex.ContainsKey(s))
                                {
                                    RadMenuItem rm = this.createMenuItem(s, iuf);
                                    rm_child.Items.Add(rm);
                                    funcindex.Add(s, j);
                                    j++;
                                    if (j >= 30) break;
                                }
                            }

                        }
                    }
                    return;
                }

                foreach (string s in funcNames)
                {

                    if (!string.IsNullOrEmpty(s))
                    {
                        RadMenuItem rm = this.createMenuItem(s, iuf);
                        getfun.Items.Add(rm);
                    }

                }
            }
            

        }
		#endregion
        internal void Binding(RadTextBoxItem textBox)
        {
            _binding = textBox;
        }
	}
}

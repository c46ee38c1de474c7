/*
 * Lets the user fill one or two input slots, each with a date or time from a picker, a system
 * function name from a dropdown, or a user function created through another dialog. Each slot
 * pairs a picker with a read-only text box that mirrors it, plus a Guid field that holds a user
 * function id. The TypeN and TimeN getters work out what the slot holds, in a set order. A
 * non-empty Guid gives 2 and the Guid string. A text box that differs from the picker's formatted
 * date gives 1 and that text. Otherwise they give 0 and the picker value.
 */
using System;
using System.Windows.Forms;

namespace ECellDesigner
{
	public partial class TimeInputDlg : Form
	{
		/// <summary>
		/// A single instance is shared and reused; IniTimeInput does not itself clear _funid1,
		/// _funid2 or the text boxes.
		/// </summary>
		private static TimeInputDlg s_instance;
		private IUserFun _iuserFun;

		/// <summary>
		/// Creates the dialog on the first call only, then reconfigures it on every call; iuf is
		/// used for function lookups and deletions.
		/// </summary>
		public static TimeInputDlg Singleton(int nInputCount, bool bTime, IUserFun iuf)
		{
			if (s_instance == null)
				s_instance = new TimeInputDlg();
			s_instance.IniTimeInput(nInputCount, bTime, iuf);
			return s_instance;
		}

		/// <summary>
		/// Empty means the slot holds no user function; the ValueChanged handlers and cbi_Click set
		/// it back to Empty.
		/// </summary>
		private Guid _funid1 = Guid.Empty;
		private Guid _funid2 = Guid.Empty;

		private TimeInputDlg()
		{
			InitializeComponent();
			initComboBox(radDropDownButton1);
			initComboBox(radDropDownButton2);
		}

		/// <summary>
		/// A count of 1 hides the second slot and sets the first to today; any other count shows
		/// both slots, with the first set to yesterday and the second to today. A bTime of true
		/// switches both pickers to Time format; false leaves whatever format they already had.
		/// </summary>
		public void IniTimeInput( int nInputCount, bool bTime, IUserFun iuf )
		{
			
			_iuserFun = iuf;
			if (nInputCount == 1)
			{
				this.radDateTimePicker2.Visible = false;
				this.radDropDownButton2.Visible = false;
				this.radTextBox2.Visible = false;
				this.radDateTimePicker1.Value = DateTime.Today;
			}
			else
			{
				this.radDateTimePicker2.Visible = true;
				this.radDropDownButton2.Visible = true;
				this.radTextBox2.Visible = true;
				this.radDateTimePicker1.Value = DateTime.Today.AddDays( -1 );
				this.radDateTimePicker2.Value = DateTime.Today;
			}

			if (bTime)
			{
				this.radDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
				this.radDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;

				
			}

			
		}

		public string Title
		{
			set { this.radLabel1.Text = value; }
		}

		public Int16 Type1
		{
			get
			{
				if (_funid1 != Guid.Empty)
					return 2;
                // Example: the picker holds 2008-05-19, which formats as "2008年5月19日". If
                // cbi_Click has put a system function name in the text box, the two differ, so
                // this returns 1.
                if (this.radTextBox1.Text != _formatDateTime(this.radDateTimePicker1.Value))
					return 1;
				return 0;
			}
		}

		public string Time1
		{
			get
			{
				if (_funid1 != Guid.Empty)
					return _funid1.ToString();
                if (this.radTextBox1.Text != _formatDateTime(this.radDateTimePicker1.Value))
                    return this.radTextBox1.Text;
                // The date is returned through DateTime.ToString, so it is formatted in the
                // current culture.
                return this.radDateTimePicker1.Value.ToString();
			}
			set
			{
				// The value is tried as a date first. Otherwise it is tried as a Guid, whose
				// constructor throws on text that is not a Guid. That case lands in the catch,
				// which keeps the raw text as a system function name. A Guid whose lookup returns
				// null changes nothing. Only the first entry of UserFunList is used.
				DateTime dt = DateTime.Now;
				if (DateTime.TryParse(value, out dt))
				{
					this.radDateTimePicker1.Value = dt;
				}
				else
				{
					try
					{
						Guid funId = new Guid(value);
						UserFunInfo info = _iuserFun.GetUserFunByFunID(funId);
						if (info != null)
						{
							this.radTextBox1.Text = info.UserFunList[0].Name;
							_funid1 = info.UserFunList[0].Id;
						}
					}
					catch (Exception)
					{
						this.radTextBox1.Text = value;
						_funid1 = Guid.Empty;
					}

				}
			}
		}

		/// <summary>
		/// Works the same way as Type1, for the second slot.
		/// </summary>
		public Int16 Type2
		{
			get
			{
				if (_funid2 != Guid.Empty)
					return 2;
                if (this.radTextBox2.Text != _formatDateTime(this.radDateTimePicker2.Value))
					return 1;
				return 0;
			}
		}

		public string Time2
		{
			get
			{
				if (_funid2 != Guid.Empty)
					return _funid2.ToString();
                if (this.radTextBox2.Text != _formatDateTime(this.radDateTimePicker2.Value))
                    return this.radTextBox2.Text;
                return this.radDateTimePicker2.Value.ToString();
			}
			set
			{
				// Works the same way as the Time1 setter, for the second slot.
				DateTime dt = DateTime.Now;
				if (DateTime.TryParse( value, out dt ))
				{
					this.radDateTimePicker2.Value = dt;
				}
				else
				{
					try
					{
						Guid funId = new Guid(value);
						UserFunInfo info = _iuserFun.GetUserFunByFunID(funId);
						if (info != null)
						{
							this.radTextBox2.Text = info.UserFunList[0].Name;
							_funid2 = info.UserFunList[0].Id;
						}
					}
					catch (Exception)
					{
						this.radTextBox2.Text = value;
						_funid2 = Guid.Empty;
					}

				}
			}
		}

		private void radButton1_Click(object sender, EventArgs e)
		{
			// Reads the text typed into the picker's hosted TextBox, since typed text may not yet
			// be in Value. If parsing changes Value, the ValueChanged handler clears that slot's
			// function id.
			string strdate = (this.radDateTimePicker1.DateTimePickerElement.TextBoxElement.TextBoxItem.HostedControl as TextBox).Text;
			DateTime dt;
			if (DateTime.TryParse(strdate, out dt))
			{
				this.radDateTimePicker1.Value = dt;
			}
			strdate = (this.radDateTimePicker2.DateTimePickerElement.TextBoxElement.TextBoxItem.HostedControl as TextBox).Text;
			if (DateTime.TryParse(strdate, out dt))
			{
				this.radDateTimePicker2.Value = dt;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void radButton2_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Tag records the owning dropdown, so the shared click handlers know which slot to fill.
		/// </summary>
		private void initComboBox(Telerik.WinControls.UI.RadDropDownButton radDropDownButton)
		{
			//预定义系统取数函数			
            foreach (FunctionDetail item in MainForm.Instance.GetNoParamSysFun())
			{
				Telerik.WinControls.UI.RadMenuItem m = new Telerik.WinControls.UI.RadMenuItem(item.FunctionName);
				m.Click += new EventHandler(cbi_Click);
				m.Tag = radDropDownButton;
				radDropDownButton.Items.Add( m );
			}
			radDropDownButton.Items.Add(new Telerik.WinControls.UI.RadMenuSeparatorItem());
			//增加取数函数
			Telerik.WinControls.UI.RadMenuItem mti = new Telerik.WinControls.UI.RadMenuItem("取数函数");
			mti.Click += new EventHandler(tishu_Click);
			mti.Tag = radDropDownButton;
			radDropDownButton.Items.Add(mti);
		}

		private void cbi_Click(object sender, EventArgs e)
		{
			// Choosing a system function stores its name and clears the Guid, so the slot reads as
			// type 1.
			Telerik.WinControls.UI.RadMenuItem m = sender as Telerik.WinControls.UI.RadMenuItem;
			Telerik.WinControls.UI.RadDropDownButton radDropDownButton = m.Tag as Telerik.WinControls.UI.RadDropDownButton;

			if (radDropDownButton == this.radDropDownButton1)
			{
				this.radTextBox1.Text = m.Text;
				_funid1 = Guid.Empty;
			}
			else
			{
				this.radTextBox2.Text = m.Text;
				_funid2 = Guid.Empty;
			}
		}

		private void tishu_Click(object sender, EventArgs e)
		{
			Telerik.WinControls.UI.RadMenuItem m = sender as Telerik.WinControls.UI.RadMenuItem;
			Telerik.WinControls.UI.RadDropDownButton radDropDownButton = m.Tag as Telerik.WinControls.UI.RadDropDownButton;

			// On OK, any user function already held by the slot is deleted through _iuserFun
			// before the new id replaces it. On cancel, nothing changes.
			SetAutoNumberDlg dlg = new SetAutoNumberDlg(_iuserFun);
			dlg.IsUsedForReport = true;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				if (radDropDownButton == this.radDropDownButton1)
				{
					this.radTextBox1.Text = dlg.FunInfo.Name;
					if (_funid1 != Guid.Empty)
					{
						_iuserFun.DelteByFunId(_funid1);
					}
					_funid1 = dlg.FunInfo.Id;
				}
				else
				{
					this.radTextBox2.Text = dlg.FunInfo.Name;
					if (_funid2 != Guid.Empty)
					{
						_iuserFun.DelteByFunId(_funid2);
					}
					_funid2 = dlg.FunInfo.Id;
				}
			}
		}

        private string _formatDateTime(DateTime dt)
        {
            // No zero padding: 2008-05-09 becomes "2008年5月9日". The TypeN and TimeN getters compare
            // against this string.
            return string.Format("{0}年{1}月{2}日", dt.Year, dt.Month, dt.Day);
        }
	
		private void radDateTimePicker1_ValueChanged(object sender, EventArgs e)
		{
			// Picking a new date turns the slot back into a plain date.
			_funid1 = Guid.Empty;
            this.radTextBox1.Text = _formatDateTime(this.radDateTimePicker1.Value);
		}

		private void radDateTimePicker2_ValueChanged(object sender, EventArgs e)
		{
			_funid2 = Guid.Empty;
            this.radTextBox2.Text = _formatDateTime(this.radDateTimePicker2.Value);
		}
	}
}

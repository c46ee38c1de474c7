/*
 * A fixed-size dialog asks for horizontal or vertical ordering; OK or Cancel sets DialogResult and
 * closes it, after which the caller reads IsHorizon.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class SortConfigDlg : Form
    {
        public SortConfigDlg()
        {
            InitializeComponent();
        }

        //确定
        private void radButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //取消
        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        public bool IsHorizon
        {
            get
            {
                // True only when the horizontal option, on by default, is selected.
                if (radRadioButton1.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) return true;
                return false;
            }
        }
    }
}

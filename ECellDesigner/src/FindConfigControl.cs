/*
 * Maps a FindUIParam to and from the search options shown in this control. LoadCfg pushes the four
 * flags into the radio buttons and check boxes, and the four read-only properties read them back
 * from the controls' toggle states. SaveCfg copies those properties into a caller-supplied
 * FindUIParam, so the control keeps no separate copy of the settings.
 */
using System.Windows.Forms;

namespace ECellDesigner
{
    public partial class FindConfigControl : UserControl
    {
        public FindConfigControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// param must not be null, since each flag is read from it directly. For each radio pair
        /// only the chosen button is set to On and its partner is not touched here, while both
        /// check boxes are set explicitly on or off.
        /// </summary>
        public void LoadCfg(FindUIParam param)
        {
            if (param.IsUp)
            {
                this.radRadioButton3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            else
            {
                this.radRadioButton4.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }

            if (param.IsSearchByRow)
            {
                this.radRadioButton1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            else
            {
                this.radRadioButton2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            if (param.IsMatchCase)
            {
                radCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            else
            {
                radCheckBox1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }

            if (param.IsMatchWholeWord)
            {
                radCheckBox2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            else
            {
                radCheckBox2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Writes into the passed object rather than returning a new one, so the caller's instance
        /// changes, and the values come from the live control state through the properties below.
        /// </summary>
        public void SaveCfg(FindUIParam param)
        {
            param.IsUp = this.IsUp;
            param.IsSearchByRow = this.IsSearchByRow;
            param.IsMatchCase = this.IsMatchCase;
            param.IsMatchWholeWord = this.IsMatchWholeWord;
        }

        /// <summary>
        /// True only when radRadioButton3 is on; radRadioButton4 is never read here.
        /// </summary>
        public bool IsUp
        {
            get
            {
                return radRadioButton3.ToggleState
                    == Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        /// <summary>
        /// Likewise depends on radRadioButton1 alone; radRadioButton2 is never read.
        /// </summary>
        public bool IsSearchByRow
        {
            get
            {
                return radRadioButton1.ToggleState
                    == Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        public bool IsMatchCase
        {
            get
            {
                return radCheckBox1.ToggleState
                    == Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        public bool IsMatchWholeWord
        {
            get
            {
                return radCheckBox2.ToggleState
                    == Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

    }
}

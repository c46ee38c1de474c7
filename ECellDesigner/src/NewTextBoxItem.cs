/*
 * A text box item whose Enabled setter also toggles read-only and swaps the background between
 * white and light gray. Disabling it clears the text.
 */
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
namespace ECellDesigner
{
    class NewTextBoxItem:RadTextBoxItem
    {
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                ReadOnly = !value;
                BackColor = value ? Color.White : Color.FromArgb(200, 200, 200);
                Text = value ? Text : "";
                base.Enabled = value;
            }
        }
    }
}

/*
 * Combo box item drawn flat: its fill and border colours are all set to RGB 221, 231, 238, the
 * border has zero width, and every event bubbling through it is cancelled.
 */
using System.Drawing;
using System.Windows.Forms;
using AxCELL50Lib_ECELL;
using Telerik.WinControls.UI;
using Telerik.WinControls.Docking;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;

namespace ECellDesigner
{
    public class FixedComboBoxItem : RadComboBoxItem
    {
        /// <summary>
        /// Relies on child 0 being a FillPrimitive and child 1 a BorderPrimitive. Any other child
        /// type makes the as-cast null and the assignment throws NullReferenceException.
        /// </summary>
        public FixedComboBoxItem()
            : base()
        {
            (GetChildAt(1) as BorderPrimitive).ForeColor = Color.FromArgb(221, 231, 238);
            (GetChildAt(1) as BorderPrimitive).ForeColor2 = Color.FromArgb(221, 231, 238);
            (GetChildAt(1) as BorderPrimitive).ForeColor3 = Color.FromArgb(221, 231, 238);
            (GetChildAt(1) as BorderPrimitive).ForeColor4 = Color.FromArgb(221, 231, 238);

            (GetChildAt(0) as FillPrimitive).BackColor = Color.FromArgb(221, 231, 238);
            (GetChildAt(0) as FillPrimitive).BackColor2 = Color.FromArgb(221, 231, 238);
            (GetChildAt(0) as FillPrimitive).BackColor3 = Color.FromArgb(221, 231, 238);
            (GetChildAt(0) as FillPrimitive).BackColor4 = Color.FromArgb(221, 231, 238);
            (GetChildAt(1) as BorderPrimitive).Width = 0;
        }
        /// <summary>
        /// Marks each bubbled event as cancelled and skips the base call, so events from inside the
        /// item go no further.
        /// </summary>
        public override void RaiseBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            args.Canceled = true;
        }
    }
}

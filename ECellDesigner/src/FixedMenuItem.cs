/*
 * Menu item with an RGB 221, 231, 238 fill and border colour and a zero-width border. Clicking it
 * does nothing, and Hide and Show collapse it and make it visible again.
 */
using System;

using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using System.Drawing;

namespace ECellDesigner
{
    public class FixedMenuItem : RadMenuItem
    {
        /// <summary>
        /// Child 0 is cast to FillPrimitive and child 2 to BorderPrimitive; any other type there
        /// makes the cast null and the assignment throws.
        /// </summary>
        public FixedMenuItem()
            : base()
        {
            (GetChildAt(2) as BorderPrimitive).ForeColor = Color.FromArgb(221, 231, 238);

            (GetChildAt(0) as FillPrimitive).BackColor = Color.FromArgb(221, 231, 238);
            (GetChildAt(2) as BorderPrimitive).Width = 0;
        }

        /// <summary>
        /// Implicitly runs the parameterless base constructor first, then sets Text and applies the
        /// same styling.
        /// </summary>
        public FixedMenuItem(string ss)
        {
            Text = ss;
            (GetChildAt(2) as BorderPrimitive).ForeColor = Color.FromArgb(221, 231, 238);

            (GetChildAt(0) as FillPrimitive).BackColor = Color.FromArgb(221, 231, 238);
            (GetChildAt(2) as BorderPrimitive).Width = 0;
        }
        /// <summary>
        /// Empty override, so clicking the item runs no click handling.
        /// </summary>
        protected override void DoClick(EventArgs e)
        {
            
        }

        public void Hide()
        {
            // Collapsed rather than Hidden, so the item gives up its space in the menu.
            this.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        }

        public void Show()
        {
            this.Visibility = Telerik.WinControls.ElementVisibility.Visible;
        }
    }
}

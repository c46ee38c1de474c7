/*
 * Declares the handler signature for reference-choice selection events.
 */
using System.Windows.Forms;
using log4net;

namespace ECellDesigner
{
    public delegate void RefChooseControlSelectedEventHandler( object obj , RefChooseControlSelectedEventArgs e );
}

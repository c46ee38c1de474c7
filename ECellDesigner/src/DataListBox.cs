/*
 * Declares DropType with the values none, list and tree, and a COM-visible handler signature for
 * list-box drag-and-drop events.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using log4net;

namespace ECellDesigner
{
    public enum DropType { none , list , tree };
    [Serializable]
    [ComVisible( true )]
    public delegate void ListBoxDragDropEventHandler( object sender , ListBoxDragDropEventArgs e );
}

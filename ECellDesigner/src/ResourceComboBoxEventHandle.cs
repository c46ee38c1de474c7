/*
 * Declares the handler signature for resource combo box events.
 */
using System.Windows.Forms;
using log4net;

namespace ECellDesigner
{
    public delegate void ResourceComboBoxEventHandle( object sender , ResourceComboBoxEventArgs e );
}

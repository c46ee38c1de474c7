/*
 * Declares a menu contract that is shown for a given DragListBoxItem.
 */
using System.Windows.Forms;
using log4net;

namespace ECellDesigner
{
    public interface IDragListBoxItemMenu
    {
        void Show( DragListBoxItem listboxitem );
    }
}

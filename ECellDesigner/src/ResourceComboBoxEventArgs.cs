/*
 * Event data that carries a RefChooseDlg reference to its handlers.
 */
using System;


namespace ECellDesigner
{
    public class ResourceComboBoxEventArgs : EventArgs
    {
        public RefChooseDlg RefChooseDlg;
    }
}

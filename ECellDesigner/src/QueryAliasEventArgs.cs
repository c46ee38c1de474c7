/*
 * Event data carrying an alias, name, method and the current drag-list item.
 */
using System;

namespace ECellDesigner
{
    public class QueryAliasEventArgs : EventArgs
    {
        public string Alias;
        public string Name;
        public string Method;
        public DragListBoxItem CurrentListBoxItem;
    }
}

/*
 * Carries one drop between DragListBoxes: source and target lists, the dragged item, a clone to
 * insert, and whether to remove the original, all of which handlers may change.
 */
using System;
using System.Linq;

namespace ECellDesigner
{
    [Serializable]
    public class ListBoxDragDropEventArgs: System.EventArgs 
    {
        /// <summary>
        /// 拖动的发起者和目的ListBox
        /// </summary>
        public DragListBox from;
        public DragListBox to;

        /// <summary>
        /// 原item和备份item
        /// </summary>
        public DragListBoxItem src;
        public DragListBoxItem dest;

        /// <summary>
        /// 拖动后是否需要从原Listbox移除src
        /// </summary>
        public bool bRemoveSrc;

        public ListBoxDragDropEventArgs(DragListBoxItem srcItem, DragListBox fromListBox, DragListBox toListBox)
        {
            from = fromListBox;
            to = toListBox;
            src = srcItem;
            // Insertion uses this clone, never src.
            dest = (DragListBoxItem)srcItem.Clone();
            bRemoveSrc = true;
        }
    }
}

/*
 * A Telerik list box subclass that lets the user drag items to reorder them within one list or to
 * move or copy them into another DragListBox. Mouse down records the start point. Mouse move
 * tracks the item under the cursor in whichever DragListBox lies beneath it, starts a drag once
 * the system drag threshold is passed, and then moves two shared static windows: an image of the
 * dragged item and an insertion line. Mouse up runs dragInSelf or dragBetween and resets the drag
 * state. Item events are re-raised from the list, and s_instanceCount lets the last instance
 * dispose the shared windows.
 */
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Telerik.WinControls;
using System.Collections;
using System.Runtime.InteropServices;

namespace ECellDesigner
{
    public class DragListBox : RadListBox
    {
        /// <summary>
        /// The DragListBox under the screen cursor on the last mouse move, which may be another
        /// instance. It is the drop target, and it is null when the cursor is over no DragListBox.
        /// </summary>
        private DragListBox _listBoxExUnderMouse = null;
        /// <summary>
        /// Capture value saved by BeginDrag and restored by resetDragging.
        /// </summary>
        private bool _previousCaptureState;
        private bool _dragging;
        /// <summary>
        /// Set once the pointer has moved past SystemInformation.DragSize from
        /// _initialMousePosition. Cleared on every mouse up.
        /// </summary>
        private bool _isRealDrag;
        private Point _initialMousePosition;
        /// <summary>
        /// Item taken from _hoveredItem when the drag begins. It stays non-null only while a drag
        /// is active.
        /// </summary>
        private DragListBoxItem _draggedItem;
        /// <summary>
        /// Item under the cursor, highlighted with SetSelect. It can belong to the target list
        /// rather than to this one.
        /// </summary>
        private DragListBoxItem _hoveredItem;
        /// <summary>
        /// Assumed pixel height of one row, used to convert between scroll bar value and pixel
        /// offset.
        /// </summary>
        private int _itemHeight = 16;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Number of live instances, shared by all of them, so Dispose can tell when the shared
        /// windows are no longer needed.
        /// </summary>
        protected internal static int s_instanceCount = 0; 

        //按索引获取item
        public DragListBoxItem GetItemByIndex(int n)
        {
            // An index below 0 or at or past Count returns null instead of throwing. An item that
            // is not a DragListBoxItem also gives null through the as-cast.
            if (n < 0 || n >= Items.Count)
            {
                return null;
            }
            return Items[n] as DragListBoxItem;
        }

        //add item and bind event
        public void AddItem(DragListBoxItem item)
        {
            // The item is bound first, so its events and ParentListBox point at this list before
            // it is visible.
            bindItemEvent(item);
            Items.Add(item);
        }

        public void InsertItem(int index, DragListBoxItem item)
        {
            bindItemEvent(item);
            Items.Insert(index, item);
        }

        #region judge item's position
        /// <summary>
        /// MoveUp, MoveDown, MoveTop and MoveBottom do nothing for an item not in this list or
        /// already at the target end. Otherwise they call moveCore.
        /// </summary>
        public void MoveUp(DragListBoxItem item)
        {
            int itemIndex = Items.IndexOf(item);

            if (itemIndex == -1 || itemIndex == 0)
            {
                return;
            }

            moveCore(item, itemIndex - 1);
        }

        public void MoveDown(DragListBoxItem item)
        {
            int itemIndex = Items.IndexOf( item );

            if (itemIndex == -1 || itemIndex == Items.Count - 1)
            {
                return;
            }

            moveCore(item, itemIndex + 1);
        }

        public void MoveTop(DragListBoxItem item)
        {
            int itemIndex = Items.IndexOf(item);

            if (itemIndex == -1 || itemIndex == 0)
            {
                return;
            }

            moveCore(item, 0);
        }

        public void MoveBottom(DragListBoxItem item)
        {
            int itemIndex = Items.IndexOf(item);

            if (itemIndex == -1 || itemIndex == Items.Count - 1)
            {
                return;
            }

            moveCore(item, Items.Count - 1);
        }

        /// <summary>
        /// The item is removed before it is inserted, so the index counts positions in the
        /// shortened list. For example, MoveBottom with 5 items passes 4; after removal 4 items
        /// remain, so inserting at 4 appends.
        /// </summary>
        private void moveCore(DragListBoxItem item, int index)
        {
            this.SuspendLayout();
            Items.Remove(item);
            Items.Insert(index, item);
            this.ResumeLayout();
        }
        #endregion

        public DragListBox()
            : base()
        {
            // Paired with the decrement in Dispose.
            s_instanceCount++;
            InitializeComponent();
        }

        #region drag
        internal void BeginDrag()
        {
            //captures the mouse device
            _previousCaptureState = this.Capture;
            this.Capture = true;
            // The drag carries whatever item the last mouse move left hovered; OnMouseMove only
            // calls this when _hoveredItem is non-null.
            _draggedItem = _hoveredItem;
            _dragging = true;
            // The snapshot is taken after _draggedItem is set, because prepareDragDropOutlineForm
            // renders that item.
            prepareDragDropOutlineForm();
            showOutlineForm();
        }

        private void resetDragging()
        {
            // Restores capture to its state before BeginDrag and hides both shared windows,
            // leaving no item dragged.
            this.Capture = this._previousCaptureState;
            this._isRealDrag = false;
            DragListBox.S_DropOutlineForm.Hide();
            _dragging = false;
            _initialMousePosition = Point.Empty;
            _draggedItem = null;
            S_DropFeedbackForm.Hide();
        }
        #endregion
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clears the hover highlight so no row stays marked after the cursor leaves.
            if (_hoveredItem != null)
            { 
                _hoveredItem.SetSelect(false);                
            }
            
            _hoveredItem = null;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus)
            {
                Focus();
            }
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                // Only a left press sets the drag origin that IsRealDrag measures from.
                _initialMousePosition = e.Location;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing another button during a drag cancels it without dropping.
            if (_dragging && e.Button != MouseButtons.Left)
            {
                _initialMousePosition = Point.Empty;
                endDrag();
            }
            else
            {
                if (_draggedItem != null)
                {
                    if (AllowDragDropBetweenDragListBoxs || AllowDragInSelf)
                    {
                        if (_dragging)
                        {
                            if (_draggedItem != null)
                            {
                                // With no DragListBox under the cursor the drag ends without a
                                // drop.
                                if (_listBoxExUnderMouse == null)
                                {
                                    _initialMousePosition = Point.Empty;
                                    endDrag();
                                }
                                else if (Cursor.Current != Cursors.No && _hoveredItem != _draggedItem)
                                {
                                    // Both calls may be reached, but dragInSelf returns unless the
                                    // target is this list and dragBetween returns when it is, so
                                    // at most one acts. Cursors.No is set during moves by
                                    // handleDragDropCursor when the drop is not allowed.
                                    if (AllowDragInSelf)
                                    {
                                        dragInSelf();
                                    }
                                    if (AllowDragDropBetweenDragListBoxs)
                                    {
                                        dragBetween();
                                    }
                                }
                            }
                            // The drag state is reset after every mouse up that was dragging,
                            // whether or not a drop happened.
                            endDrag();
                        }
                    }
                }
            }
            _isRealDrag = false;
            base.OnMouseUp(e);

        }

        /// <summary>
        /// attach all events to each item
        /// </summary>
        /// <param name="item"></param>
        private void bindItemEvent(DragListBoxItem item)
        {
            // Unsubscribing first keeps each handler attached once, even when an item is bound
            // again, as dragBetween does after InsertItem.
            item.CheckedEvent -= new ListBoxDragDropEventHandler(itemChecked);
            item.ExpandedEvent -= new ListBoxDragDropEventHandler(itemExpanded);
            item.AscendEvent -= new ListBoxDragDropEventHandler(itemAscend);
            item.CheckedEvent += new ListBoxDragDropEventHandler(itemChecked);
            item.ExpandedEvent += new ListBoxDragDropEventHandler(itemExpanded);
            item.AscendEvent += new ListBoxDragDropEventHandler(itemAscend);
            // The owning list changes each time the item is bound into another list.
            item.ParentListBox = this;
        }

        [Category("Drag")]
        [Description("")]
        public event ListBoxDragDropEventHandler ItemExpandedEvent;
        /// <summary>
        /// Forwards the item's event with this list as sender, so subscribers see the list rather
        /// than the item.
        /// </summary>
        private void itemExpanded(object sender, ListBoxDragDropEventArgs e)
        {
            if (ItemExpandedEvent != null)
            {
                ItemExpandedEvent(this, e);
            }
        }

        [Category("Drag")]
        [Description("")]
        public event ListBoxDragDropEventHandler ItemCheckedEvent;        
        private void itemChecked(object sender, ListBoxDragDropEventArgs e)
        {
            if (ItemCheckedEvent != null)
            {
                ItemCheckedEvent(this, e);
            }
        }
 
        public event ListBoxDragDropEventHandler ItemAscendEvent;
        private void itemAscend(object sender, ListBoxDragDropEventArgs e)
        {
            if (ItemAscendEvent != null)
            {
                ItemAscendEvent(this, e);
            }
        }

        [Description("")]
        [Category("Drag")]
        public event ListBoxDragDropEventHandler BetweenListBoxsDragDrop;
        public event ListBoxDragDropEventHandler DropFinishEvent;
        
        /// <summary>
        /// Moves a copy of the dragged item into the target list. BetweenListBoxsDragDrop handlers
        /// may change esrc.dest (null cancels the insertion) or bRemoveSrc (false keeps the
        /// original) before anything changes.
        /// </summary>
        private void dragBetween()
        {
            // Drops within this list are left to dragInSelf.
            if (_listBoxExUnderMouse == this)
            {
                return;
            }
            // The first child of the root element is assumed to be the RadListBoxElement that owns
            // the scroll bar.
            RadListBoxElement viewElement = (RadListBoxElement)_listBoxExUnderMouse.RootElement.Children[0];
            //在插入元素前先BeginUpdate，使得其不直接显示在ListBox末尾再由EndUpdate转到正确位置
            _listBoxExUnderMouse.BeginUpdate();

            //要在移除元素之前触发，因为要确定item的str
            ListBoxDragDropEventArgs esrc = new ListBoxDragDropEventArgs(_draggedItem, this, _listBoxExUnderMouse);
            // Raised before removal so handlers can still read the source item while it sits in
            // this list.
            if (BetweenListBoxsDragDrop != null)
            {
                this.BetweenListBoxsDragDrop(this, esrc);
            }

            bool bInserted = false;
            
            if (_hoveredItem != null)
            {
                //determine which index the item is dragged
                Point point = _listBoxExUnderMouse.getVScrollPoint(MousePosition);
                int index = _listBoxExUnderMouse.Items.IndexOf(_hoveredItem);

                int srcIndex = Items.IndexOf( _draggedItem);

                Rectangle bounds = _hoveredItem.Bounds;

                // Drops in the lower half of the hovered row insert after it. For a row at Y 32
                // with height 16, the bottom is 48 and the midpoint 40; a scrolled point Y of 44
                // gives index + 1.
                if (bounds.Bottom - _hoveredItem.Bounds.Height / 2 < point.Y)
                {
                    index++;
                }

                if (esrc.bRemoveSrc)
                {
                    Items.Remove(_draggedItem);
                }
                
                if (esrc.dest != null)
                {
                    // A target that already holds an item with the same Id, checked also among
                    // DataListBoxItem sub-items, gets no second copy; the source is still removed
                    // if bRemoveSrc is set.
                    if (!_listBoxExUnderMouse.itemExist(esrc.dest))
                    {
                        _listBoxExUnderMouse.InsertItem(Math.Max(index, 0), esrc.dest);
                        bInserted = true;
                    }
                    //进行绑定
                    _listBoxExUnderMouse.bindItemEvent(esrc.dest);
                }
            }
            else
            {
                // Here the target's own hovered item decides the position. -1 means none, so the
                // copy is appended.
                int index = _listBoxExUnderMouse.Items.IndexOf(_listBoxExUnderMouse._hoveredItem);

                if (esrc.bRemoveSrc)
                {
                    Items.Remove(_draggedItem);
                }
                if (esrc.dest != null)
                {
                    if (!_listBoxExUnderMouse.itemExist(esrc.dest))
                    {
                        if (index == -1)
                        {
                            _listBoxExUnderMouse.AddItem(esrc.dest);
                        }
                        else
                        {
                            _listBoxExUnderMouse.InsertItem(index, esrc.dest);
                        }
                        _listBoxExUnderMouse.bindItemEvent(esrc.dest);
                        bInserted = true;
                    }
                }
            }
            // Selection and scrolling wait until EndUpdate, and only a copy actually inserted is
            // selected.
            _listBoxExUnderMouse.EndUpdate();
            if (esrc.dest != null)
            {
                if (bInserted)
                {
                    _listBoxExUnderMouse.SelectedItem = esrc.dest;
                    viewElement.ScrollElementIntoView(esrc.dest);
                }
            }

            if (DropFinishEvent != null)
            {
                // These arguments hold a fresh clone as dest, so changes handlers made to esrc are
                // not visible here.
                ListBoxDragDropEventArgs edest = new ListBoxDragDropEventArgs(_draggedItem, this, _listBoxExUnderMouse);
                this.DropFinishEvent(this, edest);
            }
        }


        /// <summary>
        /// Matches by Id, not by reference, so a clone of an item counts as the same item.
        /// </summary>
        public DragListBoxItem GetSameItem(DragListBoxItem item)
        {
            return GetSameItem(item.Id);
        }

        /// <summary>
        /// Every DragListBoxItem here must have a boxed Guid in Tag, or the unboxing cast throws.
        /// Returns the first match or null, and does not look at sub-items.
        /// </summary>
        public DragListBoxItem GetSameItemWithTag(Guid itemId)
        {
            DragListBoxItem sameItem = null;

            foreach (RadItem item in Items)
            {
                sameItem = item as DragListBoxItem;
                if (sameItem != null)
                {
                    if ((Guid)sameItem.Tag == itemId)
                    {
                        break;
                    }
                    else
                    {
                        sameItem = null;
                    }
                }
            }
            return sameItem;
        }
        public DragListBoxItem GetSameItem(Guid itemId)
        {
            DragListBoxItem sameItem = null;

            foreach (RadItem item in Items)
            {
                sameItem = item as DragListBoxItem;
                if (sameItem != null)
                {
                    // A top-level match exits with sameItem still set. Otherwise, for a
                    // DataListBoxItem, the first sub-item with the Id is returned at once.
                    if (sameItem.Id == itemId)
                    {
                        break;
                    }
                    else
                    {
                        // This local is unrelated to the _hoveredItem field it shadows.
                        DataListBoxItem _hoveredItem = sameItem as DataListBoxItem;
                        if (_hoveredItem != null)
                        {
                            IList<DataListBoxItem> subItems = _hoveredItem.SubItem;
                            var queryI = from i in subItems
                                         where i.Id == itemId
                                         select i;
                            foreach (var j in queryI)
                            {
                                return j;
                            }
                        }
                    }
                }  
                // Reset each pass so that null comes back when no item matches.
                sameItem = null;
            }
            return sameItem;
        }

        private bool itemExist(DragListBoxItem item)
        {
            DragListBoxItem sameItem = GetSameItem(item);
            return sameItem != null;
        }

        /// <summary>
        /// Reorders the dragged item inside this list at the hovered position, or at the end when
        /// none is hovered.
        /// </summary>
        private void dragInSelf()
        {
            if (_listBoxExUnderMouse != this)
            {
                return;
            }
            RadListBoxElement view = (RadListBoxElement)_listBoxExUnderMouse.RootElement.Children[0];
            _listBoxExUnderMouse.BeginUpdate();

            int index;
            if (_hoveredItem != null)
            {
                //determine which index the item is dragged
                Point point = _listBoxExUnderMouse.getVScrollPoint(MousePosition);
                index = _listBoxExUnderMouse.Items.IndexOf(_hoveredItem);

                int srcIndex = Items.IndexOf( _draggedItem);

                //map the item's position
                if (_listBoxExUnderMouse == this)
                {
                    // Moving down, removing the source shifts the later items up one place. Source
                    // 1, hovered 3, upper half: the index becomes 2, and after removal that puts
                    // the item just before the old item 3. A lower-half drop keeps 3, which lands
                    // after it.
                    if (srcIndex < index)
                    {
                        Rectangle bounds = _hoveredItem.Bounds;
                        if (bounds.Bottom - _hoveredItem.Bounds.Height / 2 > point.Y)
                        {
                            index--;
                        }
                    }
                    else
                    {
                        // Moving up or onto the same row, removal does not shift the hovered row,
                        // so only a lower-half drop adds one to place the item after it.
                        Rectangle bounds = _hoveredItem.Bounds;
                        if (bounds.Bottom - _hoveredItem.Bounds.Height / 2 < point.Y)
                        {
                            index++;
                        }
                    }
                }

                Items.Remove( _draggedItem);
                _listBoxExUnderMouse.Items.Insert( Math.Max(index, 0),  _draggedItem);
            }
            else
            {
                // With nothing hovered this falls back to the target's own hover. When that is
                // also null, IndexOf gives -1 and the item is appended.
                index = _listBoxExUnderMouse.Items.IndexOf(_listBoxExUnderMouse._hoveredItem);

                Items.Remove( _draggedItem);
                if (index == -1)
                {
			        _listBoxExUnderMouse.Items.Add( _draggedItem);
                }
                else
                {
			        _listBoxExUnderMouse.Items.Insert(index,  _draggedItem);
                }
            }
            // The item is selected only after EndUpdate; selecting before the layout updates has
            // no effect.
            _listBoxExUnderMouse.EndUpdate();
            //设置Item位置后才设置SelectedItem，否则无效
            _listBoxExUnderMouse.SelectedItem =  _draggedItem;
            view.ScrollElementIntoView( _draggedItem);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover tracking runs on every move, dragging or not, so the drop target and the
            // highlight stay current.
            Point point = MousePosition;

            //get value for hovered element (from all opened instances)
            _listBoxExUnderMouse = TelerikHelper.ControlAtPoint(Control.MousePosition) as DragListBox;

            // The DragListBox under the cursor does its own hit test, so items of another list can
            // become _hoveredItem.
            if (_listBoxExUnderMouse != null)
            {
                //get the item at this point of the current ListBoxEx
                DragListBoxItem item = _listBoxExUnderMouse.getItemAtPoint(point);

                if (item != null)
                {
                    // Switching rows moves the highlight from the old item to the new one.
                    if (_hoveredItem != item)
                    {
                        if (_hoveredItem != null)
                        {
                            _hoveredItem.SetSelect(false);
                        }
                        item.SetSelect(true);
                    }
                    _hoveredItem = item;
                    Console.WriteLine(_listBoxExUnderMouse.Name + "'s " + _hoveredItem.Text);
                }
                else
                {
                    // While dragging, empty space in the target keeps the last hovered item, so
                    // the drop position does not jump. Outside a drag the hover is cleared.
                    if (!_dragging)
                    {
                        if (_hoveredItem != null)
                        {
                            _hoveredItem.SetSelect(false);
                        }
                        _hoveredItem = null;
                    }
                }
            }
            else
            {
                // With no DragListBox under the cursor the hover is always cleared, even during a
                // drag.
                if (_hoveredItem != null)
                {
                    _hoveredItem.SetSelect(false);
                }
                _hoveredItem = null;
            }
            // Dragging needs the left button and AllowDrop. The first move past the threshold
            // starts the drag, and later moves update the feedback.
            if (e.Button == MouseButtons.Left && AllowDrop)
            {
                if (!_isRealDrag)
                {
                    IsRealDrag(e.Location);
                    // Passing the threshold over empty space leaves _isRealDrag set but starts no
                    // drag until an item is hovered.
                    if (_isRealDrag && _hoveredItem != null)
                    {
                        performDragInitialization();
                    }
                }
                else
                {
                    if (_draggedItem != null)
                    {
                        doDragDrop();
                    }
                }

            }
            base.OnMouseMove(e);
        }
	
        /// <summary>
        /// The windows are placed first, then the cursor is set, which OnMouseUp reads to decide
        /// whether to drop.
        /// </summary>
        private void doDragDrop()
	    {
	        handleDragDrop();
	        handleDragDropCursor();
        }

        protected void handleDragDropCursor()
        {
            // Starts at No and turns to Arrow when the mode for the current target is enabled
            // here.
            Cursor.Current = Cursors.No;
            if (AllowDragDropBetweenDragListBoxs && _listBoxExUnderMouse != this)
            {
                Cursor.Current = Cursors.Arrow;
            }
            if (AllowDragInSelf && _listBoxExUnderMouse == this)
            {
                Cursor.Current = Cursors.Arrow;
            }

            // The target's settings can veto the drop. It must allow drop, and a move between
            // lists needs the between-lists flag on both sides.
            if (_listBoxExUnderMouse != null)
            {
                if (!_listBoxExUnderMouse.AllowDrop)
                {
                    Cursor.Current = Cursors.No;
                    return;
                }
                if(this != _listBoxExUnderMouse)
                {       
		            if (!AllowDragDropBetweenDragListBoxs || !_listBoxExUnderMouse.AllowDragDropBetweenDragListBoxs)
		            {
			            Cursor.Current = Cursors.No; 
			            return;
		            }
	            }
            }

            if (_draggedItem == null)
            {
                Cursor.Current = Cursors.No;
            }
        }

        /// <summary>
        /// Counts handleDragDrop calls so auto-scroll fires once every fifth mouse move rather than
        /// on each.
        /// </summary>
        private int _timeCount;

        protected void handleDragDrop()
        {
            // Now position the Drag n drop form at the cursor
            showOutlineForm();

            if (_listBoxExUnderMouse == null)
            {
                return;
            }
            Point point = MousePosition;
            // A cross-list target without the between-lists flag on both sides gets no scrolling
            // or insertion line, though the outline image still follows the cursor.
            if (this != _listBoxExUnderMouse)
            {
                if (!AllowDragDropBetweenDragListBoxs || !_listBoxExUnderMouse.AllowDragDropBetweenDragListBoxs)
                { 
                    return;
                }
            }
            //tick scroll a ticket once five times handleDragDrop
            _timeCount++;
            if (_timeCount % 5 == 0)
            {
                RadListBoxElement view = (RadListBoxElement)_listBoxExUnderMouse.RootElement.Children[0];
                Point mouseLocation = _listBoxExUnderMouse.PointToClient(Cursor.Position);
                // The cursor within one row height of the top scrolls up; within one row height of
                // the bottom it scrolls down.
                if (mouseLocation.Y < _itemHeight)
                {
                    _listBoxExUnderMouse.ScrollBy(-1);
                }
                else if (_listBoxExUnderMouse.PointToClient(Cursor.Position).Y > _listBoxExUnderMouse.Size.Height - _itemHeight)
                {                                                                 
                    _listBoxExUnderMouse.ScrollBy(1);
                }
            }


            dragDropIndication();
        }

        /// <summary>
        /// Places the insertion line in the target: at the hovered row's top or bottom depending on
        /// which half the cursor is in, or below the last item when nothing is hovered.
        /// </summary>
        private void dragDropIndication()
        {
            if (_listBoxExUnderMouse == null)
            {
                return;
            }

            int top = 0;
            if (_hoveredItem != null)
            {
                Point point = _listBoxExUnderMouse.getVScrollPoint(MousePosition);
                Rectangle bounds = _hoveredItem.Bounds;
                if (bounds.Bottom - _hoveredItem.Bounds.Height / 2 < point.Y)
                {
                    top = _hoveredItem.Bounds.Bottom;
                }
                else
                {
                    top = _hoveredItem.Location.Y;
                }
            }
            else
            {
                // An empty target puts the line at 0.
                if (_listBoxExUnderMouse.Items.Count == 0)
                {
                    top = 0;
                }
                else
                {
                    top = _listBoxExUnderMouse.Items[_listBoxExUnderMouse.Items.Count - 1].Bounds.Bottom;

                }
            }
            // Row bounds are in scrolled content pixels. Subtracting the scroll offset gives
            // client pixels, which are then clamped to the list's height so the line stays at or
            // above its bottom edge.
            top = _listBoxExUnderMouse.unVScroll(top);

            S_DropFeedbackForm.Location = _listBoxExUnderMouse.PointToScreen(new Point(0, Math.Min(top, _listBoxExUnderMouse.Height)));


            // Shown with SW_SHOWNA so it appears without taking activation from the window being
            // dragged over.
            if (!DragListBox.S_DropFeedbackForm.Visible)
            {
                var handle = new HandleRef(S_DropFeedbackForm, S_DropFeedbackForm.Handle);
                ShowWindow(handle, 8 /*SW_SHOWNA*/);
            }
            RadListBoxElement view = (RadListBoxElement)_listBoxExUnderMouse.RootElement.Children[0];
            // The line spans the list's width less the vertical scroll bar when it is visible, at
            // a fixed height of 18.
            if (view.VerticalScrollBar.Visibility == ElementVisibility.Visible)
            {
                DragListBox.S_DropFeedbackForm.Size = new Size(_listBoxExUnderMouse.Size.Width - view.VerticalScrollBar.Size.Width, 18);
            }
            else
            {
                DragListBox.S_DropFeedbackForm.Size = new Size(_listBoxExUnderMouse.Size.Width, 18);
            }
        }

        /// <summary>
        /// Inverse of getVScrollPoint. With scroll value 3 and a row height of 16, content Y 60
        /// maps to client Y 12.
        /// </summary>
        private int unVScroll(int y)
        {
            RadListBoxElement view = (RadListBoxElement)base.RootElement.Children[0];
            return y - view.VerticalScrollBar.Value * _itemHeight;

        }

        public void ScrollBy(int delta)
        {
        }

        /// <summary>
        /// 允许两个dragListBox之间拖动
        /// </summary>
        public bool AllowDragDropBetweenDragListBoxs
        {
            get
            { return this.allowDragDropBetweenDragListBoxs; }
            set
            {
                if (this.allowDragDropBetweenDragListBoxs != value)
                {
                    this.allowDragDropBetweenDragListBoxs = value;
                    // Turning a drag mode on also turns on AllowDrop. Turning it off leaves
                    // AllowDrop as it is.
                    if (value)
                    {
                        AllowDrop = value;
                    }
                }
            }
        }
        /// <summary>
        /// 允许dragListBox自己拖动
        /// </summary>
        public bool AllowDragInSelf
        {
            get
            { return this.allowDragInSelf; }
            set
            {
                if (this.allowDragInSelf != value)
                {
                    this.allowDragInSelf = value;
                    if (value)
                    {
                        AllowDrop = value;
                    }
                }
            }
        }

        bool allowDragDropBetweenDragListBoxs = false;
        bool allowDragInSelf = false;

        private void endDrag()
        {
            resetDragging();
        }

        private void performDragInitialization()
        {
            BeginDrag();
        }

        /// <summary>
        /// 获取当前item的virtualScrollPoint
        /// </summary>
        /// <param name="mousePosition"></param>
        /// <returns></returns>
        private Point getVScrollPoint(Point mousePosition)
        {
            // Retrieve a reference to the ListBoxElement
            RadListBoxElement view = (RadListBoxElement)this.RootElement.Children[0];

            // Screen to client, then shifted into content space by the rows scrolled past.
            Point point = PointToClient(mousePosition);

            // With scroll value 3 the offset is 3 × 16 = 48, so client Y 10 becomes content Y 58,
            // comparable to item Bounds.
            point.Y += view.VerticalScrollBar.Value * _itemHeight;
            return point;
        }

        /// <summary>
        /// Returns the first visible item whose bounds contain the point, or null. Each item must
        /// be a DragListBoxItem, or the cast throws.
        /// </summary>
        private DragListBoxItem getItemAtPoint(Point mousePosition)
        {
            Point point = getVScrollPoint(mousePosition);

            foreach (RadItem item in Items)
            {
                if (item.Visibility == ElementVisibility.Visible)
                {
                    if (item.Bounds.Contains(point))
                    {
                        return (DragListBoxItem)item;
                    }
                }
            }

            return null;
        }
        #region drag outline and feedback
        /// <summary>
        /// The insertion line and the outline image are static and shared by all instances, since
        /// only one drag runs at a time.
        /// </summary>
        protected internal static ListBoxExDropFeedback s_feedback;
        protected internal static RadShimControl s_outlineForm;

        /// <summary>
        /// 显示拖动的item
        /// </summary>
        protected void prepareDragDropOutlineForm()
        {
            // Renders the dragged item to a bitmap and sizes the outline window to it; with no
            // bitmap the window keeps its previous image.
            Bitmap bitmap = _draggedItem.GetAsBitmap(Brushes.Transparent, 0, new SizeF(1, 1));
            if (bitmap != null)
            {
                DragListBox.S_DropOutlineForm.Location = Cursor.Position;
                DragListBox.S_DropOutlineForm.BackgroundImage = bitmap;
                DragListBox.S_DropOutlineForm.MinimumSize = bitmap.Size;
                DragListBox.S_DropOutlineForm.Size = DragListBox.S_DropOutlineForm.MinimumSize;
            }
        }

        /// <summary>
        /// 添加伴随拖动的item
        /// </summary>
        private void showOutlineForm()
        {
            // Called on each drag move so the image tracks the cursor, shown without activation
            // like the feedback line.
            DragListBox.S_DropOutlineForm.Location = Cursor.Position;
            if (!DragListBox.S_DropOutlineForm.Visible)
            {
                var handle = new HandleRef(S_DropOutlineForm, S_DropOutlineForm.Handle);
                ShowWindow(handle, 8 /*SW_SHOWNA*/);
            }
        }

        /// <summary>
        /// 当item改变的时候让拉伸
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Every invalidation re-stretches the items, so their width follows resizes and scroll
            // bar changes.
            autoSizeItems();
            base.OnInvalidated(e);
        }

        private void autoSizeItems()
        {
            // Inner width is the control's width minus 2, less the scroll bar width when the
            // scroll bar is shown; only the width of each item changes.
            int width = Bounds.Width - 2;
            // Retrieve a reference to the ListBoxElement
            RadListBoxElement viewElement = (RadListBoxElement)this.RootElement.Children[0];
            //设置ListBox中每个item的大小
            if (viewElement.VerticalScrollBar.Visibility == ElementVisibility.Visible)
            {
                width -= viewElement.VerticalScrollBar.Bounds.Width;
            }
            foreach (RadItem item in Items)
            {
                item.Bounds = new Rectangle(item.Bounds.X, item.Bounds.Y, width, item.Bounds.Height);
            }
        }


        protected virtual bool IsRealDrag(Point mousePosition)
        {
            if (!_isRealDrag)
            {
                // Either axis reaching the system drag size counts. With a 4 by 4 drag size, a
                // press at (10,10) becomes a drag at (10,14). Once true, it stays true until mouse
                // up.
                _isRealDrag = Math.Abs(mousePosition.X - _initialMousePosition.X) >= SystemInformation.DragSize.Width ||
                              Math.Abs(mousePosition.Y - _initialMousePosition.Y) >= SystemInformation.DragSize.Height;
            }

            return _isRealDrag;
        }

        //drag the icon
        private static ListBoxExDropFeedback S_DropFeedbackForm
        {
            get
            {
                // Created on first use and kept until the last instance is disposed.
                if (s_feedback == null)
                {
                    s_feedback = new ListBoxExDropFeedback();
                }
                return s_feedback;
            }
        }

        //drop the item
        private static RadShimControl S_DropOutlineForm
        {
            get
            {
                if (s_outlineForm == null)
                {
                    s_outlineForm = TelerikHelper.CreateOutlineForm1();
                    s_outlineForm.BackColor = System.Drawing.Color.White;
                }
                return s_outlineForm;
            }
        }

        #endregion

        #region Disposing
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The count still includes this instance here, so 1 means it is the last one and the
            // shared windows can go. They are created again lazily if needed.
            if (DragListBox.s_instanceCount == 1)
            {
                if (s_outlineForm != null)
                {
                    s_outlineForm.Dispose();
                    s_outlineForm = null;
                }
                if (s_feedback != null)
                {
                    s_feedback.Dispose();
                    s_feedback = null;
                }
            }
            DragListBox.s_instanceCount--;
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region show a form but not active it

        /// <summary>
        /// Win32 ShowWindow, used with SW_SHOWNA to show the drag windows without activating them.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern bool ShowWindow(HandleRef hWnd, int nCmdShow);
        #endregion
    }
}

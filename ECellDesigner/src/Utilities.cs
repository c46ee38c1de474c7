/*
 * Three UI helpers built around the cell grid control. DataItemTreeDlg is a borderless pop-up
 * holding a tri-state check-box tree of a bill's tables and their data items. ShowDlg builds the
 * tree, marks it from a DataItemSet and places the form at a position taken from a grid cell;
 * later check changes edit that set in place until the form loses focus and closes.
 * DragListBoxItem is a list item that paints its own gradient and shortens its shown text with
 * "..." to fit the list width, keeping the full text apart. UIHelper fills a grid with rule rows
 * from the bill server and writes grid variable positions back into function parameters.
 */
namespace ECellDesigner
{
    using AxCELL50Lib_ECELL;
    using DrameTix.SystemPlatReference;
    using PELRILOR.Model;
    using PELRILOR.SysManager;
    using PELRILOR.SysManager.Model;
    using PELRILOR.Server;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.UI;

    public class DataItemTreeDlg : Form
    {
        protected int _col;
        protected int _row;
        /// <summary>
        /// The selection being edited. It is a reference, so every add and remove made by the check
        /// handler changes the caller's object directly.
        /// </summary>
        private DataItemSet _dis = null;
        protected BillOfDocumentView _bodv = null;
        /// <summary>
        /// True while the code itself is setting check marks; tn_CheckedChanged ignores every
        /// change while it is set.
        /// </summary>
        private bool _bInitTree = false;
        private IContainer components = null;
        private GroupBox groupBox1;
        private RadTreeView radTreeView1;

        /// <summary>
        /// The same close handler is attached to the form, the tree and both scroll bars, so focus
        /// moving between them is checked in one place.
        /// </summary>
        public DataItemTreeDlg()
        {
            this.InitializeComponent();
            this.LostFocus += new EventHandler(this.DataItemListDlg_LostFocus);
            this.radTreeView1.LostFocus += new EventHandler(this.DataItemListDlg_LostFocus);
            this.radTreeView1.VScrollBar.LostFocus += new EventHandler(this.DataItemListDlg_LostFocus);
            this.radTreeView1.HScrollBar.LostFocus += new EventHandler(this.DataItemListDlg_LostFocus);
        }

        /// <summary>
        /// Call order matters: the tree is built and marked before the form is shown, and col and
        /// row are kept for the Col and Row properties.
        /// </summary>
        public void ShowDlg(AxCell cell, int col, int row, DataItemSet dis, BillOfDocumentView bodv)
        {
            this._col = col;
            this._row = row;
            this._dis = dis;
            this._bodv = bodv;
            this.initTree(bodv);
            // The handlers stay muted while the stored set is shown, so the tree's tri-state cascade
            // adds or removes no ids in _dis.
            this._bInitTree = true;
            foreach (RadTreeNode rootNode in this.radTreeView1.Nodes)
            {
                rootNode.Checked = this._dis.SelectAll;
                foreach (RadTreeNode tableNode in rootNode.Nodes)
                {
                    // Each table's mark is set before its fields' marks, so every field ends with
                    // its own stored state.
                    tableNode.Checked = this.existTable((Guid) tableNode.Tag);
                    foreach (RadTreeNode fieldNode in tableNode.Nodes)
                    {
                        fieldNode.Checked = this.existField((Guid) fieldNode.Tag);
                    }
                }
            }
            this._bInitTree = false;
            int left = 0;
            int top = 0;
            // The first call, with last argument 0, fills left and top; the second, with last
            // argument 1, fills right and bottom. Location takes its x from the first call and its
            // y from the second.
            cell.GetCellPosition(col, row, ref left, ref top, 0);
            int right = 0;
            int bottom = 0;
            cell.GetCellPosition(col, row, ref right, ref bottom, 1);
            this.Location = new Point(left, bottom);
            // Shown modeless and owned by the grid's parent, so the caller keeps running while the
            // dialog is open.
            this.Show(cell.Parent);
        }

        /// <summary>
        /// Builds three levels. The root is named after the form and tagged Guid.Empty, which
        /// tn_CheckedChanged reads as "select all". Below it sit the single table, only when it is
        /// not BillDataTable.Empty, then each multi table, and under each table its data items.
        /// </summary>
        protected void initTree(BillOfDocumentView bodv)
        {
            this._bInitTree = true;
            RadTreeNode rootNode = this._createNode(bodv.BillCell.Detail.FormName, Guid.Empty);
            this.radTreeView1.Nodes.Add(rootNode);
            if (bodv.SingleDataTable != BillDataTable.Empty)
            {
                RadTreeNode singleNode = this._createNode(bodv.SingleDataTable.Name, bodv.SingleDataTable.Id);
                rootNode.Nodes.Add(singleNode);
                this.initDataTable(singleNode, bodv.SingleDataTable);
                singleNode.Expanded = true;
            }
            foreach (BillDataTable table in bodv.MulitDataTable)
            {
                RadTreeNode tableNode = this._createNode(table.Name, table.Id);
                rootNode.Nodes.Add(tableNode);
                this.initDataTable(tableNode, table);
                tableNode.Expanded = true;
            }
            rootNode.Expanded = true;
            this._bInitTree = false;
        }

        /// <summary>
        /// Adds one leaf node per data item, tagged with the item's Id.
        /// </summary>
        private void initDataTable(RadTreeNode tn, BillDataTable bdt)
        {
            foreach (DataItem item in bdt.DataItems)
            {
                tn.Nodes.Add(this._createNode(item.Name, item.Id));
            }
        }

        /// <summary>
        /// Linear scan of FieldMapIds; true on any match, so duplicate ids still count once, and an
        /// empty list gives false.
        /// </summary>
        private bool existField(Guid id)
        {
            return (from p in this._dis.FieldMapIds
                where p == id
                select p).Count<Guid>() > 0;
        }

        /// <summary>
        /// Same scan over TableMapIds.
        /// </summary>
        private bool existTable(Guid id)
        {
            return (from p in this._dis.TableMapIds
                where p == id
                select p).Count<Guid>() > 0;
        }

        /// <summary>
        /// True when itemid is a data item of a table whose id is in TableMapIds, checking the
        /// single table first and then each multi table. For example, with table T holding items A
        /// and B, TableMapIds {T} and FieldMapIds {A, C}, A is covered by T but C is not.
        /// </summary>
        private bool isOwnerTableSelected(Guid itemid)
        {
            if ((this._bodv.SingleDataTable != BillDataTable.Empty) && this.existTable(this._bodv.SingleDataTable.Id))
            {
                IList<DataItem> dataItems = this._bodv.SingleDataTable.DataItems;
                if ((from p in dataItems
                    where p.Id == itemid
                    select p).Count<DataItem>() > 0)
                {
                    return true;
                }
            }
            foreach (BillDataTable table in this._bodv.MulitDataTable)
            {
                if (this.existTable(table.Id))
                {
                    IList<DataItem> dataItems = table.DataItems;
                    if ((from p in dataItems
                        where p.Id == itemid
                        select p).Count<DataItem>() > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tells table nodes from field nodes by id alone, whether or not the table is selected.
        /// </summary>
        protected bool isTableId(Guid id)
        {
            if ((this._bodv.SingleDataTable != BillDataTable.Empty) && (this._bodv.SingleDataTable.Id == id))
            {
                return true;
            }
            foreach (BillDataTable table in this._bodv.MulitDataTable)
            {
                if (table.Id == id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scroll-bar clicks move focus to a scroll bar, so the dialog stays open then. Any other
        /// loss of focus drops field ids already covered by a selected table, then closes the form.
        /// It closes even when _dis is null, which happens when ShowDlg was never called.
        /// </summary>
        private void DataItemListDlg_LostFocus(object sender, EventArgs e)
        {
            if (!((Control)(this.radTreeView1.VScrollBar)).Focused && !((Control)(this.radTreeView1.HScrollBar)).Focused)
            {
                if (this._dis != null)
                {
                    // Matches are collected first and removed in a second pass, so FieldMapIds is
                    // never changed while it is being enumerated.
                    List<Guid> list = new List<Guid>();
                    foreach (Guid guid in this._dis.FieldMapIds)
                    {
                        if (this.isOwnerTableSelected(guid))
                        {
                            list.Add(guid);
                        }
                    }
                    foreach (Guid guid2 in list)
                    {
                        this._dis.FieldMapIds.Remove(guid2);
                    }
                }
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a group box filled by a tri-state check-box tree inside a borderless form. The
        /// form is kept off the taskbar and uses manual start position, so the Location set by
        /// ShowDlg takes effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.radTreeView1 = new RadTreeView();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.radTreeView1).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.radTreeView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0xff, 0x16a);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = AccessibleRole.List;
            this.radTreeView1.BackColor = Color.Transparent;
            this.radTreeView1.CheckBoxes = true;
            this.radTreeView1.Dock = DockStyle.Fill;
            this.radTreeView1.Font = new Font("Tahoma", 8.6f);
            this.radTreeView1.Location = new Point(3, 0x11);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new Size(0xf9, 0x155);
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.TriStateMode = true;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xff, 0x16a);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "DataItemTreeDlg";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "DataItemListDlg";
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.radTreeView1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Every node gets a check box and the shared CheckedChanged handler. Subclasses may
        /// override this, but any override must still put a Guid in Tag, because ShowDlg and
        /// tn_CheckedChanged unbox Tag as Guid.
        /// </summary>
        protected virtual RadTreeNode _createNode(string ss, Guid id)
        {
            RadTreeNode node = new RadTreeNode();
            node.ShowCheckBox = true;
            node.Text = ss;
            node.Tag = id;
            node.CheckedChanged += new EventHandler(this.tn_CheckedChanged);
            return node;
        }

        /// <summary>
        /// Gives subclasses access to the tree control.
        /// </summary>
        protected RadTreeView TreeCtrl
        {
            get
            {
                return this.radTreeView1;
            }
        }

        /// <summary>
        /// The root sets SelectAll; table nodes edit TableMapIds and field nodes edit FieldMapIds,
        /// with an exists check so no id is added twice or removed when absent. Only On counts as
        /// selected, so a table shown as Indeterminate because just some of its fields are checked
        /// is removed from TableMapIds.
        /// </summary>
        private void tn_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._bInitTree)
            {
                RadTreeNode node = sender as RadTreeNode;
                Guid id = (Guid) node.Tag;
                if (id == Guid.Empty)
                {
                    this._dis.SelectAll = node.CheckState == ToggleState.On;
                }
                else if (this.isTableId(id))
                {
                    if ((node.CheckState == ToggleState.On) && !this.existTable(id))
                    {
                        this._dis.TableMapIds.Add(id);
                    }
                    else if ((node.CheckState != ToggleState.On) && this.existTable(id))
                    {
                        this._dis.TableMapIds.Remove(id);
                    }
                }
                else if ((node.CheckState == ToggleState.On) && !this.existField(id))
                {
                    this._dis.FieldMapIds.Add(id);
                }
                else if ((node.CheckState != ToggleState.On) && this.existField(id))
                {
                    this._dis.FieldMapIds.Remove(id);
                }
            }
        }

        /// <summary>
        /// The column and row passed to ShowDlg.
        /// </summary>
        public int Col
        {
            get
            {
                return this._col;
            }
        }

        public int Row
        {
            get
            {
                return this._row;
            }
        }
    }

    /// <summary>
    /// A list item with a fixed size that paints its own background. It shows a text shortened with
    /// "..." to fit the list width, while _realText keeps the full string.
    /// </summary>
    public class DragListBoxItem : RadListBoxItem
    {
        private string _realText;
        protected bool _bSelected;
        /// <summary>
        /// Pixels reserved on the left and right of the text, taken off the available width before
        /// shortening.
        /// </summary>
        private int _frontSpaceWidth;
        private int _backSpaceWidth;
        protected ToggleState checkState;
        private ListBoxDragDropEventHandler listBoxDragDropCheckEventHandler;
        private ListBoxDragDropEventHandler ListBoxDragDropAscendEventHandler;
        private ListBoxDragDropEventHandler listBoxDragDropExpandEventHandler;
        private Guid _id = Guid.Empty;
        /// <summary>
        /// The end color of the gradient for items that are selected either through SetSelect or in
        /// the parent list box.
        /// </summary>
        protected static Color s_SelectedColor = Color.FromArgb(0xff, 0xc4, 0x79);

        /// <summary>
        /// Add and remove are synchronized on the instance, so concurrent subscriptions do not lose
        /// handlers.
        /// </summary>
        public event ListBoxDragDropEventHandler AscendEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ListBoxDragDropAscendEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ListBoxDragDropAscendEventHandler -= value;
            }
        }

        [Category("Drag"), Description("check box")]
        public event ListBoxDragDropEventHandler CheckedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.listBoxDragDropCheckEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.listBoxDragDropCheckEventHandler -= value;
            }
        }

        [Category("Drag"), Description("expanded subitem")]
        public event ListBoxDragDropEventHandler ExpandedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.listBoxDragDropExpandEventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.listBoxDragDropExpandEventHandler -= value;
            }
        }

        /// <summary>
        /// Every constructor fixes the bounds at 150 by 16 and turns AutoSize off. This one gives
        /// the item a new unique Id.
        /// </summary>
        public DragListBoxItem()
        {
            this.AutoSize = false;
            this.Bounds = new Rectangle(0, 0, 150, 0x10);
            this.Id = Guid.NewGuid();
        }

        public DragListBoxItem(Guid id)
        {
            this.AutoSize = false;
            this.Bounds = new Rectangle(0, 0, 150, 0x10);
            this.Id = id;
        }

        /// <summary>
        /// Text is the shown string and realtext the full one; Id stays Guid.Empty here, unlike the
        /// other two constructors.
        /// </summary>
        public DragListBoxItem(string text, string realtext) : base(text)
        {
            this._realText = realtext;
            this.AutoSize = false;
            this.Bounds = new Rectangle(0, 0, 150, 0x10);
        }

        /// <summary>
        /// Copies only Id, RealText and Text, so events, DropDownMenu, Tag2, ParentListBox and the
        /// selection flag are not carried over. The fresh Id from the default constructor is always
        /// overwritten.
        /// </summary>
        public virtual DragListBoxItem Clone()
        {
            DragListBoxItem copy = new DragListBoxItem();
            S_CopyProperty(copy, this);
            return copy;
        }

        /// <summary>
        /// Repaints only when the flag actually changes.
        /// </summary>
        public void SetSelect(bool bSelected)
        {
            bool wasSelected = this._bSelected;
            this._bSelected = bSelected;
            if (wasSelected != bSelected)
            {
                base.Invalidate();
            }
        }

        /// <summary>
        /// Raises CheckedEvent only when at least one handler is subscribed; subclasses can
        /// override it.
        /// </summary>
        protected virtual void onCheckedEvent(object sender, ListBoxDragDropEventArgs args)
        {
            if (this.listBoxDragDropCheckEventHandler != null)
            {
                this.listBoxDragDropCheckEventHandler(sender, args);
            }
        }

        protected virtual void onExpandedEvent(object sender, ListBoxDragDropEventArgs args)
        {
            if (this.listBoxDragDropExpandEventHandler != null)
            {
                this.listBoxDragDropExpandEventHandler(sender, args);
            }
        }

        /// <summary>
        /// Shortens from the full text each time, so widening the list can show more again. For
        /// example, a 150-pixel list with FrontSpaceWidth 20, BackSpaceWidth 10 and Indent 0 leaves
        /// 120 pixels; a 140-pixel text then loses one character at a time, each time measured with
        /// "...", until it fits.
        /// </summary>
        protected override void OnBoundsChanged(RadPropertyChangedEventArgs e)
        {
            base.OnBoundsChanged(e);
            SizeF textSize = SizeF.Empty;
            string text = this._realText;
            // On the first bounds change after the text constructor has left RealText empty, the
            // current Text is taken as the full text before any shortening replaces it.
            if (string.IsNullOrEmpty(this._realText))
            {
                text = this.Text;
                this._realText = this.Text;
            }
            Graphics graphics = TelerikPaintHelper.CreateMeasurementGraphics();
            textSize = Size.Ceiling(graphics.MeasureString(text, this.Font));
            bool fits = true;
            // Requires the item to sit inside a list box: the great-grandparent element, which
            // PaintOverride casts to RadListBoxElement, supplies the width.
            int width = base.Parent.Parent.Parent.Bounds.Width;
            width -= (this.FrontSpaceWidth + this.BackSpaceWidth) + this.Indent;
            while (textSize.Width > width)
            {
                fits = false;
                // Stops at one character even if it still does not fit, so the loop always ends.
                int index = text.Length - 1;
                if (index > 0)
                {
                    text = text.Substring(0, index);
                }
                else
                {
                    text = text.Substring(0, 1);
                    break;
                }
                textSize = Size.Ceiling(graphics.MeasureString(text + "...", this.Font));
            }
            // fits stays true when the whole text fits, so no ellipsis is added.
            if (!fits)
            {
                text = text + "...";
            }
            graphics.ReleaseHdc(graphics.GetHdc());
            graphics.Dispose();
            this.Text = text;
        }

        protected virtual void OnAscendEvent(object sender, ListBoxDragDropEventArgs args)
        {
            if (this.ListBoxDragDropAscendEventHandler != null)
            {
                this.ListBoxDragDropAscendEventHandler(sender, args);
            }
        }

        /// <summary>
        /// Draws in the list's own coordinates under an identity transform, then restores the saved
        /// transform. The Y position is shifted by scroll value times item height, which relies on
        /// every item having the same height: a scroll value of 3 with height 16 moves the item up
        /// by 48 pixels. ParentListBox must be set before painting.
        /// </summary>
        protected override void PaintOverride(IGraphics graphics, Rectangle clipRectangle, float angle, SizeF scale, bool useRelativeTransformation)
        {
            Graphics underlay = (Graphics) graphics.UnderlayGraphics;
            Matrix matrix = underlay.Transform;
            underlay.Transform = new Matrix();
            RadListBoxElement element = (RadListBoxElement) this.Parent.Parent.Parent;
            Rectangle rect = this.Bounds;
            rect.Y -= element.VerticalScrollBar.Value * this.Bounds.Height;
            Color color = Color.Black;
            Color end = Color.FromArgb(0xff, 0xea, 0xaf);
            Color start = Color.White;
            if (this._bSelected)
            {
                end = Color.FromArgb(0xff, 0xc4, 0x79);
            }
            if ((object) this.ParentListBox.SelectedItem == (object) this)
            {
                end = s_SelectedColor;
            }
            LinearGradientBrush brush = new LinearGradientBrush(rect, start, end, 90f);
            underlay.FillRectangle(brush, rect);
            brush.Dispose();
            underlay.DrawRectangle(new Pen(end), rect);
            underlay.DrawString(this.Text, this.Font, new SolidBrush(color), new PointF(rect.Location.X, rect.Location.Y + 2));
            underlay.Transform = matrix;
        }

        public static void S_CopyProperty(DragListBoxItem copy, DragListBoxItem src)
        {
            copy.Id = src.Id;
            copy.RealText = src.RealText;
            copy.Text = src.Text;
        }

        /// <summary>
        /// Assigns only when the value differs, so setting equal bounds again never reaches the
        /// base setter.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                return base.Bounds;
            }
            set
            {
                if (base.Bounds != value)
                {
                    base.Bounds = value;
                }
            }
        }

        /// <summary>
        /// Always false here, and the setter ignores its value; subclasses can override both.
        /// </summary>
        public virtual bool Checked
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        protected int FrontSpaceWidth
        {
            get
            {
                return this._frontSpaceWidth;
            }
            set
            {
                this._frontSpaceWidth = value;
            }
        }

        public IDragListBoxItemMenu DropDownMenu { get; set; }

        public Guid Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        protected int Indent { get; set; }

        public DragListBox ParentListBox { get; set; }

        /// <summary>
        /// Setting the full text also sets the tooltip and the shown Text to it; the next bounds
        /// change shortens it again.
        /// </summary>
        public string RealText
        {
            get
            {
                return this._realText;
            }
            set
            {
                this._realText = value;
                base.ToolTipText = value;
                this.Text = value;
                base.Invalidate();
            }
        }

        public object Tag2 { get; set; }

        protected int BackSpaceWidth
        {
            get
            {
                return this._backSpaceWidth;
            }
            set
            {
                this._backSpaceWidth = value;
            }
        }
    }

    public class UIHelper
    {
        /// <summary>
        /// Keeps one grid row, then inserts one row per rule from the server. The loop walks grid
        /// rows from 1 to the last and takes data rows in order, so it relies on the grid then
        /// having exactly one row per data row after row 0. Columns 1 to 5 take the rule's fields,
        /// and the record id goes into the note of column 1.
        /// </summary>
        public void BindAutoSNRule(AxCell cell, Guid BpId)
        {
            DataTable byBusinessPackage = ServerHelper.Instance.BillServer.GetByBusinessPackage(BpId);
            cell.SetRows(1, 0);
            cell.InsertRow(cell.GetRows(0) - 1, byBusinessPackage.Rows.Count, 0);
            int index = 0;
            for (int i = 1; i < cell.GetRows(0); i++)
            {
                cell.SetCellString(1, i, 0, byBusinessPackage.Rows[index]["rulename"].ToString());
                cell.SetCellString(2, i, 0, byBusinessPackage.Rows[index]["remark"].ToString());
                cell.SetCellString(3, i, 0, byBusinessPackage.Rows[index]["initnum"].ToString());
                cell.SetCellString(4, i, 0, byBusinessPackage.Rows[index]["maxcode"].ToString());
                cell.SetCellString(5, i, 0, byBusinessPackage.Rows[index]["unuse"].ToString());
                // index advances only here, at the last read of the row, so all five columns and
                // the id come from the same data row.
                cell.SetCellNote(1, i, 0, byBusinessPackage.Rows[index++]["id"].ToString());
                cell.SetCellInput(1, i, 0, 5);
                cell.SetCellInput(2, i, 0, 5);
                cell.SetCellInput(3, i, 0, 5);
                cell.SetCellInput(4, i, 0, 5);
                cell.SetCellInput(5, i, 0, 5);
            }
            // Finishes by selecting columns 1 to 3 of the last grid row.
            int row = cell.GetRows(0) - 1;
            cell.SelectRange(1, row, 3, row);
        }

        /// <summary>
        /// For each parameter, scans every grid variable and matches by name. Type 2 is read with
        /// GetCellVar and stored as one cell label; type 3 is read with GetAreaVar and stored as
        /// "start:end" labels. Other types, and parameters with no match, keep their ParamValue.
        /// The scan does not stop at a match, so when names repeat, the last match wins.
        /// </summary>
        public void SynchronizationFunParams(AxCell cell, IList<FunParameterInfo> list)
        {
            foreach (FunParameterInfo info in list)
            {
                for (int i = 0; i < cell.GetVarCount(); i++)
                {
                    string varName = string.Empty;
                    int varType = int.MinValue;
                    cell.EnumVar(i, ref varName, ref varType);
                    if (info.Name == varName)
                    {
                        if (varType == 2)
                        {
                            int col = int.MinValue;
                            int row = int.MinValue;
                            int sheet = int.MinValue;
                            // The sheet out-value is read but not used; only col and row feed the
                            // label.
                            cell.GetCellVar(varName, ref col, ref row, ref sheet);
                            info.ParamValue = cell.CellToLabel(col, row);
                        }
                        else if (varType == 3)
                        {
                            int startCol = int.MinValue;
                            int startRow = int.MinValue;
                            int endCol = int.MinValue;
                            int endRow = int.MinValue;
                            int sheet = int.MinValue;
                            cell.GetAreaVar(varName, ref startCol, ref startRow, ref endCol, ref endRow, ref sheet);
                            info.ParamValue = cell.CellToLabel(startCol, startRow) + ":" + cell.CellToLabel(endCol, endRow);
                        }
                    }
                }
            }
        }
    }
}

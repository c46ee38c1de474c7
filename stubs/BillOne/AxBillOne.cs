// Stands in for AxBILLONELib.AxBillOne, the aximp wrapper of the BillOne flow-chart ActiveX control,
// with only the members the designer (009: RDVView, WfDesignerDlg, ViewJoinInfoEx) calls. The bill
// holds label parts (boxes with text) and line parts linking two labels by name; each part and the
// bill carry string extends. The control draws them, adds the part type chosen by SetPartAdding with
// the mouse (a label by dragging a box, a line by dragging from one label to another), moves parts,
// deletes the selected one (a label with its lines) with Del, raises the control's events, and saves the bill as XML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using BILLONELib;

namespace AxBILLONELib
{
    /// <summary>
    /// Derives from Control, not from AxHost as an aximp wrapper does, so no ActiveX control is
    /// created and the class draws and handles the bill itself.
    /// </summary>
    public class AxBillOne : Control, ISupportInitialize
    {
        class Part
        {
            public int Id, Type, LineWidth = 1, Sharp, FitFont, AlignH = 1, FontStyle, DrawArrow = 1;
            public string Name, Value = "", FontName, Group, Arrow = "", Tail = "";
            public Rectangle R;
            public uint Bk = 0xFFFFFF, Text = 0, Border = 0;
            public Dictionary<string, string> Ext = new Dictionary<string, string>();
        }

        List<Part> parts = new List<Part>();
        Dictionary<string, string> billExt = new Dictionary<string, string>();
        int nextId = 1, cursor = -1, cursorType, adding, selected;
        Point down; Point? dragTo; bool moved;

        public event _DBillOneEvents_PartAddedEventHandler PartAdded;
        public event _DBillOneEvents_PartRemovingEventHandler PartRemoving;
        public event _DBillOneEvents_PartRemovedEventHandler PartRemoved;
        public event _DBillOneEvents_PartPosChangedEventHandler PartPosChanged;
        public event _DBillOneEvents_PartSizeChangedEventHandler PartSizeChanged;
        public event _DBillOneEvents_PartLButtonDblClkEventHandler PartLButtonDblClk;
        public event _DBillOneEvents_PartLButtonClkEventHandler PartLButtonClk;
        public event _DBillOneEvents_AskLinkEventHandler AskLink;

        public AxBillOne()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// A plain, unused property in this stub; in an AxHost wrapper, OcxState carries the
        /// control's persisted state and is applied when the control is created.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public bool AutoExpandBillSize { get; set; }
        public int BillWidth { get; set; }
        public int BillHeight { get; set; }
        public int ScrollBarMode { get; set; }
        /// <summary>
        /// Both are empty here, whereas AxHost uses BeginInit and EndInit to defer creating the
        /// ActiveX control until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public int Login(string user, string id, string key) { return 1; }

        public void NewBill() { parts.Clear(); billExt.Clear(); nextId = 1; selected = 0; Invalidate(); }

        Part P(int id) { return parts.FirstOrDefault(p => p.Id == id); }
        Part P(string name) { return parts.FirstOrDefault(p => p.Name == name); }

        int Add(string name, int type, Rectangle r)
        {
            Part p = new Part { Id = nextId++, Type = type, R = r, Value = type == (int)PartFlags.Lineex ? "LineEx" : "LabelEx" };
            p.Name = string.IsNullOrEmpty(name) || P(name) != null ? p.Value + p.Id : name;
            parts.Add(p);
            Invalidate();
            return p.Id;
        }

        public int AddPart(string name, PartFlags type, int x, int y, int w, int h) { return Add(name, (int)type, new Rectangle(x, y, w, h)); }

        public void RemovePart(int id)
        {
            Part p = P(id);
            if (p == null) return;
            foreach (Part line in parts.Where(l => l.Arrow == p.Name || l.Tail == p.Name).ToList()) RemovePart(line.Id);   // the lines joined to a label go with it
            PartRemoving?.Invoke(this, new _DBillOneEvents_PartRemovingEvent(id, 0));
            parts.Remove(p);
            if (selected == id) selected = 0;
            PartRemoved?.Invoke(this, new _DBillOneEvents_PartRemovedEvent(id, 0));
            Invalidate();
        }

        public void RemoveSelPart() { RemovePart(selected); }
        public void SetPartAdding(PartFlags type) { adding = (int)type; Cursor = Cursors.Cross; }

        public bool FindFirstPartType(PartFlags type)
        {
            cursorType = (int)type;
            cursor = -1;
            return parts.Any(p => p.Type == cursorType);
        }

        /// <summary>The next part of the type given to FindFirstPartType; 0 when there is none left.</summary>
        public int FindNextPart()
        {
            while (++cursor < parts.Count)
                if (parts[cursor].Type == cursorType) return parts[cursor].Id;
            return 0;
        }

        public int GetPartID(string name) { Part p = P(name ?? ""); return p == null ? 0 : p.Id; }
        public string GetPartName(int id) { Part p = P(id); return p == null ? "" : p.Name; }
        public int GetPartType(int id) { Part p = P(id); return p == null ? 0 : p.Type; }
        public string GetPartValueString(int id) { Part p = P(id); return p == null ? "" : p.Value; }
        public void SetPartValueString(int id, string value) { Set(id, p => p.Value = value ?? ""); }
        public string GetPartExtend(int id, string key) { Part p = P(id); string v; return p != null && p.Ext.TryGetValue(key, out v) ? v : ""; }
        public void SetPartExtend(int id, string key, string value) { Set(id, p => p.Ext[key] = value); }
        public string GetBillExtend(string key) { string v; return billExt.TryGetValue(key, out v) ? v : ""; }
        public void SetBillExtend(string key, string value) { billExt[key] = value; }

        void Set(int id, Action<Part> a) { Part p = P(id); if (p != null) { a(p); Invalidate(); } }
        public void SetPartBkColor(int id, uint c) { Set(id, p => p.Bk = c); }
        public void SetPartTextColor(int id, uint c) { Set(id, p => p.Text = c); }
        public void SetPartBorderColor(int id, uint c) { Set(id, p => p.Border = c); }
        public void SetPartFitFontMode(int id, int mode) { Set(id, p => p.FitFont = mode); }
        public void SetPartTextAlignH(int id, int align) { Set(id, p => p.AlignH = align); }
        public void SetPartFontName(int id, string font) { Set(id, p => p.FontName = font); }
        public void SetPartFontStyle(int id, int style) { Set(id, p => p.FontStyle = style); }
        public void SetPartBindMoveGroup(int id, string group) { Set(id, p => p.Group = group); }
        public void SetPartLineWidth(int id, int w) { Set(id, p => p.LineWidth = w); }
        public void SetPartLabelExSharp(int id, int sharp) { Set(id, p => p.Sharp = sharp); }

        public void GetPartRect(int id, ref int x0, ref int y0, ref int x1, ref int y1)
        {
            Part p = P(id);
            if (p == null) return;
            x0 = p.R.Left; y0 = p.R.Top; x1 = p.R.Right; y1 = p.R.Bottom;
        }

        public void SetPartRect(int id, int x0, int y0, int x1, int y1)
        {
            Set(id, p => p.R = Rectangle.FromLTRB(x0, y0, x1, y1));
            PartSizeChanged?.Invoke(this, new _DBillOneEvents_PartSizeChangedEvent(id));
        }

        public string GetPartLineExArrowLabelExName(int id) { Part p = P(id); return p == null ? "" : p.Arrow; }
        public string GetPartLineExTailLabelExName(int id) { Part p = P(id); return p == null ? "" : p.Tail; }
        public int GetPartLineExDrawArrow(int id) { Part p = P(id); return p == null ? 0 : p.DrawArrow; }
        public void SetPartLineExDrawArrow(int id, int mode) { Set(id, p => p.DrawArrow = mode); }

        /// <summary>Links a line part from the label named tail to the label named arrow.</summary>
        public void SetPartLineExLink(int id, string arrow, string tail) { Set(id, p => { p.Arrow = arrow ?? ""; p.Tail = tail ?? ""; }); }

        /// <summary>The bill as XML (the mode argument of the real control is kept but one format serves all).</summary>
        public string GetBillXml(int mode)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement bill = doc.CreateElement("bill");
            doc.AppendChild(bill);
            bill.SetAttribute("width", BillWidth.ToString());
            bill.SetAttribute("height", BillHeight.ToString());
            foreach (var kv in billExt) Ext(bill, kv);
            foreach (Part p in parts)
            {
                XmlElement e = doc.CreateElement("part");
                bill.AppendChild(e);
                foreach (var f in typeof(Part).GetFields())
                    if (f.FieldType != typeof(Dictionary<string, string>))
                        e.SetAttribute(f.Name, f.FieldType == typeof(Rectangle) ? string.Join(",", p.R.X, p.R.Y, p.R.Width, p.R.Height) : Convert.ToString(f.GetValue(p)));
                foreach (var kv in p.Ext) Ext(e, kv);
            }
            return doc.OuterXml;
        }

        static void Ext(XmlElement parent, KeyValuePair<string, string> kv)
        {
            XmlElement x = parent.OwnerDocument.CreateElement("extend");
            x.SetAttribute("key", kv.Key);
            x.SetAttribute("value", kv.Value);
            parent.AppendChild(x);
        }

        public void SetBillXml(string xml, int mode)
        {
            NewBill();
            if (string.IsNullOrEmpty(xml)) return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement bill = doc.DocumentElement;
            BillWidth = int.Parse(bill.GetAttribute("width"));
            BillHeight = int.Parse(bill.GetAttribute("height"));
            foreach (XmlElement e in bill.ChildNodes)
            {
                if (e.Name == "extend") { billExt[e.GetAttribute("key")] = e.GetAttribute("value"); continue; }
                Part p = new Part();
                foreach (var f in typeof(Part).GetFields())
                {
                    if (f.FieldType == typeof(Dictionary<string, string>)) continue;
                    string v = e.GetAttribute(f.Name);
                    if (f.FieldType == typeof(Rectangle)) { int[] r = v.Split(',').Select(int.Parse).ToArray(); p.R = new Rectangle(r[0], r[1], r[2], r[3]); }
                    else if (f.FieldType == typeof(string)) f.SetValue(p, e.HasAttribute(f.Name) ? v : null);
                    else f.SetValue(p, Convert.ChangeType(v, f.FieldType));
                }
                foreach (XmlElement x in e.ChildNodes) p.Ext[x.GetAttribute("key")] = x.GetAttribute("value");
                parts.Add(p);
                nextId = Math.Max(nextId, p.Id + 1);
            }
            Invalidate();
        }

        // ---- drawing and mouse ----

        static Color C(uint c) { return ColorTranslator.FromWin32((int)c); }

        Point Center(string label) { Part p = P(label); return p == null ? Point.Empty : new Point(p.R.X + p.R.Width / 2, p.R.Y + p.R.Height / 2); }

        Part Hit(Point pt, bool labelsOnly)
        {
            for (int i = parts.Count - 1; i >= 0; i--)   // a box first: a flow is hit only outside every box
                if (parts[i].Type == (int)PartFlags.Labelex && parts[i].R.Contains(pt)) return parts[i];
            for (int i = parts.Count - 1; !labelsOnly && i >= 0; i--)
            {
                Part p = parts[i];
                if (p.Type == (int)PartFlags.Lineex && P(p.Arrow) != null && P(p.Tail) != null && Dist(pt, Center(p.Tail), Center(p.Arrow)) < 5) return p;
            }
            return null;
        }

        static double Dist(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, l = dx * dx + dy * dy;
            double t = l == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / l));
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return Math.Sqrt(x * x + y * y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            foreach (Part p in parts.Where(x => x.Type == (int)PartFlags.Lineex && P(x.Arrow) != null && P(x.Tail) != null))
                using (Pen pen = new Pen(p.Id == selected ? Color.Red : C(p.Border), p.LineWidth))
                {
                    if (p.DrawArrow != 0) pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4);
                    Rectangle to = P(p.Arrow).R;
                    Point a = Center(p.Tail), b = Center(p.Arrow);
                    // stop at the arrow label's edge
                    double k = Math.Min(Math.Abs(b.X - a.X) < 1 ? 1 : (to.Width / 2.0) / Math.Abs(b.X - a.X), Math.Abs(b.Y - a.Y) < 1 ? 1 : (to.Height / 2.0) / Math.Abs(b.Y - a.Y));
                    g.DrawLine(pen, a, new Point((int)(b.X - (b.X - a.X) * Math.Min(k, 1)), (int)(b.Y - (b.Y - a.Y) * Math.Min(k, 1))));
                }
            foreach (Part p in parts.Where(x => x.Type == (int)PartFlags.Labelex))
            {
                using (Brush bk = new SolidBrush(C(p.Bk))) g.FillRectangle(bk, p.R);
                using (Pen pen = new Pen(p.Id == selected ? Color.Red : C(p.Border), p.LineWidth)) g.DrawRectangle(pen, p.R);
                using (Font f = new Font(p.FontName ?? Font.FontFamily.Name, Font.Size, (p.FontStyle & 1) != 0 ? FontStyle.Bold : System.Drawing.FontStyle.Regular))
                using (Brush tb = new SolidBrush(C(p.Text)))
                using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = p.AlignH == 0 ? StringAlignment.Near : StringAlignment.Center })
                    g.DrawString(p.Value, f, tb, p.R, sf);
            }
            if (dragTo.HasValue)
                using (Pen pen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    if (adding == (int)PartFlags.Lineex) g.DrawLine(pen, down, dragTo.Value);
                    else g.DrawRectangle(pen, Rectangle.FromLTRB(Math.Min(down.X, dragTo.Value.X), Math.Min(down.Y, dragTo.Value.Y), Math.Max(down.X, dragTo.Value.X), Math.Max(down.Y, dragTo.Value.Y)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            down = e.Location; moved = false;
            if (adding != 0 || e.Button != MouseButtons.Left) return;
            Part p = Hit(e.Location, false);
            selected = p == null ? 0 : p.Id;
            Invalidate();
            if (p != null) PartLButtonClk?.Invoke(this, new _DBillOneEvents_PartLButtonClkEvent(p.Id, 0));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left) return;
            if (adding != 0) { dragTo = e.Location; Invalidate(); return; }
            Part p = P(selected);
            if (p == null || p.Type != (int)PartFlags.Labelex) return;
            int dx = e.X - down.X, dy = e.Y - down.Y;
            foreach (Part q in parts.Where(q => q == p || (p.Group != null && q.Group == p.Group)))
                q.R.Offset(dx, dy);
            down = e.Location; moved = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            if (adding != 0)
            {
                int type = adding;
                adding = 0; dragTo = null; Cursor = Cursors.Default;
                if (type == (int)PartFlags.Labelex)
                {
                    Rectangle r = Rectangle.FromLTRB(Math.Min(down.X, e.X), Math.Min(down.Y, e.Y), Math.Max(down.X, e.X), Math.Max(down.Y, e.Y));
                    if (r.Width < 20 || r.Height < 10) r.Size = new Size(100, 30);
                    int id = Add(null, type, r);
                    selected = id;
                    PartAdded?.Invoke(this, new _DBillOneEvents_PartAddedEvent(id, 0));
                }
                else
                    AddLine(Hit(down, true), Hit(e.Location, true));
                Invalidate();
                return;
            }
            if (moved && selected != 0) PartPosChanged?.Invoke(this, new _DBillOneEvents_PartPosChangedEvent(selected));
            Part p = Hit(e.Location, false);
            if (p != null) PartLButtonClk?.Invoke(this, new _DBillOneEvents_PartLButtonClkEvent(p.Id, 1));
        }

        /// <summary>A line dragged from one label to another: each end is asked for (tail first), then the line is added.</summary>
        void AddLine(Part from, Part to)
        {
            if (from == null || to == null || from == to) return;
            int id = Add(null, (int)PartFlags.Lineex, Rectangle.Empty);
            Part line = P(id);
            foreach (bool isArrow in new[] { false, true })
            {
                Part end = isArrow ? to : from;
                var ask = new _DBillOneEvents_AskLinkEvent(id, end.Id, isArrow, true);
                AskLink?.Invoke(this, ask);
                if (!ask.pbConfirm) { parts.Remove(line); return; }
                if (isArrow) line.Arrow = end.Name; else line.Tail = end.Name;
            }
            selected = id;
            PartAdded?.Invoke(this, new _DBillOneEvents_PartAddedEvent(id, 0));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Part p = Hit(e.Location, false);
            if (p != null) PartLButtonDblClk?.Invoke(this, new _DBillOneEvents_PartLButtonDblClkEvent(p.Id));
        }

        /// <summary>
        /// Taking the focus makes its form X's input focus, as a window takes the keyboard on Windows: Mono's SendKeys sends
        /// keys to the ActiveControl of the active form, which is the window manager's active window or else X's input focus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            object display = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            XSetInputFocus((IntPtr)display, FindForm().Handle, 2, IntPtr.Zero);   // on Mono's connection, after its requests; RevertToParent, CurrentTime
        }

        [DllImport("libX11")] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Mono's SendKeys makes "{DELETE}" the period key (its X keyboard has no key symbol for VK_DELETE)
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.OemPeriod) && selected != 0) RemoveSelPart();
            if (e.KeyCode == Keys.Escape) { adding = 0; dragTo = null; Cursor = Cursors.Default; Invalidate(); }
        }
    }
}

// Stands in for the document model inside the Cell spreadsheet ActiveX control: the sheets with their
// cells (text, numbers, formulas kept as text, notes, formats), merges, row and column sizes, hidden
// rows, named variables and user function names, and the control's buffer format (its own simple
// binary layout here, not the product's). Used by AxCell; holds no window, so it works on any thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AxCELL50Lib_ECELL
{
    /// <summary>The document: sheets, variables and user functions, with the buffer format.</summary>
    public class CellBook
    {
        const string Magic = "CELLSTUB1";

        /// <summary>One cell: its value (text or number), formulas, note and format attributes.</summary>
        public class Item
        {
            public string Text;
            public double? Num;
            public string Formula, Formula2, Note;
            public Dictionary<string, string> Attr = new Dictionary<string, string>();

            public Item Clone()
            {
                Item c = (Item)MemberwiseClone();
                c.Attr = new Dictionary<string, string>(Attr);
                return c;
            }
        }

        /// <summary>A named variable: 1 string, 2 cell, 3 area (the types EnumVar reports).</summary>
        public class Var
        {
            public string Name, Str;
            public int Type, Sheet, C1, R1, C2, R2;
        }

        /// <summary>One sheet. Row 0 and column 0 are the label row and column.</summary>
        public class Sheet
        {
            public int Cols = 10, Rows = 20;
            public Dictionary<long, Item> Cells = new Dictionary<long, Item>();
            public Dictionary<int, int> ColWidth = new Dictionary<int, int>(), RowHeight = new Dictionary<int, int>();
            public HashSet<int> Hidden = new HashSet<int>();
            public List<int[]> Merges = new List<int[]>();   // c1, r1, c2, r2
            public Dictionary<string, int> Flags = new Dictionary<string, int>();

            public static long Key(int col, int row) { return ((long)col << 32) | (uint)row; }

            public Item Get(int col, int row)
            {
                Item c;
                Cells.TryGetValue(Key(col, row), out c);
                return c;
            }

            public Item At(int col, int row)
            {
                long k = Key(col, row);
                Item c;
                if (!Cells.TryGetValue(k, out c)) Cells[k] = c = new Item();
                return c;
            }

            public int[] MergeAt(int col, int row)
            {
                return Merges.FirstOrDefault(m => col >= m[0] && col <= m[2] && row >= m[1] && row <= m[3]);
            }
        }

        public List<Sheet> Sheets = new List<Sheet> { new Sheet() };
        public List<Var> Vars = new List<Var>();
        public Dictionary<string, string> Functions = new Dictionary<string, string>();   // name -> category

        public Var FindVar(string name, int type)
        {
            return Vars.FirstOrDefault(v => v.Name == name && (type == 0 || v.Type == type));
        }

        public bool DefineVar(Var v)
        {
            Vars.RemoveAll(o => o.Name == v.Name);
            Vars.Add(v);
            return true;
        }

        /// <summary>Inserts (n &gt; 0) or deletes (n &lt; 0) rows or columns at 'at', moving cells,
        /// sizes, merges and variables of that sheet the way a spreadsheet moves references.</summary>
        public void Shift(int sheet, bool rows, int at, int n)
        {
            Sheet s = Sheets[sheet];
            int d = -n;
            Dictionary<long, Item> cells = new Dictionary<long, Item>();
            foreach (KeyValuePair<long, Item> kv in s.Cells)
            {
                int c = (int)(kv.Key >> 32), r = (int)(uint)kv.Key, v = rows ? r : c;
                if (n < 0 && v >= at && v < at + d) continue;
                if (v >= at) v += n;
                cells[rows ? Sheet.Key(c, v) : Sheet.Key(v, r)] = kv.Value;
            }
            s.Cells = cells;
            Dictionary<int, int> sizes = rows ? s.RowHeight : s.ColWidth, moved = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> kv in sizes)
                if (!(n < 0 && kv.Key >= at && kv.Key < at + d)) moved[kv.Key >= at ? kv.Key + n : kv.Key] = kv.Value;
            if (rows) s.RowHeight = moved; else s.ColWidth = moved;
            if (rows)
                s.Hidden = new HashSet<int>(s.Hidden.Where(h => !(n < 0 && h >= at && h < at + d)).Select(h => h >= at ? h + n : h));
            s.Merges.RemoveAll(m => !Adjust(m, rows ? 1 : 0, at, n));
            int near;   // EnableFormulaNearRangeAjust: rows or columns inserted just past an area's end extend it
            s.Flags.TryGetValue("nearadjust", out near);
            Vars.RemoveAll(v => v.Type != 1 && v.Sheet == sheet && !AdjustVar(v, rows, at, n, near));
            if (rows) s.Rows += n; else s.Cols += n;
        }

        static bool AdjustVar(Var v, bool rows, int at, int n, int near)
        {
            int[] m = v.Type == 2 ? new[] { v.C1, v.R1, v.C1, v.R1 } : new[] { v.C1, v.R1, v.C2, v.R2 };
            if (!Adjust(m, rows ? 1 : 0, at, n, v.Type == 3 ? near : 0)) return false;
            v.C1 = m[0]; v.R1 = m[1]; v.C2 = m[2]; v.R2 = m[3];
            return true;
        }

        // m[i] and m[i + 2] are the start and end of a range on the moved axis; false when deleted whole.
        static bool Adjust(int[] m, int i, int at, int n, int near = 0)
        {
            int a = m[i], b = m[i + 2];
            if (n > 0)
            {
                if (at <= a) a += n;
                if (at <= b + near) b += n;
            }
            else
            {
                int d = -n;
                a = a >= at + d ? a - d : (a >= at ? at : a);
                b = b >= at + d ? b - d : (b >= at ? at - 1 : b);
            }
            m[i] = a; m[i + 2] = b;
            return b >= a;
        }

        public byte[] Save()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8);
            w.Write(Magic);
            w.Write(Sheets.Count);
            foreach (Sheet s in Sheets)
            {
                w.Write(s.Cols); w.Write(s.Rows);
                WriteMap(w, s.ColWidth); WriteMap(w, s.RowHeight);
                w.Write(s.Hidden.Count); foreach (int h in s.Hidden) w.Write(h);
                w.Write(s.Merges.Count); foreach (int[] m in s.Merges) foreach (int x in m) w.Write(x);
                w.Write(s.Flags.Count); foreach (KeyValuePair<string, int> f in s.Flags) { w.Write(f.Key); w.Write(f.Value); }
                w.Write(s.Cells.Count);
                foreach (KeyValuePair<long, Item> kv in s.Cells)
                {
                    Item c = kv.Value;
                    w.Write(kv.Key);
                    Str(w, c.Text); w.Write(c.Num.HasValue); w.Write(c.Num ?? 0);
                    Str(w, c.Formula); Str(w, c.Formula2); Str(w, c.Note);
                    w.Write(c.Attr.Count); foreach (KeyValuePair<string, string> a in c.Attr) { w.Write(a.Key); w.Write(a.Value); }
                }
            }
            w.Write(Vars.Count);
            foreach (Var v in Vars)
            {
                w.Write(v.Name); Str(w, v.Str);
                w.Write(v.Type); w.Write(v.Sheet); w.Write(v.C1); w.Write(v.R1); w.Write(v.C2); w.Write(v.R2);
            }
            w.Flush();
            return ms.ToArray();
        }

        /// <summary>Reads a buffer written by Save; null when it is not in this format.</summary>
        public static CellBook Load(byte[] data)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(data), Encoding.UTF8);
            try { if (r.ReadString() != Magic) return null; }
            catch (IOException) { return null; }
            CellBook b = new CellBook();
            b.Sheets.Clear();
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                Sheet s = new Sheet { Cols = r.ReadInt32(), Rows = r.ReadInt32() };
                s.ColWidth = ReadMap(r); s.RowHeight = ReadMap(r);
                for (int i = r.ReadInt32(); i > 0; i--) s.Hidden.Add(r.ReadInt32());
                for (int i = r.ReadInt32(); i > 0; i--) s.Merges.Add(new[] { r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32() });
                for (int i = r.ReadInt32(); i > 0; i--) s.Flags[r.ReadString()] = r.ReadInt32();
                for (int i = r.ReadInt32(); i > 0; i--)
                {
                    long k = r.ReadInt64();
                    Item c = new Item { Text = Str(r) };
                    bool hasNum = r.ReadBoolean(); double num = r.ReadDouble();
                    if (hasNum) c.Num = num;
                    c.Formula = Str(r); c.Formula2 = Str(r); c.Note = Str(r);
                    for (int j = r.ReadInt32(); j > 0; j--) c.Attr[r.ReadString()] = r.ReadString();
                    s.Cells[k] = c;
                }
                b.Sheets.Add(s);
            }
            for (int n = r.ReadInt32(); n > 0; n--)
                b.Vars.Add(new Var { Name = r.ReadString(), Str = Str(r), Type = r.ReadInt32(), Sheet = r.ReadInt32(), C1 = r.ReadInt32(), R1 = r.ReadInt32(), C2 = r.ReadInt32(), R2 = r.ReadInt32() });
            return b;
        }

        static void Str(BinaryWriter w, string s) { w.Write(s != null); if (s != null) w.Write(s); }
        static string Str(BinaryReader r) { return r.ReadBoolean() ? r.ReadString() : null; }
        static void WriteMap(BinaryWriter w, Dictionary<int, int> m) { w.Write(m.Count); foreach (KeyValuePair<int, int> kv in m) { w.Write(kv.Key); w.Write(kv.Value); } }
        static Dictionary<int, int> ReadMap(BinaryReader r)
        {
            Dictionary<int, int> m = new Dictionary<int, int>();
            for (int i = r.ReadInt32(); i > 0; i--) m[r.ReadInt32()] = r.ReadInt32();
            return m;
        }
    }
}

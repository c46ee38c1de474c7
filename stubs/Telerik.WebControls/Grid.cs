// Stand-in for Telerik r.a.d.grid (Telerik.WebControls.RadGrid, classic ASP.NET): binds a DataTable/list (auto-generated
// and declared bound, hyperlink and template columns; a template's controls are made again from view state on a post back
// and raise their own events), renders a table with header sort links, a filter row, selectable rows and a pager; raises
// NeedDataSource, ColumnCreated, ItemDataBound, ItemCommand (Filter, Sort, Page), SortCommand and PageIndexChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public enum GridItemType { Header, Item, AlternatingItem, EditItem, FilteringItem, Pager, Footer }
    public enum GridSortOrder { None, Ascending, Descending }
    public enum GridKnownFunction
    {
        NoFilter, Contains, DoesNotContain, StartsWith, EndsWith, EqualTo, NotEqualTo, GreaterThan, LessThan,
        GreaterThanOrEqualTo, LessThanOrEqualTo, Between, NotBetween, IsEmpty, NotIsEmpty, IsNull, NotIsNull, Custom,
        // 汉化的过滤菜单：函数名即运算符名(test.aspx 按名取运算符，也按 OpSignType 的名字取回函数)
        等于 = EqualTo, 不等于 = NotEqualTo, 大于 = GreaterThan, 大于或等于 = GreaterThanOrEqualTo, 小于 = LessThan, 小于或等于 = LessThanOrEqualTo,
        介于 = Between, 不介于 = NotBetween, 开头是 = StartsWith, 结尾是 = EndsWith, 包含 = Contains, 不包含 = DoesNotContain,
        空值 = IsNull, 非空值 = NotIsNull, 空字符 = IsEmpty, 非空字符 = NotIsEmpty
    }

    public class GridColumn
    {
        public GridColumn() { Visible = true; ItemStyle = new TableItemStyle(); HeaderStyle = new TableItemStyle(); }
        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public bool Visible { get; set; }
        public TableItemStyle ItemStyle { get; private set; }
        public TableItemStyle HeaderStyle { get; private set; }
        public GridKnownFunction CurrentFilterFunction { get; set; }
        public string CurrentFilterValue { get; set; }
        public string SortExpression { get; set; }
        public virtual string ColumnType { get { return GetType().Name; } }
        internal virtual string CellText(object dataItem) { return ""; }
    }

    public class GridBoundColumn : GridColumn
    {
        public string DataField { get; set; }
        public string DataFormatString { get; set; }
        internal override string CellText(object dataItem)
        {
            object v = DataBinder.Eval(dataItem, DataField);
            return v == null || v is DBNull ? "&nbsp;" : System.Web.HttpUtility.HtmlEncode(string.IsNullOrEmpty(DataFormatString) ? v.ToString() : string.Format(DataFormatString, v));
        }
    }

    /// <summary>A link per row: DataNavigateUrlFormatString filled with the row's DataNavigateUrlFields.</summary>
    public class GridHyperLinkColumn : GridColumn
    {
        public string Text { get; set; }
        public string DataNavigateUrlFormatString { get; set; }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataNavigateUrlFields { get; set; }
        internal override string CellText(object dataItem)
        {
            object[] v = Array.ConvertAll(DataNavigateUrlFields ?? new string[0], f => DataBinder.Eval(dataItem, f));
            return "<a href=\"" + System.Web.HttpUtility.HtmlAttributeEncode(string.Format(DataNavigateUrlFormatString, v)) + "\">" + System.Web.HttpUtility.HtmlEncode(Text) + "</a>";
        }
    }

    /// <summary>The ItemTemplate's controls in each row's cell, data-bound with the row.</summary>
    public class GridTemplateColumn : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
        public ITemplate ItemTemplate { get; set; }
    }

    public class GridColumnCollection : CollectionBase
    {
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public void Add(GridColumn column) { List.Add(column); }
    }

    public class GridSortExpression
    {
        public string FieldName { get; set; }
        public GridSortOrder SortOrder { get; set; }
    }

    public class GridSortExpressionCollection : CollectionBase
    {
        public GridSortExpression this[int index] { get { return (GridSortExpression)List[index]; } }
        public void Add(GridSortExpression e) { List.Add(e); }
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (GridSortExpression e in List) if (e.SortOrder != GridSortOrder.None) parts.Add(e.FieldName + (e.SortOrder == GridSortOrder.Descending ? " DESC" : " ASC"));
            return string.Join(",", parts.ToArray());
        }
    }

    public class GridItem : TableRow, INamingContainer
    {
        public GridItemType ItemType { get; internal set; }
        public GridTableView OwnerTableView { get; internal set; }
        public object DataItem { get; internal set; }
        public int ItemIndex { get; internal set; }
        public virtual bool Selected { get; set; }
    }

    public class GridDataItem : GridItem
    {
        internal Dictionary<string, object> Keys = new Dictionary<string, object>();
        public object GetDataKeyValue(string keyName) { object v; return Keys.TryGetValue(keyName, out v) ? v : null; }
    }

    public class GridFilteringItem : GridItem
    {
        internal Dictionary<string, TableCell> ByColumn = new Dictionary<string, TableCell>();
        public TableCell this[string columnUniqueName] { get { return ByColumn[columnUniqueName]; } }
    }

    public class GridDataItemCollection : IEnumerable
    {
        internal List<GridDataItem> List = new List<GridDataItem>();
        public int Count { get { return List.Count; } }
        public GridDataItem this[int index] { get { return List[index]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class GridTableView
    {
        internal RadGrid Grid;
        internal List<GridColumn> AutoColumns = new List<GridColumn>();
        public GridTableView() { SortExpressions = new GridSortExpressionCollection(); }
        public GridSortExpressionCollection SortExpressions { get; private set; }
        public string[] DataKeyNames { get; set; }
        public string DataKeyNamesText { set { DataKeyNames = value.Split(','); } }
        public IEnumerable<GridColumn> RenderColumns
        {
            get { foreach (GridColumn c in Grid.Columns) yield return c; foreach (var c in AutoColumns) yield return c; }
        }
        public GridColumn GetColumnSafe(string uniqueName)
        {
            foreach (var c in RenderColumns) if (c.UniqueName == uniqueName) return c;
            return null;
        }
    }

    public class GridNeedDataSourceEventArgs : EventArgs { public bool IsFromDetailTable { get; set; } }
    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; private set; }
    }
    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, string name, object argument) : base(name, argument) { Item = item; }
        public GridItem Item { get; private set; }
        public bool Canceled { get; set; }
    }
    public class GridPageChangedEventArgs : GridCommandEventArgs
    {
        public GridPageChangedEventArgs(int newPageIndex) : base(null, "Page", newPageIndex) { NewPageIndex = newPageIndex; }
        public int NewPageIndex { get; private set; }
    }
    public class GridColumnCreatedEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public GridTableView OwnerTableView { get; internal set; }
    }
    public class GridSortCommandEventArgs : GridCommandEventArgs
    {
        public GridSortCommandEventArgs(string sortExpression) : base(null, "Sort", sortExpression) { SortExpression = sortExpression; }
        public string SortExpression { get; private set; }
        public GridSortOrder OldSortOrder { get; internal set; }
        public GridSortOrder NewSortOrder { get; internal set; }
    }

    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
    public delegate void GridCommandEventHandler(object source, GridCommandEventArgs e);
    public delegate void GridPageChangedEventHandler(object source, GridPageChangedEventArgs e);
    public delegate void GridColumnCreatedEventHandler(object sender, GridColumnCreatedEventArgs e);
    public delegate void GridSortCommandEventHandler(object source, GridSortCommandEventArgs e);

    /// <summary>
    /// Posted: "{UniqueID}$sel" = selected row indexes; "{UniqueID}$f${column}" and "$fn${column}" = filter value and function.
    /// Postback arguments: "page:n", "sort:field", "filter:column".
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : RadControl, IPostBackEventHandler, IPostBackDataHandler, INamingContainer
    {
        private readonly GridColumnCollection _columns = new GridColumnCollection();
        private readonly GridDataItemCollection _items = new GridDataItemCollection();
        private readonly TableItemStyle _headerStyle = new TableItemStyle();
        private bool _bound;
        private string _headerHtml = "", _rowsHtml = "";

        public RadGrid() { MasterTableView = new GridTableView { Grid = this }; AutoGenerateColumns = true; PageSize = 10; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get { return _columns; } }
        public GridTableView MasterTableView { get; private set; }
        public TableItemStyle HeaderStyle { get { return _headerStyle; } }
        public object DataSource { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool AllowPaging { get; set; }
        public bool AllowCustomPaging { get; set; }
        public bool AllowSorting { get; set; }
        public bool AllowFilteringByColumn { get; set; }
        public bool AllowMultiRowSelection { get; set; }
        public string DataKeyNames { set { MasterTableView.DataKeyNames = value.Split(','); } }
        public int PageSize { get { return ViewState["PageSize"] as int? ?? 10; } set { ViewState["PageSize"] = value; } }
        public int CurrentPageIndex { get { return ViewState["Page"] as int? ?? 0; } set { ViewState["Page"] = value; } }
        public int VirtualItemCount { get { return ViewState["Virtual"] as int? ?? 0; } set { ViewState["Virtual"] = value; } }
        private int TotalCount { get { return ViewState["Total"] as int? ?? 0; } set { ViewState["Total"] = value; } }
        public GridDataItemCollection Items { get { return _items; } }
        public ArrayList SelectedItems { get { var l = new ArrayList(); foreach (var i in _items.List) if (i.Selected) l.Add(i); return l; } }
        public List<string> SelectedIndexes { get { var l = new List<string>(); foreach (var i in _items.List) if (i.Selected) l.Add(i.ItemIndex.ToString()); return l; } }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridItemEventHandler ItemDataBound, ItemCreated;
        public event GridCommandEventHandler ItemCommand;
        public event GridPageChangedEventHandler PageIndexChanged;
        public event GridColumnCreatedEventHandler ColumnCreated;
        public event GridSortCommandEventHandler SortCommand;

        public void Rebind()
        {
            if (NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
            DataBind();
        }

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            _bound = true;
            var rows = new List<object>();
            var table = DataSource as DataTable ?? (DataSource is DataSet ? ((DataSet)DataSource).Tables[0] : null);
            // Only the sort expressions are applied to the data. The columns'
            // CurrentFilterFunction and CurrentFilterValue are stored but never used to filter
            // rows in this stub. RadGrid, by contrast, filters the bound data itself when
            // filtering by column is on.
            IEnumerable source = table != null ? (IEnumerable)ApplySort(table) : DataSource as IEnumerable;
            if (source != null) foreach (object o in source) rows.Add(o);
            MasterTableView.AutoColumns.Clear();
            if (AutoGenerateColumns && table != null)
                foreach (DataColumn dc in table.Columns)
                {
                    var col = new GridBoundColumn { DataField = dc.ColumnName, HeaderText = dc.ColumnName, UniqueName = dc.ColumnName, SortExpression = dc.ColumnName };
                    var saved = (Pair)ViewState["filter$" + dc.ColumnName];
                    if (saved != null) { col.CurrentFilterFunction = (GridKnownFunction)saved.First; col.CurrentFilterValue = (string)saved.Second; }
                    MasterTableView.AutoColumns.Add(col);
                    if (ColumnCreated != null) ColumnCreated(this, new GridColumnCreatedEventArgs { Column = col, OwnerTableView = MasterTableView });
                }
            foreach (GridColumn c in _columns) if (c.UniqueName == null) c.UniqueName = c is GridBoundColumn ? ((GridBoundColumn)c).DataField : c.HeaderText;
            int count = AllowCustomPaging ? VirtualItemCount : rows.Count;
            TotalCount = count;
            int start = AllowPaging && !AllowCustomPaging ? CurrentPageIndex * PageSize : 0;
            int end = AllowPaging ? Math.Min(rows.Count, start + PageSize) : rows.Count;
            _items.List.Clear();
            Controls.Clear();
            var keys = new List<object>();
            var sb = new StringBuilder();
            for (int r = start; r < end; r++)
            {
                var item = new GridDataItem { ItemType = (r - start) % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, ItemIndex = r - start, DataItem = rows[r], OwnerTableView = MasterTableView };
                foreach (string k in MasterTableView.DataKeyNames ?? new string[0]) item.Keys[k] = DataBinder.Eval(rows[r], k);
                foreach (var c in MasterTableView.RenderColumns) item.Cells.Add(new TableCell { Text = c.CellText(rows[r]), Visible = c.Visible });
                AddItem(item);
                item.DataBind();
                // ItemCreated is raised here only after the row is built and bound, and never for
                // rows rebuilt from view state on a post back. RadGrid raises ItemCreated whenever
                // an item is created, including on post backs, and always before ItemDataBound.
                if (ItemCreated != null) ItemCreated(this, new GridItemEventArgs(item));
                if (ItemDataBound != null) ItemDataBound(this, new GridItemEventArgs(item));
                _items.List.Add(item);
                keys.Add(SaveItem(item));
            }
            ViewState["Keys"] = keys.ToArray();
            ViewState["Cols"] = MasterTableView.AutoColumns.ConvertAll(c => c.UniqueName).ToArray();
            ViewState["Hidden"] = MasterTableView.AutoColumns.ConvertAll(c => !c.Visible).ToArray();
        }

        private DataView ApplySort(DataTable table)
        {
            var view = table.DefaultView;
            string sort = MasterTableView.SortExpressions.ToString();
            if (sort.Length > 0) try { view.Sort = sort; } catch (Exception) { }
            return view;
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            var keys = ViewState["Keys"] as object[];
            if (keys != null)
                for (int i = 0; i < keys.Length; i++)
                    _items.List.Add(LoadItem((object[])keys[i], i));
            var cols = ViewState["Cols"] as string[];
            var hidden = ViewState["Hidden"] as bool[];
            if (cols != null)
                for (int i = 0; i < cols.Length; i++)
                    MasterTableView.AutoColumns.Add(new GridBoundColumn { DataField = cols[i], HeaderText = cols[i], UniqueName = cols[i], Visible = hidden == null || !hidden[i] });
        }

        // A bound row as view state keeps it: data keys, cell texts/tool tips/visibility, row attributes and class.
        private static object SaveItem(GridDataItem item)
        {
            var cells = new List<object>();
            foreach (TableCell c in item.Cells) cells.Add(new object[] { c.Text, c.ToolTip, c.Visible });
            var attrs = new List<string>();
            foreach (string k in item.Attributes.Keys) { attrs.Add(k); attrs.Add(item.Attributes[k]); }
            return new object[] { new List<string>(item.Keys.Keys).ToArray(), new ArrayList(item.Keys.Values).ToArray(), cells.ToArray(), attrs.ToArray(), item.CssClass, (int)item.ItemType };
        }

        private GridDataItem LoadItem(object[] s, int index)
        {
            var item = new GridDataItem { ItemIndex = index, ItemType = (GridItemType)(int)s[5], OwnerTableView = MasterTableView, CssClass = (string)s[4] };
            var names = (string[])s[0]; var values = (object[])s[1];
            for (int k = 0; k < names.Length; k++) item.Keys[names[k]] = values[k];
            foreach (object[] c in (object[])s[2]) item.Cells.Add(new TableCell { Text = (string)c[0], ToolTip = (string)c[1], Visible = (bool)c[2] });
            var attrs = (string[])s[3];
            for (int k = 0; k + 1 < attrs.Length; k += 2) item.Attributes[attrs[k]] = attrs[k + 1];
            AddItem(item);
            return item;
        }

        // A row is a child control (named by its index), its template columns' cells holding their templates' controls.
        private void AddItem(GridDataItem item)
        {
            item.ID = "i" + item.ItemIndex;
            for (int i = 0; i < _columns.Count && i < item.Cells.Count; i++)
                if (_columns[i] is GridTemplateColumn && ((GridTemplateColumn)_columns[i]).ItemTemplate != null)
                    ((GridTemplateColumn)_columns[i]).ItemTemplate.InstantiateIn(item.Cells[i]);
            Controls.Add(item);
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string sel = postCollection[UniqueID + "$sel"];
            if (sel == null) return false;
            var picked = new List<string>(sel.Split(','));
            foreach (var i in _items.List) i.Selected = picked.Contains(i.ItemIndex.ToString());
            return false;
        }
        public void RaisePostDataChangedEvent() { }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] a = eventArgument.Split(new[] { ':' }, 2);
            if (a[0] == "page")
            {
                var args = new GridPageChangedEventArgs(int.Parse(a[1]));
                if (ItemCommand != null) ItemCommand(this, args);
                if (PageIndexChanged != null) PageIndexChanged(this, args);
                if (!_bound && NeedDataSource != null) { CurrentPageIndex = args.NewPageIndex; Rebind(); }
            }
            else if (a[0] == "sort")
            {
                GridSortExpression cur = null;
                foreach (GridSortExpression s in MasterTableView.SortExpressions) if (s.FieldName == a[1]) cur = s;
                var old = cur == null ? GridSortOrder.None : cur.SortOrder;
                var args = new GridSortCommandEventArgs(a[1]) { OldSortOrder = old, NewSortOrder = old == GridSortOrder.Ascending ? GridSortOrder.Descending : old == GridSortOrder.Descending ? GridSortOrder.None : GridSortOrder.Ascending };
                if (ItemCommand != null) ItemCommand(this, args);
                if (SortCommand != null) SortCommand(this, args);
                if (!args.Canceled)
                {
                    MasterTableView.SortExpressions.Clear();
                    MasterTableView.SortExpressions.Add(new GridSortExpression { FieldName = a[1], SortOrder = args.NewSortOrder });
                    if (NeedDataSource != null) Rebind();
                }
            }
            else if (a[0] == "filter")
            {
                var item = new GridFilteringItem { ItemType = GridItemType.FilteringItem, OwnerTableView = MasterTableView };
                foreach (var c in MasterTableView.RenderColumns)
                {
                    var cell = new TableCell();
                    cell.Controls.Add(new TextBox { Text = Page.Request.Form[UniqueID + "$f$" + c.UniqueName] ?? "" });
                    item.ByColumn[c.UniqueName] = cell;
                    item.Cells.Add(cell);
                }
                string fn = Page.Request.Form[UniqueID + "$fn$" + a[1]] ?? "NoFilter";
                var col = MasterTableView.GetColumnSafe(a[1]);
                if (col != null)
                {
                    col.CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), fn);
                    col.CurrentFilterValue = ((TextBox)item[a[1]].Controls[0]).Text;
                    ViewState["filter$" + a[1]] = new Pair((int)col.CurrentFilterFunction, col.CurrentFilterValue);
                }
                var args = new GridCommandEventArgs(item, "Filter", new Pair(fn, a[1]));
                if (ItemCommand != null) ItemCommand(this, args);
                if (!args.Canceled && NeedDataSource != null) Rebind();
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!_bound && !Page.IsPostBack && NeedDataSource != null) Rebind();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string id = ClientID;
            var sb = new StringBuilder("<div id=\"" + id + "\" class=\"RadGrid RadGrid_" + Esc(Skin) + "\" style=\"overflow:auto;" +
                (Width.IsEmpty ? "" : "width:" + Width + ";") + (Height.IsEmpty ? "" : "height:" + Height + ";") + "\">");
            var sel = new List<string>();
            foreach (var i in _items.List) if (i.Selected) sel.Add(i.ItemIndex.ToString());
            sb.Append("<input type=\"hidden\" id=\"" + id + "_sel\" name=\"" + UniqueID + "$sel\" value=\"" + string.Join(",", sel.ToArray()) + "\" />");
            sb.Append("<table class=\"rgMasterTable\" cellspacing=\"0\" border=\"1\" style=\"border-collapse:collapse\"><thead><tr>");
            var cols = new List<GridColumn>(MasterTableView.RenderColumns);
            foreach (var c in cols)
            {
                if (!c.Visible) continue;
                Unit w = !c.HeaderStyle.Width.IsEmpty ? c.HeaderStyle.Width : _headerStyle.Width;
                sb.Append("<th class=\"rgHeader\"").Append(w.IsEmpty ? "" : " style=\"width:" + w + "\"").Append(">");
                if (AllowSorting) sb.Append("<a href=\"javascript:" + Esc(Page.ClientScript.GetPostBackEventReference(this, "sort:" + (c.SortExpression ?? c.UniqueName))) + "\">" + System.Web.HttpUtility.HtmlEncode(c.HeaderText) + "</a>");
                else sb.Append(System.Web.HttpUtility.HtmlEncode(c.HeaderText));
                sb.Append("</th>");
            }
            sb.Append("</tr>");
            if (AllowFilteringByColumn)
            {
                sb.Append("<tr class=\"rgFilterRow\">");
                foreach (var c in cols)
                {
                    if (!c.Visible) continue;
                    sb.Append("<td><input type=\"text\" name=\"" + UniqueID + "$f$" + Esc(c.UniqueName) + "\" value=\"" + Esc(c.CurrentFilterValue) + "\" size=\"6\" />");
                    sb.Append("<select name=\"" + UniqueID + "$fn$" + Esc(c.UniqueName) + "\" onchange=\"" + Esc(Page.ClientScript.GetPostBackEventReference(this, "filter:" + c.UniqueName)) + "\">");
                    foreach (string fn in Enum.GetNames(typeof(GridKnownFunction)))
                        if (fn == "NoFilter" || fn[0] > 0x2E80) // 汉化的菜单：不过滤和各运算符
                            sb.Append("<option" + ((GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), fn) == c.CurrentFilterFunction ? " selected=\"selected\"" : "") + ">" + fn + "</option>");
                    sb.Append("</select></td>");
                }
                sb.Append("</tr>");
            }
            sb.Append("</thead><tbody>");
            writer.Write(sb.ToString());
            foreach (var item in _items.List)
            {
                if (item.Cells.Count == 0) continue;
                if (string.IsNullOrEmpty(item.CssClass)) item.CssClass = item.ItemType == GridItemType.AlternatingItem ? "rgAltRow" : "rgRow";
                if (item.Selected) item.CssClass += " rgSelectedRow";
                string select = "var h=document.getElementById('" + id + "_sel');h.value=" + (AllowMultiRowSelection ? "(h.value?h.value+',':'')+'" + item.ItemIndex + "'" : "'" + item.ItemIndex + "'") +
                    ";var rs=this.parentNode.rows;for(var i=0;i<rs.length;i++)rs[i].style.background='';this.style.background='#fde9a9';";
                item.Attributes["onclick"] = select + (item.Attributes["onclick"] ?? "");
                item.RenderControl(writer);
            }
            sb.Length = 0;
            sb.Append("</tbody></table>");
            int total = TotalCount;
            if (AllowPaging && PageSize > 0 && total > PageSize)
            {
                int pages = (total + PageSize - 1) / PageSize;
                sb.Append("<div class=\"rgPager\">");
                for (int p = 0; p < pages; p++)
                    sb.Append(p == CurrentPageIndex ? "<span>" + (p + 1) + "</span> " : "<a href=\"javascript:" + Esc(Page.ClientScript.GetPostBackEventReference(this, "page:" + p)) + "\">" + (p + 1) + "</a> ");
                sb.Append("</div>");
            }
            writer.Write(sb.Append("</div>").ToString());
        }
    }
}

namespace Telerik.WebControls.GridRelatedClasses
{
    // The grid's helper classes lived here in the original; the pages only name the namespace, which a referencing
    // assembly sees only when a type is in it.
    internal static class Namespace { }
}

/*
 * Shows a server-paged Telerik RadGrid listing the records of the form whose GUID arrives in the
 * "id" query string, and lets the user resize, filter, sort, save, delete, cancel and uncancel
 * them. Each user's column layout (order, visibility, width, sort, saved filter) is a
 * PageLayoutInfo list cached in Session["PageLayout"] and written to the store through
 * FormList.SavePageLayout. The query conditions are a FormParentFieldInfo list cached in
 * Session["filters"]. LoadData, the hidden-field dispatcher LinkButton1_Click and
 * RadGrid1_ItemCommand refresh the grid by calling GetFormParentData with flag 1 for the total row
 * count and with flag 0 for one page of rows. BindGridByStyle then reshapes those rows by the
 * layout and rebuilds Session["filters"] from it.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Forms;
using Telerik.WebControls;
using PELRILOR.Model;
using log4net;
using PELRILOR.SysManager;
public partial class test : CellPage
{
    /// <summary>
    /// Used by LinkButton1_Click's catch block to record the exceptions that handler swallows.
    /// </summary>
    private static log4net.ILog log = log4net.LogManager.GetLogger("test");
    /// <summary>
    /// Holds the selected row's position across all pages while LoadData recomputes paging, then
    /// its position within the new page, so the row can be selected again after binding.
    /// </summary>
    private int index;
    /// <summary>
    /// Set by LoadData to record whether a row was selected before the page size changed; the
    /// reselect step at the end of LoadData checks it.
    /// </summary>
    private bool hasselect;
    /// <summary>
    /// Per-request copy of the Session["filters"] list; handlers reload it from the session before
    /// passing it to GetFormParentData.
    /// </summary>
    private List<FormParentFieldInfo> filters;
    /// <summary>
    /// Seeds the query field list on the first request; the grid itself is loaded when the layout
    /// flag is set or when LinkButton1_Click or a grid event asks for data.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET seeds the list, so filter and sort changes that RadGrid1_ItemCommand
        // stores in the session survive later postbacks.
        if (!IsPostBack)
        {
            IFormList bl = new FormList();
            // new Guid throws when the "id" query value is missing or not a GUID, so the page
            // cannot load without it.
            IList<FormParentFieldInfo> fields = bl.GetFormParentField(new Guid(Request.QueryString["id"]));
            Session["filters"] = fields;
        }
        // When the ischangepagelayout session value holds "1", the grid is reloaded and rebound;
        // LoadData clears that value once it has a size to work from.
        if (Session["ischangepagelayout"] != null && Session["ischangepagelayout"] == "1")
        {
            LoadData();
            RadGrid1.Rebind();
        }

    }
    /// <summary>
    /// Static, so one value is shared by every request and user of this page; LoadData sets it to
    /// the pixel width of "a" in 9-point 宋体.
    /// </summary>
    public static int fontlength = 0; 
    /// <summary>
    /// Sizes the grid from the client-reported width and height, adjusts the page size, moves to
    /// the page that still holds the previously selected row, applies the saved filters, binds one
    /// page and sets the virtual row count so the grid pages on the server.
    /// </summary>
    private void LoadData()
    {
        // Captured before PageSize is changed below, so the old page index can be turned into an
        // absolute row position under the old page size.
        int initpagesize = RadGrid1.PageSize;
        fontlength = System.Windows.Forms.TextRenderer.MeasureText("a", new System.Drawing.Font("宋体",9)).Width;
        // With no size from the hidden fields and none saved in the session, nothing is bound and
        // the ischangepagelayout value is left as it is.
        if (string.IsNullOrEmpty(height.Value) && string.IsNullOrEmpty(width.Value) && Session["size"] == null)
        {
            return;
        }
        else
        {
            // Clearing the value stops Page_Load from reloading on later postbacks until it is set
            // again.
            Session["ischangepagelayout"] = null;
        }

        if (height.Value != null && height.Value != string.Empty && height.Value != "0")
        {
            // The grid reserves 120 px and gives each row 20 px. For height 520, (520-120)/20 = 20
            // rows per page. For height 200 the result is 4, so the page size drops to 5 if it was
            // larger. For height 100 the remainder is not positive and the page size is left
            // unchanged.
            if (int.Parse(height.Value) - 120 > 0)
            {
                if ((int.Parse(height.Value) - 120) / 20 >= 5)
                {
                    RadGrid1.PageSize = (int.Parse(height.Value) - 120) / 20;
                }
                else if (RadGrid1.PageSize > 5)
                {
                    RadGrid1.PageSize = 5;
                }
            }
            if (int.Parse(height.Value) - 3 > 0)
            {
                // The grid is drawn 3 px shorter than the reported height.
                RadGrid1.Height = int.Parse(height.Value) -3;
            }
        }
        else if (Session["size"] != null)
        {
            string size = Session["size"].ToString();
            if (!string.IsNullOrEmpty(size))
            {
                // Session["size"] holds "width|height", written by the "resize" case of
                // LinkButton1_Click, so index 1 is the height and index 0 the width.
                string[] sizes = size.Split('|');
                if (sizes[1] != null)
                {
                    int heightset = int.Parse(sizes[1]);
                    // Same rule as the hidden-field branch: 120 px reserved, 20 px per row, at
                    // least 5 rows unless the page size was already 5 or fewer.
                    if (heightset - 120 > 0)
                    {
                        if ((heightset - 120) / 20 >= 5)
                        {
                            RadGrid1.PageSize = (heightset - 120) / 20;
                        }
                        else if (RadGrid1.PageSize > 5)
                        {
                            RadGrid1.PageSize = 5;
                        }
                    }
                    if(heightset - 3>0)
                        RadGrid1.Height = heightset - 3;
                }
            }
        }

        if (width.Value != null && width.Value != string.Empty && width.Value != "0")
        {
            // The grid is drawn 2 px narrower than the reported width.
            RadGrid1.Width = int.Parse(width.Value)-2;
        }
        else if(Session["size"] != null)
        {
            string size = Session["size"].ToString();
            if (!string.IsNullOrEmpty(size))
            {
                string[] sizes = size.Split('|');
                if (sizes[0] != null)
                {
                    // The saved width also loses 2 px and is applied only when the result is
                    // positive.
                    int widthset = int.Parse(sizes[0]) - 2;

                    if (widthset > 0)
                    {
                        RadGrid1.Width = widthset;
                    }
                }
            }
        }
        if (RadGrid1.SelectedItems.Count > 0)
        {
            // Turns the selection into an absolute row and maps it onto the new page size. With an
            // old page size of 10, page 2 and selected item 3, the absolute row is 23; with a new
            // page size of 20 this gives page 23/20 = 1 and item 23%20 = 3.
            index = RadGrid1.CurrentPageIndex * initpagesize + int.Parse(RadGrid1.SelectedIndexes[0]);
            RadGrid1.CurrentPageIndex = index / RadGrid1.PageSize;
            index = index % RadGrid1.PageSize;
            hasselect = true;
        }
        else
        {
            // With no selection, the first row of the old page is used to choose the new page.
            // Page 2 at size 10 gives 21, which is page 1 at size 20; index is not reduced because
            // nothing is reselected.
            index = RadGrid1.CurrentPageIndex * initpagesize + 1;
            RadGrid1.CurrentPageIndex = index / RadGrid1.PageSize;
            hasselect = false;
        }
        
      
        filters = Session["filters"] as List<FormParentFieldInfo>;
        IList<PageLayoutInfo> fieldlist;
        // The layout is read from the store once per session and then reused from
        // Session["PageLayout"].
        if (Session["PageLayout"] == null)
        {
            fieldlist = new FormList().GetListByFormId(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), Request.QueryString["id"]);
            Session["PageLayout"] = fieldlist;
        }
        else
        {
            fieldlist = Session["PageLayout"] as IList<PageLayoutInfo>;
        }
        // Copies each column's saved filter operator and values from the user's layout into the
        // query field list, matching on column name; a column with no saved filter keeps what the
        // advanced search (SeniorSearch) set.
        foreach (FormParentFieldInfo item in filters)
        {
            foreach (PageLayoutInfo i in fieldlist)
            {
                if (item.Name == i.ColName)
                {
                    if (i.FilterSign == -1) { break; }
                    item.OperSign = i.FilterSign;
                    item.Value = i.FilterValue1;
                    item.Value2 = i.FilterValue2;
                    break;
                }
            }
        }
        
        // Flag 0 returns the rows of the current page. The DataView orders them by 登记日期 descending
        // before BindGridByStyle reshapes the columns.
        DataTable ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
        DataView dv = new DataView(ds);
        dv.Sort = "登记日期 desc";
        BindGridByStyle(dv);
        
        
        // Columns are widened only when the grid is wider than 150 px for each column but one.
        // With width 1200 and 8 columns, 1200 > 1050, so each column gets 1200/(8-2) = 200 px,
        // which RadGrid1_ColumnCreated reads from ViewState. With exactly 2 columns the whole
        // width is used, which avoids dividing by zero.
        if ((int)RadGrid1.Width.Value > (ds.Columns.Count - 1) * 150)
        {
            if (ds.Columns.Count - 2 != 0)
            {
                ViewState["columnwidth"] = (int)RadGrid1.Width.Value / (ds.Columns.Count - 2);
            }
            else
            {
                ViewState["columnwidth"] = (int)RadGrid1.Width.Value;
            }
           
        }
        // Flag 1 returns the total row count in the first cell of the first row. The cast requires
        // an Int32 value, and the count lets the grid show page numbers for rows it does not hold.
        ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
        RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];

        // The row is reselected only if a row was selected, the query returned rows, and the
        // within-page index falls inside the items actually rendered.
        if (hasselect && (int)ds.Rows[0][0]>0 && index >= 0 && index < this.RadGrid1.Items.Count)
        {
            RadGrid1.Items[index].Selected = true;
            RadGrid1.Items[index].CssClass = "griditem";
        }
    }
    /// <summary>
    /// Left empty; sort changes are handled under the "Sort" command in RadGrid1_ItemCommand.
    /// </summary>
    protected void RadGrid1_SortCommand(object source, Telerik.WebControls.GridSortCommandEventArgs e)
    {
    }
    /// <summary>
    /// For data rows, keeps each cell's full text as its tooltip, shows it without line breaks, and
    /// wires a click handler that passes the record to the frame named "main".
    /// </summary>
    protected void RadGrid1_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem || e.Item.ItemType == GridItemType.EditItem)
        {
            for (int i = 0; i < e.Item.Cells.Count; i++)
            {
                // The tooltip is set before the line breaks are removed, so the tooltip keeps the
                // original text.
                e.Item.Cells[i].ToolTip = e.Item.Cells[i].Text;
                e.Item.Cells[i].Text = e.Item.Cells[i].Text.Replace("\r\n", "");
            }
              string id = ((DataRowView)e.Item.DataItem).Row["id"].ToString();
            // The cancel flag sent to the main frame is 1 when 状态 is 正常 and 0 for any other value.
            // BindGridByStyle keeps the 状态 column in the table even when the layout hides it, so
            // this lookup still finds it.
            int cancel = ((DataRowView)e.Item.DataItem).Row["状态"].ToString() == "正常" ? 1 : 0;
            // The script first calls CellPage.AutoSN with the record id currently in the main
            // frame's Bid field, then overwrites Bid with this row's id, marks it as not new, sets
            // cancel and isselected, and clicks the main frame's LinkButton2 to load the record.
            e.Item.Attributes.Add("onclick", @"CellPage.AutoSN(top.frames[""main""].document.getElementById('Bid').value);top.frames[""main""].document.getElementById('Bid').value='"
                + id + "';top.frames[\"main\"].document.getElementById('IsNew').value='false';top.frames[\"main\"].cancel=" + cancel + @";top.frames[""main""].isselected=1;top.frames[""main""].document.getElementById('LinkButton2').click();");
        }
    }
    /// <summary>
    /// Performs the action named in the hidden op field. Every exception is logged and swallowed,
    /// and in that case the script that clears op is not registered.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        try
        {

            // Each case reloads the filters from the session so the count and page queries use the
            // conditions last set by RadGrid1_ItemCommand or BindGridByStyle.
            filters = Session["filters"] as List<FormParentFieldInfo>;
            DataTable ds;
            DataView dv;
            int pagecounttemp;
            int selectedindex = 0;
            FormListInfo fomlist;
            bool candeletebill;
            bool candocancel;
            bool candouncancel;
            switch (op.Value)
            {
                case "resize":
                    // LoadData runs first so it reads the new width and height from the hidden
                    // fields. The pair is then saved as "width|height" for requests whose hidden
                    // fields are empty.
                    LoadData();
                    Session["size"] = width.Value + "|" + height.Value;
                    RadGrid1.Rebind();
                    break;
                case "save":
                    // After a save the row count may change, so the count is fetched again before
                    // choosing the page.
                    ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                    // Page count is the ceiling of rows over page size: 45 rows at 20 per page
                    // gives 2, plus 1 for the remainder, which is 3 pages.
                    pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                    if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                    {
                        pagecounttemp += 1;
                    }
                    // If the current page is now past the last page, the grid steps back one page.
                    // It never goes below page 0, and it moves back only one page even if several
                    // pages disappeared.
                    if (RadGrid1.CurrentPageIndex > pagecounttemp - 1 && RadGrid1.CurrentPageIndex > 0)
                    {
                        RadGrid1.CurrentPageIndex = RadGrid1.CurrentPageIndex - 1;
                    }
                    ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    dv = new DataView(ds);
                    dv.Sort = "登记日期 desc";
                    BindGridByStyle(dv);
                    RadGrid1.Rebind();
                    break;
                case "delete":
                    //如果记录被删除
                    fomlist = new FormList().getInstance(new Guid(Request.QueryString["id"]));
                    if (fomlist == null)
                    {
                       this.SystemPlat.OperateLog.Info("运行端-表单-删除", "删除表单" + fomlist.FormName + "失败！原因：表单被删除。");
                    }
                    // Each selected row is deleted only if the user holds the FormDelete right on
                    // that record. Rows without the right are skipped, and a failed delete is
                    // logged and does not stop the loop.
                    foreach (GridDataItem item in RadGrid1.SelectedItems)
                    {
                        candeletebill = SystemPlat.Certificate.containAnyRight(BillRight.Create(new Guid(Request.QueryString["id"]),new Guid(item.GetDataKeyValue("id").ToString()),SystemPlat), PELRILOR.SysManager.Rights.FormDelete);
                        if (candeletebill)
                        {
                            try
                            {
                                DeleteBill(Request.QueryString["id"],item.GetDataKeyValue("id").ToString());
                                this.SystemPlat.OperateLog.Info("运行端-表单-删除", "删除表单" + fomlist.FormName + "ID:" + Request.QueryString["id"] + "成功！");
                            }
                            catch (Exception ex)
                            {
                                this.SystemPlat.OperateLog.Info("运行端-表单-删除", "删除表单" + fomlist.FormName + "失败:失败原因：表单记录被删除。");
                            }
                            
                        }
                    }
                    // The count is fetched again after the deletes, so the step-back check below
                    // can leave a page that has become empty.
                    ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                    pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                    if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                    {
                        pagecounttemp += 1;
                    }
                    if (RadGrid1.CurrentPageIndex > pagecounttemp - 1 && RadGrid1.CurrentPageIndex > 0)
                    {
                        RadGrid1.CurrentPageIndex = RadGrid1.CurrentPageIndex - 1;
                    }
                    ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    dv = new DataView(ds);
                    dv.Sort = "登记日期 desc";
                    BindGridByStyle(dv);
                    RadGrid1.Rebind();
                    break;
                case "cancel":
                    // Cancels each selected row on which the user holds the FormUnusable right and
                    // remembers the first such row's item index. Because 0 is also the starting
                    // value, if the first processed row has index 0 the next processed row's index
                    // replaces it.
                    foreach (GridDataItem item in RadGrid1.SelectedItems)
                    {
                        candocancel = SystemPlat.Certificate.containAnyRight(BillRight.Create(new Guid(Request.QueryString["id"]), new Guid(item.GetDataKeyValue("id").ToString()), SystemPlat), PELRILOR.SysManager.Rights.FormUnusable);
                        if (candocancel)
                        {
                            CancelBill(item.GetDataKeyValue("id").ToString());
                            if (selectedindex == 0)
                            {
                                selectedindex = item.ItemIndex;
                            }
                        }
                    }
                    ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                    pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                    if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                    {
                        pagecounttemp += 1;
                    }
                    if (RadGrid1.CurrentPageIndex > pagecounttemp - 1 && RadGrid1.CurrentPageIndex > 0)
                    {
                        RadGrid1.CurrentPageIndex = RadGrid1.CurrentPageIndex - 1;
                    }
                    ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    dv = new DataView(ds);
                    dv.Sort = "登记日期 desc";
                    BindGridByStyle(dv);
                    RadGrid1.Rebind();
                    // The remembered row is selected again after the rebind; if no row was
                    // processed this selects item 0.
                    RadGrid1.Items[selectedindex].Selected = true;
                    break;
                case "uncancel":
                    // Mirrors the "cancel" case, but uses UnCancelBill and requires the
                    // FormReusable right on each record.
                    foreach (GridDataItem item in RadGrid1.SelectedItems)
                    {
                        candouncancel = SystemPlat.Certificate.containAnyRight(BillRight.Create(new Guid(Request.QueryString["id"]), new Guid(item.GetDataKeyValue("id").ToString()), SystemPlat), PELRILOR.SysManager.Rights.FormReusable);
                        if (candouncancel)
                        {
                            UnCancelBill(item.GetDataKeyValue("id").ToString());
                            if (selectedindex == 0)
                            {
                                selectedindex = item.ItemIndex;
                            }
                        }
                    }
                    ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                    pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                    if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                    {
                        pagecounttemp += 1;
                    }
                    if (RadGrid1.CurrentPageIndex > pagecounttemp - 1 && RadGrid1.CurrentPageIndex > 0)
                    {
                        RadGrid1.CurrentPageIndex = RadGrid1.CurrentPageIndex - 1;
                    }
                    ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    dv = new DataView(ds);
                    dv.Sort = "登记日期 desc";
                    BindGridByStyle(dv);
                    RadGrid1.Rebind();
                    RadGrid1.Items[selectedindex].Selected = true;
                    break;
                case "set":
                    // Removing the columns lets the grid build its columns again from the reshaped
                    // table, so a changed layout takes effect.
                    RadGrid1.Columns.Clear();
                    ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                    pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                    if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                    {
                        pagecounttemp += 1;
                    }
                    if (RadGrid1.CurrentPageIndex > pagecounttemp - 1 && RadGrid1.CurrentPageIndex > 0)
                    {
                        RadGrid1.CurrentPageIndex = RadGrid1.CurrentPageIndex - 1;
                    }
                    ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                    dv = new DataView(ds);
                    dv.Sort = "登记日期 desc";
                    BindGridByStyle(dv);
                    RadGrid1.Rebind();
                    break;
                case "close":
                    // Nothing is reloaded, but op is still cleared below.
                    break;
                default:
                    // Any other op value, including an empty one, reloads the grid by the current
                    // size.
                    LoadData();
                    RadGrid1.Rebind();
                    break;
            }
            // Clearing op on the client keeps the next postback of LinkButton1 from repeating this
            // action.
            Page.ClientScript.RegisterStartupScript(base.GetType(), "clearop", "document.getElementById('op').value='';", true);
        }
        catch (Exception ex)
        {
            log.Error(ex.Message, ex);
        }
    }
    /// <summary>
    /// The new page index is set before LoadData, so LoadData's position mapping starts from the
    /// page the user chose.
    /// </summary>
    protected void RadGrid1_PageIndexChanged(object source, GridPageChangedEventArgs e)
    {
        RadGrid1.CurrentPageIndex = e.NewPageIndex;
        LoadData();
        RadGrid1.DataBind();
    }
    /// <summary>
    /// Hides the ID, RowNumber and non-bound columns, and hides 状态 when the layout hides it. Other
    /// columns get a width of at least 150 px and the filter saved in the user's layout.
    /// </summary>
    protected void RadGrid1_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        if (e.Column.HeaderText == "ID" || e.Column.HeaderText == "RowNumber" || e.Column.ColumnType != "GridBoundColumn" || (e.Column.HeaderText == "状态" && !this.isstatusvisible) )
        {
            e.Column.Visible = false;
        }
        else
        {
            Unit widthtemp = new Unit();
            if (ViewState["columnwidth"]!=null)
            {
                // The width comes from LoadData's ViewState value. If that value is missing or
                // under 150, both the item and header widths are set to 150 px.
                widthtemp = new Unit(ViewState["columnwidth"].ToString());
            }
            if (widthtemp.Value < 150)
            {
                e.Column.ItemStyle.Width = new Unit(150);
                e.Column.HeaderStyle.Width = new Unit(150);
            }
            else
            {
                e.Column.ItemStyle.Width = widthtemp;
                e.Column.HeaderStyle.Width = widthtemp;
            }
            IList<PageLayoutInfo> fieldlist = Session["PageLayout"] as IList<PageLayoutInfo>;
            if (fieldlist == null)
            {
                return;
            }
            foreach (PageLayoutInfo item in fieldlist)
            {
                e.Column.HeaderStyle.Width = item.ColWidth;
                e.Column.ItemStyle.Width = item.ColWidth;
                // The first layout entry matching the header restores its filter. The two values
                // are joined by a space, which the "Filter" command in RadGrid1_ItemCommand splits
                // back into two values.
                if (item.ColName == e.Column.HeaderText)
                {
                    // A column whose entry is neither filtered nor holds an operator keeps its
                    // current filter.
                    if (item.IsFilter == 0 && item.FilterSign == -1) { break; }
                    e.Column.CurrentFilterFunction = changeOpSignToFun(item.FilterSign);
                    e.Column.CurrentFilterValue = item.FilterValue1 + " " + item.FilterValue2;
                    break;
                }
            }
        }
        if (e.Column.HeaderText == "ID")
        {
            e.Column.Visible = false;
        }
    }
    /// <summary>
    /// True for each new request; BindGridByStyle sets it to false when the layout hides 状态, and
    /// RadGrid1_ColumnCreated then hides that column.
    /// </summary>
    private bool isstatusvisible = true;
    /// <summary>
    /// Left empty; data is supplied by BindGridByStyle assigning RadGrid1.DataSource before each
    /// rebind.
    /// </summary>
    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
    }
    /// <summary>
    /// Writes the session layout to the store for the current user and form, or an empty list when
    /// no layout is cached.
    /// </summary>
    private void SaveGridStyle()
    {
        IList<PageLayoutInfo> fieldlist = new List<PageLayoutInfo>();
        {
            if (Session["PageLayout"] != null)
            {
                fieldlist = Session["PageLayout"] as IList<PageLayoutInfo>;
            }
           
            new FormList().SavePageLayout(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), Request.QueryString["id"], fieldlist);
        }
    }
    /// <summary>
    /// Builds, saves and returns a default layout with one entry per result column: width 150,
    /// SortType 2, no filter. The layout shows ID and up to ten ordinary columns, followed by the
    /// five audit columns, and hides the rest.
    /// </summary>
    private IList<PageLayoutInfo> InitPageLayout(DataColumnCollection list)
    {
        IList<PageLayoutInfo> a = new List<PageLayoutInfo>();
        PageLayoutInfo b;
        int index = 0;
        // The audit columns start at position 11, or at count-5 when there are fewer than 15
        // columns. For 12 columns (ID, five audit columns and six others), count-5 = 7. The six
        // others take positions 1 to 6 and the audit columns take 7 to 11, so they follow straight
        // after the last data column when ID and all five audit columns are present.
        short initlength = 11;
        if (list.Count - 5 < 10)
        {
            initlength = (short)(list.Count - 5);
        }
        // Ordinary columns beyond the first ten are hidden and numbered from 16 upward, which
        // places them after the shown columns.
        short hiddenorder = 16;
        foreach (DataColumn item in list)
        {
            b = new PageLayoutInfo();
            b.UserId = this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid;
            b.SortType = 2;
            b.ColName = item.ColumnName;
            b.ColWidth = 150;
            b.FormId = new Guid(Request.QueryString["id"]);
            b.FilterSign = -1;
          
            b.Id = Guid.NewGuid();
            if (index < 10 && item.ColumnName != "ID" && item.ColumnName != "状态" && item.ColumnName != "登记日期" && item.ColumnName != "登记人" && item.ColumnName != "修改日期" && item.ColumnName != "修改人")
            {
                b.IsShow = 1;
                b.OrderNo = (short)(index + 1);
                a.Add(b);
                index++;
            }
            else if (item.ColumnName == "ID")
            {
                b.IsShow = 1;
                b.OrderNo = 0;
                a.Add(b);
            }
            else if (item.ColumnName == "状态" || item.ColumnName == "登记日期" || item.ColumnName == "登记人" || item.ColumnName == "修改日期" || item.ColumnName == "修改人")
            {
                b.IsShow = 1;
                b.OrderNo = initlength;
                a.Add(b);
                initlength ++;
            }
            else
            {
                b.IsShow = 0;
                b.OrderNo = hiddenorder;
                a.Add(b);
                hiddenorder++;
                index++;
            }
        }
        new FormList().SavePageLayout(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), Request.QueryString["id"], a);
        return a;
    }
    /// <summary>
    /// Maps a saved operator code to the grid's filter function. -1 means no filter. Any other code
    /// is cast to OpSignType, and that member's name is parsed as a GridKnownFunction. Enum.Parse
    /// throws when no GridKnownFunction has that name.
    /// </summary>
    private GridKnownFunction changeOpSignToFun(short opsign)
    {
        if (opsign == -1)
        {
            return GridKnownFunction.NoFilter;
        }
        return (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), ((OpSignType)opsign).ToString());
    }
    /// <summary>
    /// Handles grid commands. For "Filter" and "Sort" it records the change in the query field
    /// list, the session layout and, for filters, the store, then reloads the grid. Any command
    /// sets the isPageLayoutchange session value.
    /// </summary>
    protected void RadGrid1_ItemCommand(object source, GridCommandEventArgs e)
    {
        Session["isPageLayoutchange"] = true;
        DataTable ds;
        int pagecounttemp;
        switch (e.CommandName)
        {
            case "Filter":
                string value = string.Empty;
                string value2 = string.Empty;
                // The command argument is a Pair: First holds the operator text and Second the
                // column name.
                string columnName = ((Pair)e.CommandArgument).Second.ToString();
                GridBoundColumn boundColumn = (GridBoundColumn)e.Item.OwnerTableView.GetColumnSafe(columnName);
                GridFilteringItem item = (GridFilteringItem)e.Item;
                // Leading spaces are trimmed, and the remaining spaces become '/' so that both
                // separators split the text the same way. For "10 20" this gives value "10" and
                // value2 "20". For "a  b" it gives "a//b", so value is "a" and value2 is empty.
                string filterSqlExp = ((TextBox)item[columnName].Controls[0]).Text;
                filterSqlExp = filterSqlExp.TrimStart(' ');
                if (filterSqlExp.IndexOf(" ") != -1)
                {
                    filterSqlExp = filterSqlExp.Replace(" ", "/");
                }
                string[] columnValues = filterSqlExp.Split('/');
                if (columnValues.Length > 0)
                {
                    value = columnValues[0];
                }
                if (columnValues.Length >= 2)
                {
                    value2 = columnValues[1];
                }
                string sign = ((Pair)e.CommandArgument).First.ToString();
                short operatorIndex = -1;

                // Each operator text sets the grid's filter function and a numeric code that is
                // stored in the filters and the layout. RadGrid1_ColumnCreated turns that code
                // back into a function through changeOpSignToFun. For a saved filter to restore
                // the same function, the OpSignType member with that value must have the
                // GridKnownFunction's name.
                switch (sign)
                {
                    case "等于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.EqualTo;
                        operatorIndex = 0;
                        break;
                    case "不等于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.NotEqualTo;
                        operatorIndex = 1;
                        break;
                    case "大于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.GreaterThan;
                        operatorIndex = 2;
                        break;
                    case "小于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.LessThan;
                        operatorIndex = 4;
                        break;
                    case "大于或等于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.GreaterThanOrEqualTo;
                        operatorIndex = 3;
                        break;
                    case "小于或等于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.LessThanOrEqualTo;
                        operatorIndex = 5;
                        break;
                    case "介于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.Between;
                        operatorIndex = 8;
                        break;
                    case "不介于":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.NotBetween;
                        operatorIndex = 9;
                        break;
                    case "包含":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.Contains;
                        operatorIndex = 14;
                        break;
                    case "不包含":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.DoesNotContain;
                        operatorIndex = 15;
                        break;
                    case "开头是":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.StartsWith;
                        operatorIndex = 10;
                        break;
                    case "结尾是":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.EndsWith;
                        operatorIndex = 12;
                        break;
                    case "空字符":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.IsEmpty;
                        operatorIndex = 18;
                        // For the empty-string test the shown expression is cleared; the null test
                        // below sets it to null.
                        filterSqlExp = string.Empty;
                        break;
                    case "非空字符":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.NotIsEmpty;
                        operatorIndex = 19;
                        break;
                    case "空值":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.IsNull;
                        operatorIndex = 16;
                        filterSqlExp = null;
                        break;
                    case "非空值":
                        boundColumn.CurrentFilterFunction = GridKnownFunction.NotIsNull;
                        operatorIndex = 17;
                        break;
                    default:
                        // Unrecognized operator text removes the filter and uses code -1.
                        boundColumn.CurrentFilterFunction = GridKnownFunction.NoFilter;
                        operatorIndex = -1;
                        break;
                }
                boundColumn.CurrentFilterValue = filterSqlExp;

                filters = Session["filters"] as List<FormParentFieldInfo>;
                // Only the first query field with this name is updated. The operator code -1
                // clears both values so no condition is sent.
                foreach (FormParentFieldInfo item2 in filters)
                {
                    if (item2.Name == columnName)
                    {
                        item2.Operator = 0;
                        item2.OperSign = operatorIndex;
                        item2.Value = value;
                        item2.Value2 = value2;
                        if (operatorIndex == -1)
                        {
                            item2.Value = string.Empty;
                            item2.Value2 = string.Empty;
                        }
                        break;
                    }
                }
                IList<PageLayoutInfo> fieldlist = new List<PageLayoutInfo>();
                if (Session["PageLayout"] != null)
                {
                    fieldlist = Session["PageLayout"] as IList<PageLayoutInfo>;
                    // Each layout entry for the column gets the same code and values. IsFilter
                    // becomes 1 when an operator is set and 0, with the values cleared, when it is
                    // removed.
                    foreach (PageLayoutInfo item3 in fieldlist)
                    {
                        if (item3.ColName == columnName)
                        {
                            item3.FilterSign = operatorIndex;
                            item3.FilterValue1 = value;
                            item3.FilterValue2 = value2;
                            if (operatorIndex == -1)
                            {
                                item3.IsFilter = 0;
                                item3.FilterValue1 = string.Empty;
                                item3.FilterValue2 = string.Empty;
                            }
                            else
                            {
                                item3.IsFilter = 1;
                            }
                        }
                    }
                }
              
                Session["filters"] = filters;
                // A new filter changes the result set, so paging restarts at page 0 before the
                // count is fetched.
                RadGrid1.CurrentPageIndex = 0;
                ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                {
                    pagecounttemp += 1;
                }
                if (RadGrid1.CurrentPageIndex > pagecounttemp - 1)
                {
                    RadGrid1.CurrentPageIndex = pagecounttemp;
                }
                ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                DataView dv = new DataView(ds);

                dv.Sort = "登记日期 desc";

                BindGridByStyle(dv);
                RadGrid1.CurrentPageIndex = 0;
                // Writes the filter into the session layout again and persists that layout for the
                // current user, so the filter is restored on the next visit.
                SaveBillGridSFiltertyle(Request.QueryString["id"], Session["PageLayout"] as IList<PageLayoutInfo>, operatorIndex, value, value2, columnName);

                break;

            case "Sort":
             // NewSortOrder maps None to 0, Ascending to 1 and any other order to 2. The code is
             // set on the first layout entry for the column and on each query field with that
             // name.
             IList<PageLayoutInfo> fields = new List<PageLayoutInfo>();
                if (Session["PageLayout"] != null)
                {
                    fields = Session["PageLayout"] as IList<PageLayoutInfo>;
                                      
                }
                GridSortCommandEventArgs args = (GridSortCommandEventArgs)e;
                List<PageLayoutInfo> temp = fields.Where(a => a.ColName == args.SortExpression).ToList<PageLayoutInfo>();
                if (temp.Count > 0)
                {
                    switch (args.NewSortOrder)
                    {
                        case GridSortOrder.None:
                            temp[0].SortType = 0;
                            break;
                        case GridSortOrder.Ascending:
                            temp[0].SortType = 1;
                            break;
                        default:
                            temp[0].SortType = 2;
                            break;
                    }
                }
                filters = Session["filters"] as List<FormParentFieldInfo>;
                foreach (FormParentFieldInfo item4 in filters)
                {
                    if (item4.Name == args.SortExpression)
                    {
                        switch (args.NewSortOrder)
                        {
                            case GridSortOrder.None:
                                item4.SortType = 0;
                                break;
                            case GridSortOrder.Ascending:
                                item4.SortType = 1;
                                break;
                            default:
                                item4.SortType = 2;
                                break;
                        }
                    }
                }
                Session["filters"] = filters;
              
                
                ds = new FormList().GetFormParentData(0, RadGrid1.PageSize, 1, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                RadGrid1.VirtualItemCount = (int)ds.Rows[0][0];
                pagecounttemp = RadGrid1.VirtualItemCount / RadGrid1.PageSize;
                if (RadGrid1.VirtualItemCount % RadGrid1.PageSize != 0)
                {
                    pagecounttemp += 1;
                }
                // As in LinkButton1_Click: the count is fetched again, and the page steps back one
                // when it is past the last page.
                if (RadGrid1.CurrentPageIndex > pagecounttemp - 1 && RadGrid1.CurrentPageIndex>0)
                {
                    RadGrid1.CurrentPageIndex = RadGrid1.CurrentPageIndex-1;
                }
                ds = new FormList().GetFormParentData(RadGrid1.CurrentPageIndex, RadGrid1.PageSize, 0, new Guid(Request.QueryString["id"]), filters, this.SystemPlat);
                DataView dv2 = new DataView(ds);
                dv2.Sort = "登记日期 desc";
                BindGridByStyle(dv2);
                RadGrid1.Rebind();
                break;
        }
    }
    /// <summary>
    /// Sets the filter on each layout entry named name, derives IsFilter from whether an operator
    /// is set, and saves the whole layout for the current user under formid. It returns without
    /// saving when the list is null or empty.
    /// </summary>
    public void SaveBillGridSFiltertyle(string formid, IList<PageLayoutInfo> lists, short opsigh, string value1, string value2, string name)
    {
        if (lists == null || lists.Count <= 0) return;
       
        foreach (PageLayoutInfo item3 in lists)
        {
            if (item3.ColName == name)
            {
                item3.FilterSign = opsigh;
                item3.FilterValue1 = value1;
                item3.FilterValue2 = value2;
                item3.IsFilter = (short)(opsigh == -1 ? 0 : 1);
            }
        }
        new FormList().SavePageLayout(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), formid, lists);
    }
    /// <summary>
    /// Reshapes a page of rows by the user's layout: orders the columns by OrderNo, drops the
    /// hidden ones, binds the table, sets the grid's sort expressions, and replaces
    /// Session["filters"] with fresh fields that carry the layout's saved filters.
    /// </summary>
    private void BindGridByStyle(DataView dv)
    {
        DataTable dtable = dv.ToTable();
        IList<PageLayoutInfo> fieldlist;
        List<DataColumn> dcolumns = new List<DataColumn>(dtable.Columns.Count);
        // The cached layout is replaced when it is missing or has fewer entries than the table has
        // columns. The stored layout is read first, and if it is also too short a default one is
        // built and saved by InitPageLayout.
        if (Session["PageLayout"] == null || !((Session["PageLayout"] as IList<PageLayoutInfo>).Count >= dtable.Columns.Count))
        {
            fieldlist = new FormList().GetListByFormId(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), Request.QueryString["id"] );
            if (fieldlist.Count < dtable.Columns.Count)
            {
                fieldlist = InitPageLayout(dtable.Columns);
            }
            Session["PageLayout"] = fieldlist;
        }
        else
        {
            fieldlist = Session["PageLayout"] as IList<PageLayoutInfo>;
        }
        IOrderedEnumerable<PageLayoutInfo> orderlist = fieldlist.OrderBy(a => a.OrderNo);
        //修改列顺序
        ArrayList dl = new ArrayList();
        // Collects the columns whose layout entry hides them. ID is never collected, and a column
        // with no layout entry stays shown.
        for (int i = 0; i < dtable.Columns.Count; i++)
        {
            foreach (PageLayoutInfo item in orderlist)
            {
                if (dtable.Columns[i].ColumnName == item.ColName && dtable.Columns[i].ColumnName != "ID")
                {
                    if (item.IsShow == 0)
                    {
                        dl.Add(dtable.Columns[i]);
                    }
                    break;
                }
            }
            dcolumns.Add(dtable.Columns[i]);
        }
        int icolumn = 0;
        // Walking the layout in OrderNo order, each matching column is moved to the next slot, 0,
        // 1, 2 and so on. Columns without a layout entry end up after all laid-out columns.
        foreach (PageLayoutInfo item in orderlist)
        {
            for (int j = 0; j < dcolumns.Count; j++)
            {
                if (dcolumns[j].ColumnName == item.ColName)
                {
                    dcolumns[j].SetOrdinal(icolumn);
                    icolumn++;
                    break;
                }
            }
        }
        // Hidden columns are removed, except 状态. It stays in the table because
        // RadGrid1_ItemDataBound reads Row["状态"], and DataRow's indexer throws for a missing
        // column; it is hidden through isstatusvisible instead.
        for (int i = 0; i < dl.Count; i++)
        {
            if ((dl[i] as DataColumn).ColumnName == "状态")
            {
                isstatusvisible = false;
            }
            else
            {
                dtable.Columns.Remove(dl[i] as DataColumn);
                dcolumns.Remove(dl[i] as DataColumn);
            }
        }

        foreach (DataRow row in dtable.Rows)
        {
            for (int i = 0; i < row.ItemArray.Length; i++)
            {
                row.ItemArray[i] = row.ItemArray[i].ToString().Replace("\r\n","");
            }
        }
        RadGrid1.DataSource = dtable;
        // Old expressions are cleared first so that sort expressions do not pile up across binds.
        RadGrid1.MasterTableView.SortExpressions.Clear();
        //添加排序
        foreach (PageLayoutInfo item in fieldlist)
        {
            GridSortExpression sort;
            // SortType 0 adds an expression with SortOrder None and 1 adds an ascending one.
            // SortType 2 adds none, so the 登记日期 descending order from the DataView remains.
            switch (item.SortType)
            {
                case 0:
                    sort = new GridSortExpression();
                    sort.FieldName = item.ColName;
                    sort.SortOrder = GridSortOrder.None;
                    RadGrid1.MasterTableView.SortExpressions.Add(sort);
                    break;
                case 1:
                    sort = new GridSortExpression();
                    sort.FieldName = item.ColName;
                    sort.SortOrder = GridSortOrder.Ascending;
                    RadGrid1.MasterTableView.SortExpressions.Add(sort);
                    break;
                case 2:
                    break;
            }
        }
        //调换筛选
        IFormList flist = new FormList();
        // The fields are read fresh from the store, and each one whose layout entry holds an
        // operator gets that operator, its values and its sort type. The result replaces the
        // session list, so filter state not saved in the layout is replaced.
        IList<FormParentFieldInfo> fields = flist.GetFormParentField(new Guid(Request.QueryString["id"]));
       
        foreach (FormParentFieldInfo item in fields)
        {
            foreach (PageLayoutInfo piitem in fieldlist)
            {
                if (piitem.ColName == item.Name)
                {
                    if (piitem.FilterSign == -1) { break; }
                    item.OperSign = piitem.FilterSign;
                    item.Operator = 0;
                    item.Value = piitem.FilterValue1;
                    item.Value2 = piitem.FilterValue2;
                    item.SortType = piitem.SortType;
                    break;
                }
            }
        }
        Session["filters"] = fields;
    }
}

/*
 * Lets the user pick which columns of a form list are shown, plus their widths and order, through
 * a cell control in the browser. On first load it reads the PageLayout list from session and emits
 * a startup script that fills one row per column. Shown columns and the hidden ID row come first
 * in OrderNo order, and every other column follows. On postback, the browser's XML of col elements
 * is written back into the same session objects. These are then saved through
 * FormList.SavePageLayout, and the opener's frame is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Common;
using PELRILOR.Model;
using System.Xml;

public partial class SetBillView : CellPage
{
    /// <summary>
    /// Filled only during the first, non-postback request. It is not restored on postbacks.
    /// </summary>
    public IList<PageLayoutInfo> list;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            list = Session["PageLayout"] as IList<PageLayoutInfo>;
            // Deferred query over the session list, enumerated once by the loop below.
            var b = from w in list orderby w.OrderNo select w;
            string s = "<script>";
            s += "window.onload = function() {\n";
            //初始化报表样式
            s += "loadcell();\n";
            s += "cell = document.getElementById('objCell');\n";
            // One more row than there are columns. Column rows start at 1.
            s += "cell.SetRows(" + (list.Count + 1).ToString() + ",cell.GetCurSheet());\n";
            // Next sheet row to fill, shared by both loops so that non-shown columns continue
            // after the shown ones.
            int i = 1;
            IList<PageLayoutInfo> hidefields = new List<PageLayoutInfo>();
            foreach (PageLayoutInfo info in b)
            {
                // The ID column always gets a row, even when IsShow is not 1, and that row is
                // hidden further down.
                if (info.IsShow == 1 || info.ColName == "ID")
                {
                    // Each row keeps the column name in cell 2, the layout Id as a note on cell 1,
                    // the width in cell 3, and a checkbox in cell 1 for visibility.
                    s += "cell.SetCellString(2," + i + ",cell.GetCurSheet(),'" + info.ColName + "');\n";
                    s += "cell.SetCellNote(1," + i + ",cell.GetCurSheet(),'" + info.Id.ToString() + "');\n";
                    s += "cell.SetCellInput(2," + i + ",cell.GetCurSheet(),5);\n";
                    s += "cell.SetCellString(3," + i + ",cell.GetCurSheet(),'" + info.ColWidth + "');\n";
                    s += "cell.SetCellInput(3," + i + ",cell.GetCurSheet(),2);\n";
                    s += "cell.SetCheckCell(1," + i + ", cell.GetCurSheet(), '', 1);\n";
                    s += "cell.SetCellDouble(1," + i + ", cell.GetCurSheet(), 1);\n";
                    if (info.ColName == "ID")
                    {
                        s += "cell.SetRowHidden(" + i + "," + i + ");";
                    }
                    i++;
                }
                else
                {
                    hidefields.Add(info);
                }
            }
            // Columns that are not shown are appended after all shown ones. Their checkbox value
            // is written from IsShow.
            foreach (PageLayoutInfo info in hidefields)
            {
                s += "cell.SetCellString(2," + i + ",cell.GetCurSheet(),'" + info.ColName + "');\n";
                s += "cell.SetCellNote(1," + i + ",cell.GetCurSheet(),'" + info.Id.ToString() + "');\n";
                s += "cell.SetCellInput(2," + i + ",cell.GetCurSheet(),5);\n";
                s += "cell.SetCellString(3," + i + ",cell.GetCurSheet(),'" + info.ColWidth + "');\n";
                s += "cell.SetCellInput(3," + i + ",cell.GetCurSheet(),2);\n";
                s += "cell.SetCheckCell(1," + i + ", cell.GetCurSheet(), '', 1);\n";
                if (info.IsShow == 1)
                {
                    s += "cell.SetCellDouble(1," + i + ", cell.GetCurSheet(), 1);\n";
                }
                else
                {
                    s += "cell.SetCellDouble(1," + i + ", cell.GetCurSheet(), 0);\n";
                }
                i++;
            }
            s += "}\n";
            s += "</script>";
            Page.RegisterStartupScript("load", s);
        }

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string xml = HiddenField1.Value;
        XmlDocument xmlc=new XmlDocument();
        // With no resolver, the posted XML cannot fetch external resources such as DTDs while it
        // loads.
        xmlc.XmlResolver = null;
        xmlc.LoadXml(xml);
        XmlNodeList nodes = xmlc.GetElementsByTagName("col");
        IList<PageLayoutInfo> lstpl = Session["PageLayout"] as IList<PageLayoutInfo>;
        // Counts col elements in document order, so a column's new OrderNo is its position in the
        // posted XML. For example, the third col gets OrderNo 2.
        short i=0;
        foreach (XmlNode node in nodes)
        {
            foreach (PageLayoutInfo info in lstpl)
            {
                // Columns are matched by the id attribute against the layout Id. A col with no
                // match changes nothing, but it still advances the order counter.
                if (node.Attributes["id"].Value == info.Id.ToString())
                {
                    info.ColWidth = Int32.Parse(node.Attributes["width"].Value);
                    // Any isshow value other than "1" hides the column.
                    if (node.Attributes["isshow"].Value == "1")
                        info.IsShow = 1;
                    else
                        info.IsShow = 0;
                    info.OrderNo = i;
                    break;
                }
            }
            i++;
        }
        IFormList il=new FormList();
        // The layout is saved for the current user and for the form id taken from the query
        // string.
        il.SavePageLayout(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), Request.QueryString["id"], lstpl);
        Session["PageLayout"] = lstpl;
        // Tells other pages through session that the layout changed.
        Session["ischangepagelayout"] = "1";
        // Closes the RadWindow and reloads the opener's "frame" so the new layout is visible.
        Page.ClientScript.RegisterStartupScript(this.GetType(), Guid.NewGuid().ToString(), "<script> GetRadWindow().Close();GetRadWindow().BrowserWindow.document.frames[\"frame\"].location.reload();</script>");

    }
}

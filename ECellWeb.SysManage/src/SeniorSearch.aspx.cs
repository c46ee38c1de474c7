/*
 * Builds one search rule from the field list kept in Session["filters"] and writes the entered
 * filter values back onto that list. The field dropdown is bound to the list. Choosing a field
 * rebuilds the operator dropdown and swaps the two value inputs for text, date or numeric
 * controls, based on the field's data type. Button1_Click reads the rules as XML from the filters
 * hidden field, copies them onto the matching entries and sends CloseAndRebind to the client.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.Model;
using System.Collections.Generic;
using Telerik.WebControls;
using System.Xml;

public partial class SeniorSearch : CellPage
{
    /// <summary>
    /// findFileFromSession and Button1_Click set this from Session. NewSearchRule declares a local
    /// with the same name, so it never touches this field.
    /// </summary>
    private List<FormParentFieldInfo> list;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            NewSearchRule();
        }

    }
    private void NewSearchRule()
    {
        // Session["filters"] must already hold the field list; each item shows its Name and posts
        // its Id.
        List<FormParentFieldInfo> list = this.Session["filters"] as List<FormParentFieldInfo>;
        drpfield.DataSource = list;
        drpfield.DataTextField = "Name";
        drpfield.DataValueField = "Id";
        drpfield.DataBind();

        // The first load offers all sixteen operators, with no prompt item and no "无" item;
        // choosing a field replaces them with a set for its type.
        drpop.Items.Add(new ListItem("等于", "等于"));
        drpop.Items.Add(new ListItem("不等于", "不等于"));
        drpop.Items.Add(new ListItem("大于", "大于"));
        drpop.Items.Add(new ListItem("大于或等于", "大于或等于"));
        drpop.Items.Add(new ListItem("小于", "小于"));
        drpop.Items.Add(new ListItem("小于或等于", "小于或等于"));
        drpop.Items.Add(new ListItem("之前", "之前"));
        drpop.Items.Add(new ListItem("之后", "之后"));
        drpop.Items.Add(new ListItem("介于", "介于"));
        drpop.Items.Add(new ListItem("不介于", "不介于"));
        drpop.Items.Add(new ListItem("开头是", "开头是"));
        drpop.Items.Add(new ListItem("开头不是", "开头不是"));
        drpop.Items.Add(new ListItem("结尾是", "结尾是"));
        drpop.Items.Add(new ListItem("结尾不是", "结尾不是"));
        drpop.Items.Add(new ListItem("包含", "包含"));
        drpop.Items.Add(new ListItem("不包含", "不包含"));

    }

    protected void drpfield_SelectedIndexChanged(object sender, EventArgs e)
    {
        FormParentFieldInfo info = findFileFromSession(drpfield.SelectedValue);
        if (info == null)
            return;
        DropDownList drp = drpop;
        // The checks run in order, so any type containing "char" (char, varchar, nvarchar) takes
        // the text branch. "datetime" is tested next, and every other type gets numeric operators.
        if (info.DataType.ToLower().IndexOf("char") >= 0)
        {
            drp.Items.Clear();
            drp.Items.Add(new ListItem("请选择表达式", "请选择表达式"));
            drp.Items.Add(new ListItem("等于", "等于"));
            drp.Items.Add(new ListItem("不等于", "不等于"));
            drp.Items.Add(new ListItem("开头是", "开头是"));
            drp.Items.Add(new ListItem("开头不是", "开头不是"));
            drp.Items.Add(new ListItem("结尾是", "结尾是"));
            drp.Items.Add(new ListItem("结尾不是", "结尾不是"));
            drp.Items.Add(new ListItem("包含", "包含"));
            drp.Items.Add(new ListItem("不包含", "不包含"));

            drp.Items.Add(new ListItem("大于", "大于"));
            drp.Items.Add(new ListItem("大于或等于", "大于或等于"));
            drp.Items.Add(new ListItem("介于", "介于"));
            drp.Items.Add(new ListItem("不介于", "不介于"));
            drp.Items.Add(new ListItem("无", "无"));

            RadTextBox rtxt = new RadTextBox();
            // Every branch gives the new inputs the IDs txtvalue1 and txtvalue2, so the names stay
            // the same whatever the type.
            rtxt.ID = "txtvalue1";
            rtxt.Width = Unit.Pixel(135);
            // RemoveAt(1) replaces the second control in each value cell of row 1, so each cell
            // must hold at least two controls or it throws ArgumentOutOfRangeException.
            stb.Rows[1].Cells[0].Controls.RemoveAt(1);
            stb.Rows[1].Cells[0].Controls.Add(rtxt);
            rtxt = new RadTextBox();
            rtxt.ID = "txtvalue2";

            rtxt.Width = Unit.Pixel(200);
            stb.Rows[1].Cells[1].Controls.RemoveAt(1);
            stb.Rows[1].Cells[1].Controls.Add(rtxt);
        }
        else if (info.DataType.ToLower().IndexOf("datetime") >= 0)
        {
            drp.Items.Clear();
            drp.Items.Add(new ListItem("请选择表达式", "请选择表达式"));
            drp.Items.Add(new ListItem("等于", "等于"));

            drp.Items.Add(new ListItem("之前", "之前"));
            drp.Items.Add(new ListItem("之后", "之后"));
            drp.Items.Add(new ListItem("介于", "介于"));
            drp.Items.Add(new ListItem("不介于", "不介于"));
            drp.Items.Add(new ListItem("无", "无"));


            RadDatePicker rd = new RadDatePicker();
            rd.ID = "txtvalue1";

            rd.Width = Unit.Pixel(135);
            // Both date pickers start at the current server time.
            rd.SelectedDate = DateTime.Now;
            rd.SkinsPath = "style/default/Calender";
            rd.Calendar.SkinsPath = "style/default/Calender";
            rd.Calendar.Skin = "Outlook";
            rd.Skin = "Outlook";
            stb.Rows[1].Cells[0].Controls.RemoveAt(1);
            stb.Rows[1].Cells[0].Controls.Add(rd);
            rd = new RadDatePicker();
            rd.ID = "txtvalue2";

            rd.Width = Unit.Pixel(200);
            rd.SelectedDate = DateTime.Now;
            rd.SkinsPath = "style/default/Calender";
            rd.Calendar.SkinsPath = "style/default/Calender";
            rd.Calendar.Skin = "Outlook";
            rd.Skin = "Outlook";
            stb.Rows[1].Cells[1].Controls.RemoveAt(1);
            stb.Rows[1].Cells[1].Controls.Add(rd);
        }
        else
        {
            drp.Items.Clear();
            drp.Items.Add(new ListItem("请选择表达式", "请选择表达式"));
            drp.Items.Add(new ListItem("等于", "等于"));
            drp.Items.Add(new ListItem("不等于", "不等于"));
            drp.Items.Add(new ListItem("大于", "大于"));
            drp.Items.Add(new ListItem("大于或等于", "大于或等于"));
            drp.Items.Add(new ListItem("小于", "小于"));
            drp.Items.Add(new ListItem("小于或等于", "小于或等于"));
            drp.Items.Add(new ListItem("介于", "介于"));
            drp.Items.Add(new ListItem("不介于", "不介于"));
            drp.Items.Add(new ListItem("无", "无"));

            RadNumericTextBox rtxt = new RadNumericTextBox();
            rtxt.ID = "txtvalue1";
            rtxt.Width = Unit.Pixel(135);
            stb.Rows[1].Cells[0].Controls.RemoveAt(1);
            stb.Rows[1].Cells[0].Controls.Add(rtxt);
            rtxt = new RadNumericTextBox();
            rtxt.ID = "txtvalue2";

            rtxt.Width = Unit.Pixel(200);
            stb.Rows[1].Cells[1].Controls.RemoveAt(1);
            stb.Rows[1].Cells[1].Controls.Add(rtxt);
        }
        stb.Style["height"] = "50";
    }






    /// <summary>
    /// Searches the list in order by the Id's string form and returns null when no field matches;
    /// it also stores the session list in the field.
    /// </summary>
    private FormParentFieldInfo findFileFromSession(string fieldID)
    {


        list = this.Session["filters"] as List<FormParentFieldInfo>;
        foreach (FormParentFieldInfo om in list)
        {
            if (om.Id.ToString() == fieldID)
                return om;
        }
        return null;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        list = this.Session["filters"] as List<FormParentFieldInfo>;


        // An empty hidden field leaves the list unchanged and skips the close script.
        if (filters.Value == string.Empty)
            return;
        XmlDocument doc = new XmlDocument();
        // A null resolver stops LoadXml from fetching any external DTD or entity.
        doc.XmlResolver = null;
        doc.LoadXml(filters.Value);
        // The expected shape is a document root holding filter elements with id, value1, value2
        // and op attributes; a missing attribute makes .Value throw NullReferenceException.
        XmlNodeList nodeList = doc.SelectNodes("/document/filter");
        foreach (XmlNode node in nodeList)
        {
            // Each filter updates only the first field whose Id matches, and filters with no match
            // are ignored. The entries are the objects taken from Session and are changed in
            // place.
            foreach (FormParentFieldInfo current in list)
            {
                if (node.Attributes["id"].Value == current.Id.ToString())
                {
                    current.Value = node.Attributes["value1"].Value;
                    current.Value2 = node.Attributes["value2"].Value;
                    // op must name an OpSignType member, or Enum.Parse throws ArgumentException;
                    // the enum value is stored as a short.
                    current.OperSign = (short)(OpSignType)Enum.Parse(typeof(OpSignType), node.Attributes["op"].Value);
                    break;
                }
            }
        }
        // Once every filter is applied, the CloseAndRebind() script goes to the inherited
        // AlertMsgByScriptManager together with UpdatePanel1.
        AlertMsgByScriptManager("CloseAndRebind();", UpdatePanel1);
    }
}

/*
 * Builds the filter panel for the report whose id is in the query string, then turns the user's
 * choices into rule objects for the report. On first load, Page_Load checks that the report still
 * exists, applies view, print and export rights and clears the saved rule list. CreateSearchRule
 * runs on every request and rebuilds one table row per stored filter rule: a name cell, an
 * operator combo box, a left value input, a "和" cell and a right value input. It also emits client
 * script that enables or disables those inputs as the chosen operator changes. btnSearch_Click
 * reads the rebuilt rows back in the same order as the rules, writes the operator and values into
 * each rule and keeps the list in Session["searchRule"].
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PELRILOR.Model;
using PELRILOR.BusinessPackage;
using PELRILOR.SysManager;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.BusinessPackage.DbTableManager.Imp;
using Telerik.WebControls;

public partial class Report : CellPage
{
      /// <summary>
      /// A new page object is created for each request, so this generator lives for one request and
      /// is shared by every getRanString call made while building that request's rows.
      /// </summary>
      Random ran = new Random();

    /// <summary>
    /// Works in two steps: the existence and rights checks run only on the first GET, while the
    /// filter rows are rebuilt on every request, postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            FormList list = new FormList();
            // The id query value must be a GUID string; getInstance returns null when the report
            // no longer exists.
            FormListInfo info = list.getInstance(new Guid(Request.QueryString["id"]));
            if (info == null)
            {
              this.SystemPlat.OperateLog.Info("运行端-报表-打开", "打开报表失败！失败原因:报表已被删除！");
                // Alerts the user and redirects to Proceeding.aspx; the return also skips the
                // rights check and the filter build for this request.
                Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('报表已被删除！');location.href = 'Proceeding.aspx';</script>");
                return;
            }
            ControlRights();
            // A freshly opened report starts with no saved filter; only btnSearch_Click fills this
            // session entry again.
            Session["searchRule"] = null;

        }

        // Runs on postbacks too, because dynamically created controls must be re-created with the
        // same IDs on each request. Only then can ASP.NET restore their posted values before
        // btnSearch_Click reads them.
        CreateSearchRule(Request.QueryString["id"]);

    }
    /// <summary>
    /// Builds the filter table and two kinds of script from the report's stored rules. The first is
    /// one window.onload body that sets each row's initial enabled state. The second is one named
    /// client handler per row that re-applies that state whenever the operator changes.
    /// </summary>
    void CreateSearchRule(string Id)
    {
        // With no id, neither the table nor the onload script is produced.
        if (Id == null || Id == string.Empty)
        {
            return;
        }
        // The text opened here is the body of a single window.onload function; each rule appends
        // statements to it, and it is closed and registered after the loop.
        string script = string.Empty;
        script += "<script language=javascript>";
        script += " window.onload= function(){\n";
        script += "cell = document.getElementById(\"Cell1\");\n";
        script += "LoginCell(cell);\n";
        script += "CreateBill('&type=1');\n";
        ReportFilterRT ruleOperate = new ReportFilterRT();
        // The order of this list fixes the order of the table rows, and btnSearch_Click relies on
        // it to pair each row with its rule by position.
        IList<ReportFilterValueInfo> rules = ruleOperate.GetListReportFilter(new Guid(Request.QueryString["id"]));
        Table searchrule = new Table();
        searchrule.ID = "searchrule";
        searchrule.EnableViewState = true;
        TableRow row = null;
        TableCell cell = null;
        RadComboBox drpop = null;
        // minclientid and maxclientid hold the client IDs of the current row's left input and "和"
        // cell until that row's handler script is written. textboxvalidate turns true once any
        // text-type row exists.
        string script1; string funcName; string minclientid = string.Empty; string maxclientid = string.Empty; bool textboxvalidate = false;
        // With no rules, the search row with id "trsearch" is hidden on load.
        if (rules.Count<=0)
        {
            script += "document.getElementById(\"trsearch\").style.display=\"none\";";
        }
        foreach (ReportFilterValueInfo field in rules)
        {
            // The field type picks the operator list, the input control and the "type" attribute
            // read back on search; types with no case here add no row.
            switch (field.FieldType)
            {
                case FieldDataType.Datetime: { 
                 //创建第一行
                row = new TableRow();
                // The row takes the field id as its ID, so each row's ID is unique as long as the
                // rules name distinct fields.
                row.ID = field.Fieldid.ToString();
                cell = new TableCell();
                cell.Text = field.Name;
                row.Cells.Add(cell);
                //创建第二行
                cell = new TableCell();
                drpop = new RadComboBox();
                // The "_op" suffix is stripped in btnSearch_Click to recover the field GUID; a
                // GUID string has no underscore, so the first "_op" is always this suffix.
                drpop.ID=field.Fieldid+"_op";
                // btnSearch_Click reads this attribute to decide whether to cast the value cells
                // to RadDatePicker, RadNumericTextBox or RadTextBox.
                drpop.Attributes["type"] = "date";
                drpop.Items.Add(new RadComboBoxItem("请选择表达式","请选择表达式"));
                drpop.Items.Add(new RadComboBoxItem("不过滤","不过滤"));
                drpop.Items.Add(new RadComboBoxItem("等于", "等于"));
                drpop.Items.Add(new RadComboBoxItem("之前", "之前"));
                drpop.Items.Add(new RadComboBoxItem("之后", "之后"));
                drpop.Items.Add(new RadComboBoxItem("介于", "介于"));
                drpop.Items.Add(new RadComboBoxItem("不介于", "不介于"));
                // Starting on the placeholder item makes the onload script disable both date
                // inputs and hide their popup buttons.
                drpop.SelectedValue = "请选择表达式";
                drpop.SkinsPath = "RadControls/Combobox/Skins";
                drpop.Skin = "Office2007";
                drpop.Attributes.Add("type", "date");
                cell.Controls.Add(drpop);
                row.Cells.Add(cell);
                //创建第三行
                cell = new TableCell();
                RadDatePicker radbox = new RadDatePicker();
                radbox.ID = field.Fieldid + "_left";
                // On load, the left date text is disabled, emptied and has its button hidden while
                // the operator is the placeholder or "不过滤". Otherwise its button is shown. The
                // element IDs assume the picker renders its text box and button as ClientID plus
                // "_dateInput_text" and "_popupButton".
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue=='请选择表达式'||drpvalue=='不过滤'){document.getElementById('" + radbox.ClientID + "_dateInput_text').disabled='true';";
                script += "document.getElementById('" + radbox.ClientID + "_dateInput_text').value='';document.getElementById('" + radbox.ClientID + "_popupButton').style.visibility='hidden';}else{document.getElementById('"+radbox.ClientID+"_popupButton').style.visibility='visible';}";
                radbox.DatePopupButton.CssClass = "unvisible";
                // Both pickers default to the current server time, but the onload script empties
                // whichever ones start disabled.
                radbox.SelectedDate = System.DateTime.Now;
                radbox.SkinsPath = "RadControls/Calendar/Skins";
                radbox.Skin = "Office2007";
                // Both pickers point at the calendar with ID RadCalendar1 instead of each carrying
                // its own.
                radbox.SharedCalendarID = "RadCalendar1";
                minclientid = radbox.ClientID;
                cell.Controls.Add(radbox);
                row.Cells.Add(cell);
                //创建第四行
                cell = new TableCell();
                cell.ID = field.Fieldid + "_between";
                cell.Text = "和";
                // The "和" cell starts disabled; the handler enables it only for "介于" and "不介于".
                cell.Enabled = false;
                row.Cells.Add(cell);
                maxclientid = cell.ClientID;
                //创建第五行
                cell = new TableCell();
                radbox = new RadDatePicker();
                radbox.ID = field.Fieldid + "_right";
                 // The right date input stays usable on load only when the operator is "介于" or
                 // "不介于", the two range operators.
                 script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue!='介于'&&drpvalue!='不介于'){document.getElementById('" + radbox.ClientID + "_dateInput_text').disabled='true';";
                script += "document.getElementById('" + radbox.ClientID + "_dateInput_text').value='';document.getElementById('" + radbox.ClientID + "_popupButton').style.visibility='hidden';}else{document.getElementById('"+radbox.ClientID+"_popupButton').style.visibility='visible';}";
                if (drpop.Text!="介于"||drpop.Text!="不介于")
                {
                    radbox.DatePopupButton.CssClass = "unvisible";
                }
                
                radbox.SelectedDate = System.DateTime.Now;
                radbox.SkinsPath = "RadControls/Calendar/Skins";
                radbox.Skin = "Office2007";
                radbox.EnableViewState = true;
                radbox.SharedCalendarID = "RadCalendar1";
                cell.Controls.Add(radbox);
                row.Cells.Add(cell);
 
                // Produces a name such as "fun1804289383", so each row gets its own handler
                // function in the page.
                funcName = getRanString(10);

                script1 = "<script>";
                script1 += "function  " + funcName + "(item){";
                script1 = script1 + "var lefttext=document.getElementById('" + minclientid + "_dateInput_text');";
                script1 = script1 + "var leftbtn=document.getElementById('" + minclientid + "_popupButton');";
                script1 = script1 + "var tcid=document.getElementById('" + maxclientid + "');";
                script1 = script1 + "var righttext=document.getElementById('" + radbox.ClientID + "_dateInput_text');";
                script1 = script1 + "var rightbtn=document.getElementById('" + radbox.ClientID + "_popupButton');";
                script1 += "document.getElementById('btnSearch').disabled='';";
                // Range operators need both bounds, so both inputs, both buttons and the "和" cell
                // are enabled.
                script1 += "if(item.ComboBox.GetText()=='介于'||item.ComboBox.GetText()=='不介于')";
                script1 += "{";
                script1 += "lefttext.removeAttribute('disabled');";
                script1 += "leftbtn.style.visibility='visible';";
                script1 += "righttext.removeAttribute('disabled');";
                script1 += "rightbtn.style.visibility='visible';";
                script1 += "tcid.removeAttribute('disabled');";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                // The placeholder and "不过滤" mean no condition, so both inputs are emptied and
                // disabled; ControlBtn1 is then called on the client.
                script1 += "else if(item.ComboBox.GetText()=='请选择表达式'||item.ComboBox.GetText()=='不过滤'){";
                script1 += "lefttext.disabled='true';lefttext.value='';";
                script1 += "leftbtn.style.visibility='hidden';";
                script1 += "righttext.disabled='true';righttext.value='';";
                script1 += "rightbtn.style.visibility='hidden';";
                script1 += "tcid.disabled='true';";
                script1 += "ControlBtn1();";
                script1 += "}";
                // Any other operator takes one value: the left input is enabled, and the right one
                // is emptied and disabled.
                script1 += "else{";
                script1 += "lefttext.removeAttribute('disabled');";
                script1 += "leftbtn.style.visibility='visible';";
                script1 += "righttext.disabled='true';righttext.value='';";
                script1 += "rightbtn.style.visibility='hidden';";
                script1 += "tcid.disabled='true';";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "}";
                script1 += "</script>";
                // A fresh GUID key per block keeps every row's handler from replacing another's
                // registration.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), Guid.NewGuid().ToString(), script1);

                // Binds the combo's client selection event to the generated function by name.
                drpop.OnClientSelectedIndexChanged = funcName;

                searchrule.Rows.Add(row);
                break;
                 }

                // Int and Decimal fields share one numeric row layout and the "number" type.
                case FieldDataType.Int:
                case FieldDataType.Decimal: {
                //第一行
                row = new TableRow();
                row.ID = field.Fieldid.ToString();
                cell = new TableCell();
                cell.Text = field.Name;
                row.Cells.Add(cell);
                //第二行
                drpop = new RadComboBox();
                drpop.ID = field.Fieldid + "_op";
                drpop.Attributes["type"] = "number";
                drpop.Items.Add(new RadComboBoxItem("请选择表达式","请选择表达式"));
                drpop.Items.Add(new RadComboBoxItem("不过滤","不过滤"));
                drpop.Items.Add(new RadComboBoxItem("等于", "等于"));
                drpop.Items.Add(new RadComboBoxItem("不等于", "不等于"));
                drpop.Items.Add(new RadComboBoxItem("大于", "大于"));
                drpop.Items.Add(new RadComboBoxItem("大于或等于", "大于或等于"));
                drpop.Items.Add(new RadComboBoxItem("小于", "小于"));
                drpop.Items.Add(new RadComboBoxItem("小于或等于", "小于或等于"));
                drpop.Items.Add(new RadComboBoxItem("介于", "介于"));
                drpop.Items.Add(new RadComboBoxItem("不介于", "不介于"));
                drpop.SelectedValue = "请选择表达式";
                drpop.SkinsPath = "RadControls/Combobox/Skins";
                drpop.Skin = "Office2007";
                cell = new TableCell();
                cell.Controls.Add(drpop);
                row.Cells.Add(cell);
                //第三行
                RadNumericTextBox txt = new RadNumericTextBox();
                txt.SkinsPath = "RadControls/Input/Skins";
                txt.Skin = "Office2007";
                // Both numeric boxes start at 0.00.
                txt.Type = NumericType.Number;
                txt.Value = 0.00;
                // These IDs have no underscore ("left", "between", "right"), unlike the other
                // cases. btnSearch_Click finds cells by position, not by these IDs.
                txt.ID = field.Fieldid+"left";
                // The numeric box's visible input is addressed as ClientID plus "_text"; only
                // disabling is done on load, with no clearing.
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue=='请选择表达式'||drpvalue=='不过滤')document.getElementById('" + txt.ClientID + "_text').disabled='true';";
                cell = new TableCell();
                cell.Controls.Add(txt);
                minclientid = txt.ClientID;
                row.Cells.Add(cell);
                //第四行
                cell = new TableCell();
                cell.ID = field.Fieldid + "between";
                cell.Text = "和";
                row.Cells.Add(cell);
                maxclientid = cell.ClientID;
                //第五行
                txt = new RadNumericTextBox();
                txt.SkinsPath = "RadControls/Input/Skins";
                txt.Skin = "Office2007";
                txt.ID = field.Fieldid + "right";
                txt.Type = NumericType.Number;
                txt.Value = 0.00;
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue!='介于'&&drpvalue!='不介于')document.getElementById('" + txt.ClientID + "_text').disabled='true';";
                // This disables the "和" cell just before the variable is reused for the right
                // input's cell.
                cell.Enabled = false;
                cell = new TableCell();
                cell.Controls.Add(txt);
                row.Cells.Add(cell);

               funcName = getRanString(10);

                script1 = "<script>";
                script1 = script1 + "function  " + funcName + "(item){";
                script1 = script1 + " var left=document.getElementById('" + minclientid + "_text');";
                script1 = script1 + "var tcid=document.getElementById('" + maxclientid + "');";
                script1 = script1 + "var right=document.getElementById('" + txt.ClientID + "_text');";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "if(item.ComboBox.GetText()=='介于'||item.ComboBox.GetText()=='不介于')";
                script1 += "{";
                script1 += "left.removeAttribute('disabled');";
                script1 += "right.removeAttribute('disabled');";
                script1 += "tcid.removeAttribute('disabled');";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "else if(item.ComboBox.GetText()=='请选择表达式'||item.ComboBox.GetText()=='不过滤'){";
                script1 += "left.disabled='true';left.value='';";
                script1 += "right.disabled='true';right.value='';";
                script1 += "tcid.disabled='true';";
                script1 += "ControlBtn1();";
                script1 += "}";
                script1 += "else{";
                // In the single-value branch, the numeric handler also clears the left value,
                // which the date handler leaves in place.
                script1 += "left.removeAttribute('disabled');left.value='';";
                script1 += "right.disabled='true';";
                script1 += "tcid.disabled='true';";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "}";
                script1 += "</script>";
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), Guid.NewGuid().ToString(), script1);

                drpop.OnClientSelectedIndexChanged = funcName;
                searchrule.Rows.Add(row);
                break; 
                }
                // Text fields default to "包含", so their inputs start enabled and the server search
                // button is switched on after the loop.
                case FieldDataType.Nvarchar: { 
                 //第一行
                row = new TableRow();
                row.ID = field.Fieldid.ToString();
                cell = new TableCell();
                cell.Text = field.Name;
                row.Cells.Add(cell);
                //第二行
                cell = new TableCell();
                drpop = new RadComboBox();
                drpop.ID = field.Fieldid + "_op";
                drpop.Attributes["type"] = "char";
                drpop.Items.Add(new RadComboBoxItem("请选择表达式","请选择表达式"));
                drpop.Items.Add(new RadComboBoxItem("不过滤","不过滤"));
                drpop.Items.Add(new RadComboBoxItem("包含", "包含"));
                drpop.Items.Add(new RadComboBoxItem("不包含", "不包含"));
                drpop.Items.Add(new RadComboBoxItem("等于", "等于"));
                drpop.Items.Add(new RadComboBoxItem("不等于", "不等于"));
                drpop.Items.Add(new RadComboBoxItem("开头是", "开头是"));
                drpop.Items.Add(new RadComboBoxItem("开头不是", "开头不是"));
                drpop.Items.Add(new RadComboBoxItem("结尾是", "结尾是"));
                drpop.Items.Add(new RadComboBoxItem("结尾不是", "结尾不是"));
                drpop.Items.Add(new RadComboBoxItem("大于", "大于"));
                drpop.Items.Add(new RadComboBoxItem("大于或等于", "大于或等于"));
                drpop.Items.Add(new RadComboBoxItem("介于", "介于"));
                drpop.Items.Add(new RadComboBoxItem("不介于", "不介于"));
                drpop.SelectedValue = "包含";
                // Marks that at least one row starts with a real operator selected; checked after
                // the loop.
                if (!textboxvalidate)
                    textboxvalidate = true;
                drpop.SkinsPath = "RadControls/Combobox/Skins";
                drpop.Skin = "Office2007";
                cell.Controls.Add(drpop);
                row.Cells.Add(cell);
                //第三行
                RadTextBox radtxt = new RadTextBox();
                radtxt.ID = field.Fieldid + "_left";
                // Both text inputs are fixed at 130 pixels wide.
                radtxt.Width = new Unit(130);
                radtxt.SkinsPath = "RadControls/Input/Skins";
                radtxt.Skin = "Office2007";
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue=='请选择表达式'||drpvalue=='不过滤')document.getElementById('" + radtxt.ClientID + "_text').disabled='true';";
                cell = new TableCell();
                cell.Controls.Add(radtxt);
                row.Cells.Add(cell);
                minclientid = radtxt.ClientID;
                //第四行
                cell = new TableCell();
                cell.ID = field.Fieldid + "_between";
                cell.Text = "和";
                row.Cells.Add(cell);
                maxclientid = cell.ClientID;
                //第五行
                radtxt = new RadTextBox();
                radtxt.ID = field.Fieldid+"_right";
                radtxt.Width = new Unit(130);
                radtxt.SkinsPath = "RadControls/Input/Skins";
                radtxt.Skin = "Office2007";
                // Disables the "和" cell before the variable is reused for the right input's cell.
                cell.Enabled = false;
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue!='介于'&&drpvalue!='不介于')document.getElementById('" + radtxt.ClientID + "_text').disabled='true';";
                cell = new TableCell();
                cell.Controls.Add(radtxt);
                row.Cells.Add(cell);


                funcName = getRanString(10);

                script1 = "<script>";
                script1 = script1 + "function  " + funcName + "(item){";
                script1 = script1 + "var left=document.getElementById('" + minclientid + "_text');";
                script1 = script1 + "var tcid=document.getElementById('" + maxclientid + "');";
                script1 = script1 + "var right=document.getElementById('" + radtxt.ClientID + "_text');";
                script1 += "if(item.ComboBox.GetText()=='介于'||item.ComboBox.GetText()=='不介于')";
                script1 += "{";
                script1 += "left.removeAttribute('disabled');";
                script1 += "right.removeAttribute('disabled');";
                script1 += "tcid.removeAttribute('disabled');";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "else if(item.ComboBox.GetText()=='请选择表达式'||item.ComboBox.GetText()=='不过滤'){";
                script1 += "left.value='';left.disabled='true';";
                script1 += "right.value='';right.disabled='true';";
                script1 += "ControlBtn1();";
                script1 += "}";
                script1 += "else{";
                script1 += "left.removeAttribute('disabled');";
                script1 += "right.value='';right.disabled='true';";
                script1 += "tcid.disabled='true';";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "}";
                script1 += "</script>";
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), Guid.NewGuid().ToString(), script1);
                drpop.OnClientSelectedIndexChanged = funcName;
                drpop.SkinsPath = "RadControls/Combobox/Skins";
                drpop.Skin = "Office2007";
                searchrule.Rows.Add(row);
                break;
                }
                // Image and Boolean fields get a shorter text operator list with no "介于" or "不介于"
                // entry. For these rows the handler only ever reaches its second and third
                // branches.
                case FieldDataType.Image:
                case FieldDataType.Boolean:
                { 
                row = new TableRow();
                row.ID = field.Fieldid.ToString();
                cell = new TableCell();
                cell.Text = field.Name;
                row.Cells.Add(cell);

                drpop = new RadComboBox();
                drpop.ID =field.Fieldid+ "_op";
                // Marked "char" so btnSearch_Click reads these cells as RadTextBox controls.
                drpop.Attributes["type"] = "char";
                drpop.Items.Add(new RadComboBoxItem("请选择表达式","请选择表达式"));
                drpop.Items.Add(new RadComboBoxItem("不过滤","不过滤"));
                drpop.Items.Add(new RadComboBoxItem("包含", "包含"));
                drpop.Items.Add(new RadComboBoxItem("不包含", "不包含"));
                drpop.Items.Add(new RadComboBoxItem("开头是", "开头是"));
                drpop.Items.Add(new RadComboBoxItem("开头不是", "开头不是"));
                drpop.Items.Add(new RadComboBoxItem("结尾是", "结尾是"));
                drpop.Items.Add(new RadComboBoxItem("结尾不是", "结尾不是"));
                drpop.SkinsPath = "RadControls/Combobox/Skins";
                drpop.Skin = "Office2007";
                drpop.SelectedValue = "包含";
                if (!textboxvalidate)
                    textboxvalidate = true;
                cell = new TableCell();
                cell.Controls.Add(drpop);
                row.Cells.Add(cell);

                //第三行
                RadTextBox radtxt = new RadTextBox();
                radtxt.SkinsPath = "RadControls/Input/Skins";
                radtxt.Skin = "Office2007";
                radtxt.ID = field.Fieldid + "_left";
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue=='请选择表达式'||drpvalue=='不过滤')document.getElementById('" + radtxt.ClientID + "_text').disabled='true';";
                cell = new TableCell();
                cell.Controls.Add(radtxt);
                row.Cells.Add(cell);
                minclientid = radtxt.ClientID;
                //第四行
                cell = new TableCell();
                cell.ID = field.Fieldid+ "_between";
                cell.Text = "和";
                row.Cells.Add(cell);
                maxclientid = cell.ClientID;
                //第五行
                radtxt = new RadTextBox();
                radtxt.SkinsPath = "RadControls/Input/Skins";
                radtxt.Skin = "Office2007";
                radtxt.ID =field.Fieldid+ "_right";
                cell.Enabled = false;
                script += "drpvalue=window[\"" + drpop.ClientID + "\"].GetText();if(drpvalue!='介于'&&drpvalue!='不介于')document.getElementById('" + radtxt.ClientID + "_text').disabled='true';";
                cell = new TableCell();
                cell.Controls.Add(radtxt);
                row.Cells.Add(cell);

                funcName = getRanString(10);

                script1 = "<script>";
                script1 = script1 + "function  " + funcName + "(item){";
                script1 = script1 + "var left=document.getElementById('" + minclientid + "_text');";
                script1 = script1 + "var tcid=document.getElementById('" + maxclientid + "');";
                script1 = script1 + "var right=document.getElementById('" + radtxt.ClientID + "_text');";
                script1 += "if(item.ComboBox.GetText()=='介于'||item.ComboBox.GetText()=='不介于')";
                script1 += "{";
                script1 += "left.removeAttribute('disabled');";
                script1 += "right.removeAttribute('disabled');";
                script1 += "tcid.removeAttribute('disabled');";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "else if(item.ComboBox.GetText()=='请选择表达式'||item.ComboBox.GetText()=='不过滤'){";
                script1 += "left.value='';left.disabled='true';";
                script1 += "right.value='';right.disabled='true';";
                script1 += "ControlBtn1();";
                script1 += "}";
                script1 += "else{";
                script1 += "left.removeAttribute('disabled');";
                script1 += "right.value='';right.disabled='true';";
                script1 += "tcid.disabled='true';";
                script1 += "document.getElementById('btnSearch').disabled='';";
                script1 += "}";
                script1 += "}";
                script1 += "</script>";
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), Guid.NewGuid().ToString(), script1);
                drpop.OnClientSelectedIndexChanged = funcName;
                drpop.SkinsPath = "RadControls/Combobox/Skins";
                drpop.Skin = "Office2007";
                searchrule.Rows.Add(row);

                break;
                 }
            }
        }

        // After the loop: with no rules the search row is hidden again. If any text-type row
        // exists, the search button is enabled because those rows start on "包含".
        if (rules.Count <= 0)
        {
            script += "document.getElementById('trsearch').style.display='none';";
        }
        else if (textboxvalidate)
        {
            btnSearch.Enabled = true;
        }

        
     script += "document.getElementById(\"trsearch\").style.padding=\"5px\";";
        script+="}</script>";
        // The fixed key "onload" means only the first registration under that key in a request is
        // emitted.
        Page.RegisterStartupScript("onload", script);

        // Added only when rules exist; btnSearch_Click reads this table as the placeholder's first
        // control.
        if(rules.Count>0)
        PlaceHolder1.Controls.Add(searchrule);

        if (rules.Count <= 0)
        {
            // Label1 shows "暂不过滤" only when the report has no filter rules.
            Label1.Text = "暂不过滤";
        }
        else
        {
            Label1.Text = "";
        }

    }
    /// <summary>
    /// Returns "fun" followed by the decimal digits of ran.Next(), a non-negative int. For example,
    /// 42 gives "fun42".
    /// </summary>
    string getRanString(int StrLength)
    {
        string str = "fun";
        int ranNo = ran.Next();
        return str + ranNo;
    }
    /// <summary>
    /// 根据英文字段名获取中文字段名
    /// </summary>
    string GetFieldTrueName(string fieldID)
    {
        // Returns an empty string for a null or empty id or when no map entry is found; otherwise
        // returns that entry's TrueName. A non-empty fieldID must be a GUID string or the Guid
        // constructor throws.
        string strTrueName = "";
        if (fieldID == null || fieldID == string.Empty)
        {
            return strTrueName;
        }

        FieldMap map = new FieldMap();
        FieldMapInfo info = map.GetInfo("Id", new Guid(fieldID));
        if (info != null)
        {
            strTrueName = info.TrueName;
        }
        return strTrueName;
    }
    /// <summary>
    /// Runs after CreateSearchRule has rebuilt the rows and ASP.NET has restored their posted
    /// values.
    /// </summary>
    protected void btnSearch_Click(object sender, EventArgs e)
    {
       
        ReportFilterRT ruleOperate = new ReportFilterRT();
        // Rules are loaded fresh in the same order used to build the rows, so datecount indexes
        // both the table rows and this list.
        IList<ReportFilterValueInfo> rules = ruleOperate.GetListReportFilter(new Guid(Request.QueryString["id"]));
        string script = string.Empty;
        int datecount = 0;
       
        // Each row's cells are, by index: 0 name, 1 operator combo, 2 left input, 3 "和", 4 right
        // input.
        foreach (TableRow row in (PlaceHolder1.Controls[0] as Table).Rows)
        {

            RadComboBox drpop =row.Cells[1].Controls[0] as RadComboBox;
            
            // Rows left on the placeholder or "不过滤" skip value reading and get OperSign -1.
            if (drpop.Text != "请选择表达式"&&drpop.Text!="不过滤")
            {
                if (drpop.Attributes["type"] == "date")
                {
                    script += "'"+row.ClientID+"'"+(row.Cells[1].Controls[0] as RadComboBox).SelectedValue + ((row.Cells[2].Controls[0] as RadDatePicker).SelectedDate).ToString();
                }
                else if (drpop.Attributes["type"] == "number")
                {
                    script += "'" + row.ClientID + "'" + (row.Cells[1].Controls[0] as RadComboBox).SelectedValue + ((row.Cells[2].Controls[0] as RadNumericTextBox).Text);
                }
                else
                {
                    script += "'" + row.ClientID + "'" + (row.Cells[1].Controls[0] as RadComboBox).SelectedValue + ((row.Cells[2].Controls[0] as RadTextBox).Text);
                }
                // Recovers the field id from the combo ID: for "{guid}_op", the text before "_op"
                // is parsed back into a Guid.
                rules[datecount].Fieldid = new Guid(drpop.ID.Substring(0, drpop.ID.IndexOf("_op")));
                // The selected operator text must match an OpSignType member name, or Enum.Parse
                // throws; the enum value is then stored as a short.
                rules[datecount].OperSign = (short)(OpSignType)System.Enum.Parse(typeof(OpSignType), drpop.SelectedValue);
                // Both Value1 and Value2 are filled for every active row, even for single-value
                // operators; date values are stored as DateTime text.
                if (drpop.Attributes["type"] != null && drpop.Attributes["type"] == "date")
                {
                    rules[datecount].Value1 = ((row.Cells[2].Controls[0] as RadDatePicker).SelectedDate).ToString();
                    rules[datecount].Value2 = ((row.Cells[4].Controls[0] as RadDatePicker).SelectedDate).ToString();
                }
                else if (drpop.Attributes["type"] == "number")
                {
                    rules[datecount].Value1 = ((row.Cells[2].Controls[0] as RadNumericTextBox).Text);
                    rules[datecount].Value2 = ((row.Cells[4].Controls[0] as RadNumericTextBox).Text);
                }
                else
                {
                    rules[datecount].Value1 = (row.Cells[2].Controls[0] as RadTextBox).Text;
                    rules[datecount].Value2 = (row.Cells[4].Controls[0] as RadTextBox).Text;
                }
            }
            else
            {
                // -1 marks a rule whose operator means no filtering.
                rules[datecount].OperSign = -1;
                
            }
            datecount++;
        }

        // The whole list, active and inactive rules alike, is stored for later requests in this
        // session.
        Session["searchRule"] = (IList<ReportFilterValueInfo>)rules;
        // Queues a client call to ControlBtn after the postback.
        Page.RegisterStartupScript("search", "<script>ControlBtn();</script>");
        
         // Registered through the ScriptManager against UpdatePanel1 so that CreateBill runs with
         // the same argument as on first load, also after a partial postback.
         ScriptManager.RegisterStartupScript(UpdatePanel1, GetType(), Guid.NewGuid().ToString(), "CreateBill('&type=1');", true);
    }

    /// <summary>
    /// 报表打印、预览、导出权限控制
    /// </summary>

    private void ControlRights()
    {
        string Recid = Request.QueryString["id"];
        // The returned flags follow the order of the rights array: index 0 view, 1 print, 2
        // export.
        IList<bool> rights = this.SystemPlat.Certificate.hasFinallyRight(BillRight.Create(new Guid(Request.QueryString["id"]), new Guid?(Guid.Empty), this.SystemPlat) as IRightExternal, RightModel.Base, new PELRILOR.SysManager.Rights[] { PELRILOR.SysManager.Rights.ReportView, PELRILOR.SysManager.Rights.ReportPrint, PELRILOR.SysManager.Rights.ReportExport });
        
        if (!rights[0])
        {
            // Without the view right, only an alert and history.back() are queued; the server
            // keeps building the page.
            Page.RegisterStartupScript("load", "<script>alert('对不起，您没有查看此报表的权限，程序将返回到上一个页面！');history.back();</script>");
        }
        // The print right governs both the "打印" and "预览" items; FindItemByText needs the menu
        // texts to match exactly.
        RadMenu1.FindItemByText("打印").Enabled = rights[1];
        RadMenu1.FindItemByText("预览").Enabled = rights[1];
        RadMenu1.FindItemByText("导出").Enabled = rights[2];
       
    }

}

using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Web.Tests
{
    /// <summary>The bill, records, report, import, workflow and message pages, as a signed-in user uses them.</summary>
    public class BillPagesTests
    {
        readonly WebHost site = WebHost.Start();
        string form, name, qty, report, user;

        void SignIn(bool flow = false, bool own = false)
        {
            string[] ids = Value(site.Ajax("Web.Tests.SiteSetup,Web.Tests", "SignIn", "{\"flow\":" + (flow ? "true" : "false") + ",\"own\":" + (own ? "true" : "false") + "}")).Split('|');
            form = ids[0]; name = ids[1]; qty = ids[2]; report = ids[3]; user = ids[4];
        }

        static string Value(Response r)
        {
            Assert.True(r.Body.Contains("\"error\":null"), r.Status + " " + r.Body);
            return Regex.Match(r.Body, "\"value\":\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>Opens a new bill, fills 名称 and 数量 (as the page hands the cells to CellPage.updatebill, with the workflow
        /// variable that CellPage.GetBillCols names for 数量) and saves it, unless CellPage.validate refuses it (saveBill in
        /// js/cell.js asks it first): then its answer.</summary>
        Response Save(string n, string q) { string bid; return Save(n, q, out bid); }

        Response Save(string n, string q, out string bid)
        {
            Response page = site.Get("/Bill.aspx?id=" + form);
            string wf = Regex.Match(Value(site.Ajax("CellPage,ECellWeb.Base", "GetBillCols", "{\"formid\":\"" + form + "\"}")), qty + "\\\\t(Wf_\\w+)").Groups[1].Value;
            string finfo = "<singlenode id='" + name + "' value='" + n + "' type='1' /><singlenode id='" + qty + "' value='" + q + "' type='1' />"
                + (wf == "" ? "" : "<workflow var='" + wf + "' value='" + q + "' />");
            Value(site.Ajax("CellPage,ECellWeb.Base", "updatebill", "{\"finfo\":\"" + HttpUtility.JavaScriptStringEncode(finfo) + "\"}"));
            Response check = site.Ajax("CellPage,ECellWeb.Base", "validate", "{\"formid\":\"" + form + "\",\"dataid\":\"" + (bid = Guid.NewGuid().ToString()) + "\"}");
            if (Value(check) != "") return check;
            return site.Post("/Bill.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "",
                "Bid", bid, "IsNew", "true");
        }

        /// <summary>The records grid as its frame first loads it (the frame posts its size: one tall enough for a page of the
        /// bills the tests save on the form).</summary>
        Response Grid()
        {
            Response page = site.Get("/test.aspx?id=" + form);
            return site.Post("/test.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "",
                "op", "resize", "width", "800", "height", "1000");
        }

        /// <summary>Opens a saved bill as js/cell.js does without the Cell control (CreateBill: testOpenfile.aspx reads the record,
        /// CellPage.GetBillCols lists the fields with its values) and hands the fields back unchanged, with their workflow
        /// variables (collectBill: CellPage.updatebill); answers the fields listed.</summary>
        string Reopen(string query)
        {
            site.Get("/testOpenfile.aspx?id=" + form + query);
            string cols = Value(site.Ajax("CellPage,ECellWeb.Base", "GetBillCols", "{\"formid\":\"" + form + "\"}")), finfo = "";
            foreach (string col in cols.Split(new[] { "\\n" }, StringSplitOptions.None))
            {
                string[] f = col.Split(new[] { "\\t" }, StringSplitOptions.None);
                string value = f.Length > 4 ? f[4] : "";
                finfo += "<singlenode id='" + f[1] + "' value='" + value + "' type='1' />" + (f[2] == "" ? "" : "<workflow var='" + f[2] + "' value='" + value + "' />");
            }
            Value(site.Ajax("CellPage,ECellWeb.Base", "updatebill", "{\"finfo\":\"" + HttpUtility.JavaScriptStringEncode(finfo) + "\"}"));
            return cols;
        }

        /// <summary>Runs in node, as a browser without the Cell control runs the page in Default.aspx's frame main: js/cell.js,
        /// the script, the scripts in the page's form (its answer among them) and, once its records grid frame has loaded, its
        /// load; answers what the page showed (alerts, confirms answered 否, windows opened, the grid frame's posts) and then
        /// what its fields box (div#fields; with its hidden Bid and IsNew and the Cell1 object) holds.</summary>
        string Fields(string script, Response page = null)
        {
            string body = page == null ? "" : page.Body.Substring(page.Body.IndexOf("<form")), main = site.Get("/Default.aspx").Body;
            return Node("var shown = [], els = { fields: {}, Bid: { value: '" + (page == null ? "" : page.Hidden("Bid")) + "' }, IsNew: {}, Cell1: {} }, loads = [], grid = { op: {} };\n"
                + "var CellPage = { GetBillCols: function () { return { value: '' }; }, ExcuteUserFun: function () { return { value: null }; } };\n"
                + "var document = { forms: {}, getElementById: function (id) { return els[id] || null; }, getElementsByTagName: function () { return []; }, querySelector: function (s) { for (var id in els) if (s.toLowerCase() == '[id=\"' + id.toLowerCase() + '\" i]') return els[id]; return null; } };\n"
                + "var window = { frames: {}, open: function (url) { shown.push(url); }, addEventListener: function (e, f) { loads.push(f); } }, location = {}, parent = {};\n"
                + "require('vm').runInNewContext(" + HttpUtility.JavaScriptStringEncode(PageScripts(main.Substring(0, main.IndexOf("</head>"))), true) + ", parent);\n"
                + "function alert(m) { shown.push(m); } function confirm(m) { shown.push(m); return false; }\nfunction XMLHttpRequest() { this.open = this.send = function () { }; }\n"
                + File.ReadAllText(Path.Combine(WebHost.SiteDir, "js", "cell.js")) + "\n" + script + "\n" + PageScripts(body)
                + "\ngrid.LinkButton1 = { click: function () { shown.push('grid ' + grid.op.value); } }; window.frames.frame = { document: { getElementById: function (id) { return grid[id]; } } };\n"
                + "loads.forEach(function (f) { f(); });\nconsole.log(shown.join('\\n') + '\\n' + els.fields.innerHTML);");
        }

        /// <summary>Runs the script in node; answers what it prints.</summary>
        static string Node(string script)
        {
            string js = Path.GetTempFileName();
            File.WriteAllText(js, script);
            Process node = Process.Start(new ProcessStartInfo("node", js) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
            string html = node.StandardOutput.ReadToEnd();
            node.WaitForExit();
            File.Delete(js);
            return html;
        }

        /// <summary>The scripts the page writes itself, each run on its own as a browser runs them (one that fails stops only itself).</summary>
        static string PageScripts(string body)
        {
            return string.Concat(Regex.Matches(body, "<script(?![^>]*src=)[^>]*>(.*?)</script>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => "try { eval(" + HttpUtility.JavaScriptStringEncode(m.Groups[1].Value, true) + "); } catch (e) { }\n"));
        }

        [Fact]
        public void BillOfADesignedFormIsFilledAndSaved()
        {
            SignIn();
            Response page = site.Get("/Bill.aspx?id=" + form);
            Assert.Contains(">保存</a>", page.Body);
            Assert.DoesNotContain("没有操作此单据的权限", page.Body);

            string bid;
            Assert.Contains("保存成功", Save("螺栓", "16", out bid).Body);
            Response file = site.Get("/testOpenfile.aspx?id=" + form + "&Bid=" + bid); // the bill opened again
            Assert.Contains("螺栓", file.Body);
            Assert.Contains("16", file.Body);
        }

        /// <summary>保存's answer runs whole in the page that comes back: it has the records grid post with op save, to list the
        /// new bill, and 保存成功 asks whether to add another.</summary>
        [Fact]
        public void SavesAnswerRunsWhole()
        {
            SignIn();
            Assert.Contains("grid save\n保存成功！是否继续添加新的表单？", Fields("", Save("方钢", "3")));
        }

        [Fact]
        public void BillsLoadingPictureIsThere()
        {
            SignIn();
            Assert.True(File.Exists(Path.Combine(WebHost.SiteDir, Regex.Match(site.Get("/Bill.aspx?id=" + form).Body, "<img id=\"Image1\" src=\"([^\"]*)\"").Groups[1].Value)));   // its loading panel's picture
        }

        [Fact]
        public void BillWithAUsedUniqueValueIsNotSaved()
        {
            SignIn();
            Assert.Contains("保存成功", Save("铜垫片", "1").Body);
            Assert.Contains("数据项[名称]的值[铜垫片]已存在，不能重复！", Save("铜垫片", "2").Body);
            Assert.Contains("保存成功", Save("铁垫片", "2").Body);
        }

        [Fact]
        public void BaseDataOpensWithItsRows()
        {
            SignIn();
            string[] b = Value(site.Ajax("Web.Tests.SiteSetup,Web.Tests", "BaseData", "{}")).Split('|');
            string rows = "";
            foreach (string[] r in new[] { new[] { "C001", "华东五金公司" }, new[] { "C002", "华北五金公司" }, new[] { "C010", "" } })
                rows += "<row id='" + Guid.NewGuid() + "' state='1'><cell x='" + b[1] + "' value='" + r[0] + "' /><cell x='" + b[2] + "' value='" + r[1] + "' /></row>";
            Response page = site.Get("/BaseData.aspx?id=" + b[0]);
            Value(site.Ajax("CellPage,ECellWeb.Base", "updateBase", "{\"finfo\":\"" + HttpUtility.JavaScriptStringEncode("<multnode id='x'>" + rows + "</multnode>") + "\"}"));
            Assert.Contains("保存成功", site.Post("/BaseData.aspx?id=" + b[0], "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "").Body);

            Assert.Contains("CreateBill('')", site.Get("/BaseData.aspx?id=" + b[0]).Body);
            string file = site.Get("/testOpenfile.aspx?id=" + b[0]).Body; // the page's Cell opens the sheet
            foreach (string v in new[] { "C001", "华东五金公司", "C002", "华北五金公司", "C010" }) Assert.Contains(v, file);
        }

        /// <summary>The base-data page without the Cell control: its fields (CellPage.GetBillCols) and stored rows (CellPage.GetBaseRows)
        /// listed; rows added, changed (a cell at a time, as the page's script hands them to CellPage.updateBase) and deleted
        /// (CellPage.DeleteBaseDataRows), saved by the page's 保存 postback.</summary>
        [Fact]
        public void BaseDataRowsAreListedAddedChangedAndDeleted()
        {
            SignIn();
            string[] b = Value(site.Ajax("Web.Tests.SiteSetup,Web.Tests", "BaseData", "{}")).Split('|');
            string formid = "{\"formid\":\"" + b[0] + "\"}", first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString(), third = Guid.NewGuid().ToString();
            Response page = site.Get("/BaseData.aspx?id=" + b[0]);
            Assert.Equal("编码\t" + b[1] + "\t\t\t\n名称\t" + b[2] + "\t\t\t", Regex.Unescape(Value(site.Ajax("CellPage,ECellWeb.Base", "GetBillCols", formid))));
            Action<string, string, string, string> change = (row, state, x, v) => Value(site.Ajax("CellPage,ECellWeb.Base", "updateBase", "{\"finfo\":\"" + HttpUtility.JavaScriptStringEncode(
                "<multnode id='" + b[0] + "'><row id='" + row + "' state='" + state + "'><cell x='" + x + "' value='" + v + "' /></row></multnode>") + "\"}"));
            Func<string> save = () =>
            {
                page = site.Post("/BaseData.aspx?id=" + b[0], "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "");
                Assert.Contains("保存成功", page.Body);
                return Regex.Unescape(Value(site.Ajax("CellPage,ECellWeb.Base", "GetBaseRows", formid)));
            };

            change(first, "1", b[1], "C001"); change(first, "1", b[2], "华东五金公司"); change(second, "1", b[1], "C002"); change(second, "1", b[2], "华北五金公司");
            string rows = save();
            Assert.Contains(first + "\tC001\t华东五金公司", rows);
            Assert.Contains(second + "\tC002\t华北五金公司", rows);

            change(first, "2", b[2], "华东标准件公司");
            Value(site.Ajax("CellPage,ECellWeb.Base", "DeleteBaseDataRows", "{\"deletestr\":\"" + second + "|mult_" + b[0] + "\"}"));
            change(third, "1", b[1], "C003"); change(third, "1", b[2], "华南五金公司");
            rows = save();
            Assert.Equal(new[] { first + "\tC001\t华东标准件公司", third + "\tC003\t华南五金公司" }, rows.Split('\n').OrderBy(r => r.Substring(37)));
        }

        [Fact]
        public void LookupOfAFieldAnswersItsValues()
        {
            SignIn();
            string fun = Regex.Match(Value(site.Ajax("CellPage,ECellWeb.Base", "GetBillCols", "{\"formid\":\"" + form + "\"}")), name + "\\\\t\\w*\\\\t(\\w+)").Groups[1].Value;   // 名称's lookup, as the page lists the fields
            Response r = site.Ajax("CellPage,ECellWeb.Base", "ExcuteUserFun", "{\"funinfos\":\"" + HttpUtility.JavaScriptStringEncode("<document><var type=\"0\" name=\"" + fun + "\"></var></document>")
                + "\",\"formID\":\"" + form + "\"}");   // as cell.js asks for the field's choice (or the Cell's, calculating 名称's second formula)
            Assert.Contains("\"results\":\"红\\t红\\r\\n绿\\t绿", r.Body);
        }

        [Fact]
        public void BusinessLookupOffersItsValues()
        {
            SignIn();
            Save("角钢", "12");
            Save("槽钢", "30");
            string cols = site.Ajax("CellPage,ECellWeb.Base", "GetBillCols", "{\"formid\":\"" + form + "\"}").Body;
            string fun = Regex.Match(cols, qty + "\\\\t[^\\\\]*\\\\t(\\w+)").Groups[1].Value;   // 数量's lookup
            string answer = site.Ajax("CellPage,ECellWeb.Base", "ExcuteUserFun", "{\"funinfos\":\"" + HttpUtility.JavaScriptStringEncode("<document><var type=\"0\" name=\"" + fun + "\"></var></document>")
                + "\",\"formID\":\"" + form + "\"}").Body;   // the 数量 of the bills, a line each without a tab
            string html = Fields("CellPage = { GetBillCols: function () { return " + cols + "; }, ExcuteUserFun: function (f) { return f.indexOf('\"" + fun + "\"') > 0 ? " + answer
                + " : { value: null }; } };\nformID = '" + form + "'; CreateBill('');");   // a new bill, its fields listed
            Assert.Contains("<option value=\"12\">12</option>", html);
            Assert.Contains("<option value=\"30\">30</option>", html);
        }

        [Fact]
        public void SavedBillOpensWithItsValuesAndKeepsThem()
        {
            SignIn();
            string bid;
            Save("扁钢", "88", out bid);
            Response page = site.Get("/Bill.aspx?id=" + form);
            string cols = Reopen("&Bid=" + bid);   // opened from the records grid (CreateBill('&Bid=…'))
            Assert.Matches("\\\\t扁钢(\\\\n|$)", cols);
            Assert.Matches("\\\\t88(\\\\n|$)", cols);
            page = site.Post("/Bill.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "",
                "Bid", bid, "IsNew", "false");   // 保存 without a change
            cols = Reopen("&Bid=" + bid);
            Assert.Matches("\\\\t扁钢(\\\\n|$)", cols);
            Assert.Matches("\\\\t88(\\\\n|$)", cols);
            string shown = Fields("CellPage.GetBillCols = function () { return { value: \"" + cols + "\" }; };", page);
            Assert.Contains("修改成功", shown);
            Assert.Contains("value=\"扁钢\"", shown);   // the page that comes back still shows the bill, as the control kept it
        }

        [Fact]
        public void SavedBillsButtonsFollowThePersonsRights()
        {
            Func<string, string> rights = bid => Value(site.Ajax("CellPage,ECellWeb.Base", "controlright", "{\"formid\":\"" + form + "\",\"bid\":\"" + bid + "\"}"));
            string mine, own;
            SignIn();
            Save("锤子", "1", out mine);
            Assert.Equal(mine + "|1|1|1|1|1|1|1|1", rights(mine)); // 新增 修改 删除 作废 导入 打印 导出 反作废: every right of the form
            SignIn(own: true);
            Save("锯子", "2", out own);
            Assert.Equal(own + "|1|1|1|1|1|1|1|1", rights(own));
            Assert.Equal(mine + "|0|0|0|0|0|0|0|0", rights(mine)); // a bill the person restricted to their own may not see
        }

        [Fact]
        public void BillOpenedFromTheRecordsGridHasItsButtonsByRight()
        {
            SignIn();
            string bid;
            Save("锉刀", "1", out bid);
            Response page = site.Get("/Bill.aspx?id=" + form);
            Response r = site.Post("/Bill.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton2", "__EVENTARGUMENT", "",
                "Bid", bid, "IsNew", "false");   // its row clicked in the records grid (test.aspx)
            Assert.Contains("openfile();", r.Body);   // opens the bill in Bid (CreateBill), whose controlrights asks for its rights
            string opened = Fields("XMLHttpRequest = function () { this.open = function (m, url) { shown.push(url); }; this.send = function () { }; };", r);
            Assert.Single(Regex.Matches(opened, "testOpenfile\\.aspx\\?id=&Bid=" + bid).Cast<Match>());   // once, as the page runs in a browser
            string formID = Regex.Match(r.Body, "formID = '([^']*)'").Groups[1].Value;
            Assert.Equal(bid + "|1|1|1|1|1|1|1|1", Value(site.Ajax("CellPage,ECellWeb.Base", "controlright", "{\"formid\":\"" + formID + "\",\"bid\":\"" + r.Hidden("Bid") + "\"}")));
        }

        [Fact]
        public void RecordsGridFindsTheBillWithAFilter()
        {
            SignIn();
            Save("螺丝", "12");
            Save("螺母", "30");
            Response page = Grid();

            Response r = site.Post("/test.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "RadGrid1", "__EVENTARGUMENT", "filter:名称",
                "RadGrid1$f$名称", "螺母", "RadGrid1$fn$名称", "等于");
            Assert.Contains("螺母", r.Body);
            Assert.DoesNotContain("螺丝", r.Body);
            r = site.Post("/test.aspx?id=" + form, "__VIEWSTATE", r.Hidden("__VIEWSTATE"), "__EVENTTARGET", "RadGrid1", "__EVENTARGUMENT", "filter:名称",
                "RadGrid1$f$名称", "", "RadGrid1$fn$名称", "NoFilter"); // the filter is kept in the user's layout until it is taken off
            Assert.Contains("螺丝", r.Body);
        }

        [Fact]
        public void AdvancedSearchNarrowsTheRecordsGrid()
        {
            SignIn();
            Save("螺杆甲", "1");
            Save("螺杆乙", "2");
            Save("垫片丙", "3");
            Response grid = Grid();
            Assert.Contains("window.open('SeniorSearch.aspx'", grid.Body);
            Assert.True(grid.Body.IndexOf("document.getElementById('op').value='';") > grid.Body.IndexOf("id=\"op\""));   // the answer clears op once its field is on the page, so refresh() posts none
            Response page = site.Get("/SeniorSearch.aspx");
            Response r = site.Post("/SeniorSearch.aspx", "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "", "__EVENTARGUMENT", "", "drpfield", name, "drpop", "开头是",
                "filters", "<document><filter id=\"" + name + "\" op=\"开头是\" value1=\"螺杆\" value2=\"\"/></document>", "Button1", "确定");
            Assert.Contains("CloseAndRebind();", r.Body);

            r = site.Post("/test.aspx?id=" + form, "__VIEWSTATE", grid.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "", "op", ""); // its refresh()
            Assert.Contains("螺杆甲", r.Body);
            Assert.Contains("螺杆乙", r.Body);
            Assert.DoesNotContain("垫片丙", r.Body);
        }

        /// <summary>列表设置 (SetBillview.aspx, opened over the records grid): its columns as its script lists them without the Cell
        /// control, the ID row hidden as the page hides it; 名称 switched off and saved, the grid shows the bills without it.</summary>
        [Fact]
        public void ListSettingsHideAColumnButNotTheId()
        {
            SignIn(own: true);   // a person of their own: the layout saved is theirs
            Save("卷尺", "7");
            Grid();
            Response page = site.Get("/SetBillview.aspx?id=" + form);
            string cols = Node("var els = {}, window = {}, document = { getElementById: function (id) { return els[id] = els[id] || {}; } };\n" + PageScripts(page.Body)
                + "window.onload(); setTimeout(function () { console.log(els.cols.innerHTML); }, 0);");
            MatchCollection rows = Regex.Matches(cols, "<tr data-id=\"([^\"]*)\"( style=\"display:none\")?><td><input type=\"checkbox\"[^>]*></td><td>([^<]*)</td>");
            Assert.Equal(new[] { "ID" }, rows.Cast<Match>().Where(m => m.Groups[2].Success).Select(m => m.Groups[3].Value));
            string xml = string.Concat(rows.Cast<Match>().Select(m => "<col id=\"" + m.Groups[1].Value + "\" width=\"100\" isshow=\"" + (m.Groups[3].Value == "名称" ? 0 : 1) + "\" />"));
            site.Post("/SetBillview.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "", "__EVENTARGUMENT", "", "HiddenField1", "<cols>" + xml + "</cols>", "Button1", "确定");
            Response grid = Grid();
            Assert.DoesNotContain("卷尺", grid.Body);
            Assert.Contains("登记人", grid.Body);
        }

        [Fact]
        public void RecordsGridIsAsTallAsItsFrame()
        {
            SignIn();
            Response page = site.Get("/test.aspx?id=" + form);
            string[] size = Node("var v = {}, window = {}, document = { body: { clientWidth: 784, clientHeight: 18 }, documentElement: { clientWidth: 800, clientHeight: 260 }, "
                + "getElementById: function (id) { return v[id] = v[id] || { value: '' }; } };\nfunction __doPostBack() { console.log(v.width.value + ' ' + v.height.value); }\n"
                + PageScripts(page.Body) + "window.onload();").Trim().Split(' ');   // Bill.aspx's frame (260 px) as a browser lays out this standards-mode page: the body as tall as what it holds
            Response r = site.Post("/test.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "",
                "op", "resize", "width", size[0], "height", size[1]);
            Assert.Contains("height:257px", r.Body);
        }

        [Fact]
        public void RecordsGridsFirstPageHasTheNewestBill()
        {
            SignIn();
            for (int i = 1; i <= 6; i++)
                Save("卡尺" + i, "1");
            Response page = site.Get("/test.aspx?id=" + form);
            Response r = site.Post("/test.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "",
                "op", "resize", "width", "800", "height", "220");   // a frame for a page of five
            Assert.Contains("卡尺6", r.Body);
        }

        [Fact]
        public void RecordsGridShowsARestrictedPersonTheirOwnBills()
        {
            SignIn();
            Save("扳手甲", "1");
            Save("扳手乙", "2");
            SignIn(own: true);
            Save("钳子甲", "3");
            Save("钳子乙", "4");
            string grid = Grid().Body;
            Assert.Contains("钳子甲", grid);
            Assert.Contains("钳子乙", grid);
            Assert.DoesNotContain("扳手", grid);
            SignIn();
            Assert.Contains("钳子乙", Grid().Body);
        }

        [Fact]
        public void ReportOpensWithTheBillsInIt()
        {
            SignIn();
            Save("垫圈", "5");
            Response page = site.Get("/Report.aspx?id=" + report);
            Assert.Contains("CreateBill('&type=1')", page.Body);
            Assert.DoesNotContain("没有查看此报表的权限", page.Body);

            Response file = site.Get("/testOpenfile.aspx?id=" + report + "&type=1");
            Assert.Contains("CELLSTUB", file.Body);
            Assert.Contains("垫圈", file.Body);
        }

        [Fact]
        public void ReportOpensItsOwnFileAfterOpeningAndAfterSearch()
        {
            SignIn();
            Response page = site.Get("/Report.aspx?id=" + report);
            string file = "testOpenfile.aspx?id=" + report + "&type=1";
            Assert.Contains(file, Fields(PageScripts(page.Body) + "try { window.onload(); } catch (e) { }"));
            Response r = site.Post("/Report.aspx?id=" + report, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "", "__EVENTARGUMENT", "",
                "ScriptManager1", "UpdatePanel1|btnSearch", "__ASYNCPOST", "true", "btnSearch", "查询");   // as its UpdatePanel posts 查询: the answer's script runs in the page as it stands
            Assert.Contains(file, Fields(PageScripts(page.Body) + Regex.Match(r.Body, "\\|scriptStartupBlock\\|ScriptContentNoTags\\|([^|]*)").Groups[1].Value));
        }

        [Fact]
        public void ImportedRowsBecomeBills()
        {
            SignIn();
            Response page = site.Get("/ImportInWizard.aspx?id=" + form);
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            Response r = site.Post("/ImportInWizard.aspx?id=" + form, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "",
                "str1", "扳手\t3\n钳子\t4\n", "varnames", name + "\n" + qty, "vartypes", "1\n1", "HiddenField2", first + "\t" + second + "\t", "HiddenField3", form);
            Assert.Contains("GetRadWindow().Close()", r.Body);

            Assert.Contains("扳手", site.Get("/testOpenfile.aspx?id=" + form + "&Bid=" + first).Body);
            Assert.Contains("钳子", site.Get("/testOpenfile.aspx?id=" + form + "&Bid=" + second).Body);
        }

        /// <summary>Saves a bill of a form with a flow, and hands its first step (审批) to the user in the options dialog.</summary>
        string Submit(string q = "1")
        {
            string wf = Regex.Match(Save("申请单", q).Body, "WorkFlowOption.aspx\\?isNew=1&formId=[^&]*&wfId=([0-9a-f-]{36})").Groups[1].Value;
            Assert.NotEqual("", wf);
            Assert.Contains("DoNext('&wfID=" + wf, Option("/WorkFlowOption.aspx?isNew=1&formId=" + form + "&wfId=" + wf).Body);
            return wf;
        }

        /// <summary>Hands the flow's current step to the persons named (the user when none) in the options dialog
        /// (WorkFlowOption.aspx), with the way of handling (抢先 LeadUp, 会签 Conference) chosen on its 处理方式 tab when one is given.</summary>
        Response Option(string url, string way = null, params string[] persons)
        {
            Response page = site.Get(url);
            foreach (string person in persons.Length == 0 ? new[] { user } : persons)
            {
                string select = Regex.Match(page.Body, "__doPostBack\\(&#39;TreeView1&#39;,&#39;([^&]*)&#39;\\)\">" + person + "<").Groups[1].Value;
                page = site.Post(url, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "TreeView1", "__EVENTARGUMENT", select);
                page = site.Post(url, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "", "__EVENTARGUMENT", "", "Button1", ">>");
            }
            if (way == null) return site.Post(url, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "");
            page = site.Post(url, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "RadTabStrip1", "__EVENTARGUMENT", "1");
            return site.Post(url, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "", "RadioButtonList1", way);
        }

        [Fact]
        public void StartedWorkflowIsOnTheToDoList()
        {
            SignIn(flow: true);
            string wf = Submit();

            string todo = site.Get("/Proceeding.aspx").Body.Split(new[] { "已办事宜</h2>" }, StringSplitOptions.None)[0];
            Assert.Contains("wfID=" + wf, todo);
            Assert.Contains("审批", todo);
        }

        /// <summary>Handles the flow's step on the user's to-do list in ViewBill.aspx with the opinion typed, the bill's fields
        /// handed back unchanged.</summary>
        Response Approve(string wf, string opinion = "同意")
        {
            string link = HttpUtility.HtmlDecode(Regex.Match(site.Get("/Proceeding.aspx").Body, "href=\"(ViewBill.aspx\\?[^\"]*wfID=" + wf + "[^\"]*)\"").Groups[1].Value);
            Response page = site.Get("/" + link);
            Reopen("&wfID=" + wf + "&Bid=" + Regex.Match(link, "bID=([^&]*)").Groups[1].Value);
            return site.Post("/" + link, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "", "HiddenField1", opinion);
        }

        [Fact]
        public void ApprovedStepIsDone()
        {
            SignIn(flow: true);
            string wf = Submit();
            Assert.Contains("提交成功", Approve(wf).Body);

            string[] lists = site.Get("/Proceeding.aspx").Body.Split(new[] { "已办事宜</h2>" }, StringSplitOptions.None);
            Assert.DoesNotContain("wfID=" + wf, lists[0]);
            Assert.Contains("wfID=" + wf, lists[1]);
        }

        [Fact]
        public void ApproversOpinionIsKeptInTheHistory()
        {
            SignIn(flow: true);
            string wf = Submit();
            Assert.Contains("提交成功", Approve(wf, "同意，价格合适").Body);
            using (var c = WebHost.Db())
            {
                // the tracking rows the history page (ViewProceeding) reads
                var cmd = new SqlCommand("SELECT [Notes] FROM [UserActivityWorkItemTracking] WHERE [WorkflowGuid] = @wf AND [EventName] = 'DoWorking'", c);
                cmd.Parameters.AddWithValue("@wf", new Guid(wf));
                Assert.Equal("同意，价格合适", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void HistoryShowsTheStartStep()
        {
            SignIn(flow: true);
            string wf = Submit();
            string bid = Regex.Match(site.Get("/Proceeding.aspx").Body, "bID=([^&]*)&amp;wfID=" + wf).Groups[1].Value;
            string url = "/ViewProceeding.aspx?formID=" + form + "&bID=" + bid;
            Response page = site.Get(url);
            Response r = site.Post(url, "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "", "partid", "StarWorkflow");
            Assert.Contains("动作名称：申请", r.Body);
            Assert.Contains("申请人：" + user, r.Body);
        }

        /// <summary>A bill of 5000 handled into 复核 (大额), whose handlers are chosen at run time: ViewBill's answer opens
        /// WorkFlowOption.aspx, where the handler chosen gets the step on their to-do list; 确定's answer, run in the dialog,
        /// opens that step in the ViewBill page that opened it and closes the dialog.</summary>
        [Fact]
        public void HandledBillOpensTheOptionsDialog()
        {
            SignIn(flow: true);
            string wf = Submit("5000");
            Response handled = Approve(wf);
            string cols = Value(site.Ajax("CellPage,ECellWeb.Base", "GetBillCols", "{\"formid\":\"" + form + "\"}"));
            string behind = Fields("CellPage.GetBillCols = function () { return { value: \"" + cols + "\" }; };", handled);
            Assert.Contains("WorkFlowOption.aspx?wfId=" + wf, behind);
            Assert.Contains("value=\"5000\"", behind);   // the page behind the dialog still shows the bill, as the control kept it
            Response chosen = Option("/WorkFlowOption.aspx?wfId=" + wf);
            Assert.Matches("<td>复核</td>(?:(?!</tr>).)*wfID=" + wf, site.Get("/Proceeding.aspx").Body.Split(new[] { "已办事宜</h2>" }, StringSplitOptions.None)[0]);
            string dialog = File.ReadAllText(Path.Combine(WebHost.SiteDir, "js", "cell.js")) + PageScripts(chosen.Body);
            string shown = Fields(PageScripts(handled.Body.Substring(0, handled.Body.IndexOf("<form"))) + "var dialog = { document: {}, opener: { DoNext: DoNext }, close: function () { shown.push('closed'); } };\n"
                + "dialog.window = dialog; require('vm').runInNewContext(" + HttpUtility.JavaScriptStringEncode(dialog, true) + ", dialog); shown.push(location.href);");
            Assert.Contains("closed\nViewBill.aspx?formID=" + form + "&bID=&wfID=" + wf, shown);
        }

        [Fact]
        public void CountersignedStepWaitsForBothHandlers()
        {
            SignIn();
            string other = user; // the second countersigner
            SignIn(flow: true);
            string wf = Regex.Match(Save("申请单", "5000").Body, "wfId=([0-9a-f-]{36})").Groups[1].Value;
            string url = "/WorkFlowOption.aspx?isNew=1&formId=" + form + "&wfId=" + wf;
            Assert.Contains("alert('请选择处理人！')", site.Post(url, "__VIEWSTATE", site.Get(url).Hidden("__VIEWSTATE"), "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "").Body); // 确定 with nobody chosen
            Assert.Contains("DoNext('&wfID=" + wf, Option(url, "Conference", user, other).Body);
            Assert.Contains("提交成功", Approve(wf).Body);

            SignIn();
            Assert.Matches("<td>审批</td>(?:(?!</tr>).)*wfID=" + wf, site.Get("/Proceeding.aspx").Body.Split(new[] { "已办事宜</h2>" }, StringSplitOptions.None)[0]);
        }

        /// <summary>The 撤回 button of the flow's row in the done list (已办事宜) of the to-do page.</summary>
        static string Withdraw(Response proceeding, string wf)
        {
            return Regex.Match(proceeding.Body, "wfID=" + wf + "&amp;isview=1\">查看</a></td><td>\\s*<a id=\"[^\"]*\" href=\"javascript:__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value;
        }

        [Fact]
        public void SentBillIsWithdrawnUntilItIsHandled()
        {
            SignIn(flow: true);
            string wf = Submit("5000");
            Approve(wf); // 大额: sent on to 复核
            Option("/WorkFlowOption.aspx?wfId=" + wf);
            Approve(Submit()); // another bill handled since, its flow ended
            Response page = site.Get("/Proceeding.aspx");

            Response r = site.Post("/Proceeding.aspx", "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", Withdraw(page, wf), "__EVENTARGUMENT", "");
            Assert.Contains("alert('撤销成功！')", r.Body);
            Assert.Matches("<td>审批</td>(?:(?!</tr>).)*wfID=" + wf, r.Body.Split(new[] { "已办事宜</h2>" }, StringSplitOptions.None)[0]); // back at 审批 on the sender's list

            Approve(wf);
            Option("/WorkFlowOption.aspx?wfId=" + wf);
            Approve(wf); // 复核 handled: the flow has ended
            r = site.Post("/Proceeding.aspx", "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", Withdraw(page, wf), "__EVENTARGUMENT", "");
            Assert.Contains("alert('当前流程状态出错，未能撤消退回处理。')", r.Body);
        }

        [Fact]
        public void MessageIsShownOnce()
        {
            SignIn(flow: true);
            string wf = Submit(); // the flow's SendMessagerActivity tells the user of the step handed to them, through a messenger workflow of its own
            string notice = "系统通知:" + Regex.Match(site.Get("/Proceeding.aspx").Body, "wfID=" + wf + "&amp;acID=([^&]*)").Groups[1].Value;
            Response r = site.Get("/message.aspx");
            for (int i = 0; i < 50 && !r.Body.Contains(notice); i++) { System.Threading.Thread.Sleep(100); r = site.Get("/message.aspx"); }
            Assert.Contains("你有一条待办事项", r.Body);
            Assert.DoesNotContain(notice, site.Get("/message.aspx").Body);
        }

        [Fact]
        public void BillOfADeletedFormIsRefused()
        {
            SignIn();
            Response r = site.Get("/Bill.aspx?id=" + Guid.NewGuid());
            Assert.Contains("alert('表单已被删除！')", r.Body);
        }
    }
}

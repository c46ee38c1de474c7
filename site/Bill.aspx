<%@ Page Language="C#" AutoEventWireup="true" Inherits="Bill" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>单据</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        formID = '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["id"]) %>'; // 回发后的页面(如记录表格点中一行，服务器端答 openfile())也有它的表单
        function MenuClick(menu, args) {
            switch (args.Item.Text) {
                case '新增': CreateBill(''); break;
                case '保存': saveBill(); break;
                case '导入': showSeniorSearch('ImportInWizard.aspx?id=' + formID, 600, 450, '导入'); break;
                case '删除': if (confirm('确定删除？') && CellPage.DeleteBill(formID, document.getElementById('Bid').value).value) CreateBill(''); break;
                case '作废': CellPage.CancelBill(document.getElementById('Bid').value); break;
                case '取消作废': CellPage.UnCancelBill(document.getElementById('Bid').value); break;
                case '查看单据': document.getElementById('RadPane3').style.display = ''; break;
                case '查看进度': window.open('ViewProceeding.aspx?formID=' + formID + '&bID=' + document.getElementById('Bid').value); break;
            }
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <rad:RadWindowManager ID="Singleton" runat="server" />
    <rad:RadWindow ID="UserListDialog" runat="server" />
    <rad:AjaxLoadingPanel ID="AjaxLoadingPanel1" runat="server"><asp:Image ID="Image1" runat="server" ImageUrl="~/style/loading.gif" AlternateText="loading" /></rad:AjaxLoadingPanel>
    <asp:HiddenField ID="Bid" runat="server" />
    <asp:HiddenField ID="BillStr" runat="server" />
    <asp:HiddenField ID="IsNew" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" style="display:none">保存</asp:LinkButton>
    <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click" style="display:none">打开</asp:LinkButton>
    <rad:RadSplitter ID="RadSplitter1" runat="server" Orientation="Horizontal">
        <rad:RadPane ID="RadPane1" runat="server">
            <rad:RadMenu ID="RadMenu1" runat="server" OnClientItemClicked="MenuClick">
                <Items>
                    <rad:RadMenuItem Text="新增" /><rad:RadMenuItem Text="保存" /><rad:RadMenuItem Text="打印" /><rad:RadMenuItem Text="预览" />
                    <rad:RadMenuItem Text="导入" /><rad:RadMenuItem Text="导出" />
                </Items>
            </rad:RadMenu>
            <span id="imgMaxminTop" runat="server" class="maxmin">▲</span>
            <object id="Cell1" classid="clsid:3F166327-8030-4881-8BD2-EA25350E574A" width="100%" height="300"></object>
            <div id="fields"></div>
            <span id="AddNewLine"></span><span id="DeleteLine"></span>
        </rad:RadPane>
        <rad:RadSplitBar ID="Radsplitbar6" runat="server" CollapseMode="Backward" />
        <rad:RadPane ID="RadPane3" runat="server">
            <rad:RadMenu ID="RadMenu2" runat="server" OnClientItemClicked="MenuClick">
                <Items>
                    <rad:RadMenuItem Text="新增" /><rad:RadMenuItem Text="删除" /><rad:RadMenuItem Text="作废" /><rad:RadMenuItem Text="取消作废" />
                    <rad:RadMenuItem Text="查看单据" /><rad:RadMenuItem Text="查看进度" />
                </Items>
            </rad:RadMenu>
            <span id="imgMaxminBottom" runat="server" class="maxmin">▼</span>
            <iframe name="frame" id="frame" src="test.aspx?id=<%= Server.UrlEncode(Request.QueryString["id"]) %>" style="width:100%;height:260px;border:0"></iframe>
        </rad:RadPane>
    </rad:RadSplitter>
    <% if (IsPostBack && Request.Form["__EVENTTARGET"] != LinkButton2.UniqueID) { %><script type="text/javascript">openfile(); // 回发(如保存)后的页面如控件一样仍显示 Bid 里的单据；记录表格点中一行(LinkButton2)的答复自己 openfile()</script><% } %>
    </form>
</body>
</html>

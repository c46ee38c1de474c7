<%@ Page Language="C#" AutoEventWireup="true" Inherits="ViewBill" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>处理单据</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        formID = '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["formID"]) %>'; // 回发后的页面(处理的答复)也有它的表单
        // 处理：意见写入 HiddenField1，单据(连同输入框里的改动)交给服务器端审核
        function doWork() { collectBill(); document.getElementById('HiddenField1').value = document.getElementById('opinion').value || '同意'; __doPostBack('LinkButton1', ''); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <input type="hidden" id="Bid" value="<%= Server.HtmlEncode(Request.QueryString["bID"]) %>" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" style="display:none">处理</asp:LinkButton>
    <div class="toolbar"><a href="#" onclick="doWork();return false;">处理</a> <a href="Proceeding.aspx">返回</a>
        意见：<input type="text" id="opinion" value="同意" /></div>
    <object id="Cell1" classid="clsid:3F166327-8030-4881-8BD2-EA25350E574A" width="100%" height="300"></object>
    <script type="text/javascript">// 没有 Cell 控件时，处理后的答复把它设为只读并选中 A1：输入框里无可选中
        if (typeof document.getElementById('Cell1').MoveToCell == 'undefined') document.getElementById('Cell1').MoveToCell = function () { };</script>
    <div id="fields"></div>
    <% if (IsPostBack) { %><script type="text/javascript">CreateBill('&wfid=<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["wfID"]) %>&Bid=<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["bID"]) %>'); // 处理后的页面如控件一样仍显示该单据</script><% } %>
    <asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButton1_Click" Visible="false" />
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="Report" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>报表</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">formID = '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["id"]) %>'; // 打开及查询时 CreateBill('&type=1') 打开本报表的文件</script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <rad:RadMenu ID="RadMenu1" runat="server">
        <Items><rad:RadMenuItem Text="打印" /><rad:RadMenuItem Text="预览" /><rad:RadMenuItem Text="导出" /></Items>
    </rad:RadMenu>
    <rad:RadCalendar ID="RadCalendar1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table><tr id="trsearch"><td>
        <asp:PlaceHolder ID="PlaceHolder1" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
    </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <object id="Cell1" classid="clsid:3F166327-8030-4881-8BD2-EA25350E574A" width="100%" height="400"></object>
    <div id="fields"></div>
    </form>
</body>
</html>

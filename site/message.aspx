<%@ Page Language="C#" AutoEventWireup="true" Inherits="message" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>消息</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <asp:Repeater ID="Repeater1" runat="server">
        <HeaderTemplate><table class="list"></HeaderTemplate>
        <ItemTemplate><tr><td><%# ((System.Data.DataRowView)Container.DataItem)[0] %></td><td><%# ((System.Data.DataRowView)Container.DataItem).Row.ItemArray.Length > 1 ? ((System.Data.DataRowView)Container.DataItem)[1] : "" %></td></tr></ItemTemplate>
        <FooterTemplate></table></FooterTemplate>
    </asp:Repeater>
    </form>
</body>
</html>

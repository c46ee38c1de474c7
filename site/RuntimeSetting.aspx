<%@ Page Language="C#" AutoEventWireup="true" Inherits="RuntimeSetting, ECellWeb.SysManage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>运行设置</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <h2>运行设置</h2>
    <asp:RadioButtonList ID="typeRBL" runat="server" AutoPostBack="true" OnSelectedIndexChanged="typeRBL_SelectedIndexChanged" RepeatDirection="Horizontal">
        <asp:ListItem Value="0" Selected="True">在线运行</asp:ListItem>
        <asp:ListItem Value="1">离线运行</asp:ListItem>
    </asp:RadioButtonList>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="SetMenuTree, ECellWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>菜单显示方式</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>菜单显示方式</h2>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
        <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
            <asp:ListItem Value="0">常规</asp:ListItem>
            <asp:ListItem Value="1">按分组</asp:ListItem>
            <asp:ListItem Value="2">自定义</asp:ListItem>
            <asp:ListItem Value="3">左侧树</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="BtnSave" runat="server" Text="保存" OnClick="BtnSave_Click" /><br />
        <asp:Image ID="Image1" runat="server" AlternateText="预览" />
    </ContentTemplate></asp:UpdatePanel>
    </form>
</body>
</html>

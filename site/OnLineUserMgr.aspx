<%@ Page Language="C#" AutoEventWireup="true" Inherits="OnLineUserMgr" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>在线用户管理</title>
    <link href="style/login.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div class="login" style="width:640px">
        <h1>在线用户管理</h1>
        <asp:GridView ID="GVCurrentUser" runat="server" AutoGenerateColumns="false" Width="100%" EmptyDataText="没有在线用户">
            <Columns>
                <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="cboxSelect" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="IpAddress" HeaderText="IP地址" />
                <asp:BoundField DataField="LogId" HeaderText="登录名" />
                <asp:BoundField DataField="ClientType" HeaderText="客户端" />
                <asp:BoundField DataField="LogAt" HeaderText="登录时间" />
            </Columns>
        </asp:GridView>
        <div class="buttons">
            <asp:Button ID="btnRefresh" runat="server" Text="刷新" OnClick="btnRefresh_Click" />
            <asp:Button ID="btnLogOut" runat="server" Text="强制下线" OnClick="btnLogOut_Click" />
            <asp:Button ID="btnExit" runat="server" Text="退出" OnClick="btnExit_Click" />
        </div>
    </div>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="FindPassword, ECellWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>找回密码</title>
    <link href="style/login.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div class="login">
        <h1>找回密码</h1>
        <table class="fields">
            <tr><th>登录名：</th><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><th>电子邮件：</th><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
        </table>
        <div class="buttons"><asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" /></div>
    </div>
    </form>
</body>
</html>

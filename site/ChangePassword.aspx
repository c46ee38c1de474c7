<%@ Page Language="C#" AutoEventWireup="true" Inherits="ChangePassword, ECellWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改密码</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <h2>修改密码</h2>
    <table class="fields">
        <tr><th>原密码：</th><td><asp:TextBox ID="txtSrcPwd" runat="server" TextMode="Password" /></td></tr>
        <tr><th>新密码：</th><td><asp:TextBox ID="txtPwd" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPwd" ErrorMessage="请输入新密码" /></td></tr>
        <tr><th>确认新密码：</th><td><asp:TextBox ID="txtPwd2" runat="server" TextMode="Password" />
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPwd" ControlToCompare="txtPwd2" ErrorMessage="两次输入的新密码不一致" /></td></tr>
    </table>
    <asp:Button ID="btnOk" runat="server" Text="确定" OnClick="btnOk_Click" />
    </form>
</body>
</html>

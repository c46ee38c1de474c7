<%@ Page Language="C#" AutoEventWireup="true" Inherits="Login" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>E-Cell 用户登录</title>
    <link href="style/login.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        // 登录时锁住按钮区，服务器回应（登录失败的提示）时再放开。
        function diabledpanelbar() {
            document.getElementById('panelbar').style.visibility = 'hidden';
            document.getElementById('waiting').style.display = '';
        }
        // 服务器的提示脚本写在表单开头，按钮区此时可能还未载入。
        function undiabledpanelbar() {
            var bar = document.getElementById('panelbar'), wait = document.getElementById('waiting');
            if (bar) bar.style.visibility = 'visible';
            if (wait) wait.style.display = 'none';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="login">
        <h1>E-Cell 业务设计与运行系统</h1>
        <table class="fields">
            <tr><th>用户名：</th><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><th>密&nbsp;&nbsp;码：</th><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
        </table>
        <div id="panelbar" class="buttons">
            <asp:LinkButton ID="btnLogin" runat="server" CssClass="button" OnClientClick="diabledpanelbar();" OnClick="LinkButton_Click">登 录</asp:LinkButton>
        </div>
        <div id="waiting" class="waiting" style="display:none">正在登录……</div>
        <div class="version">授权：<asp:Label ID="lblversion" runat="server" /></div>
    </div>
    </form>
</body>
</html>

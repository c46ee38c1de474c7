<%@ Page Language="C#" AutoEventWireup="true" Inherits="SeniorSearch, ECellWeb.SysManage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>高级查询</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        function CloseAndRebind(arg) { if (window.opener && window.opener.refresh) window.opener.refresh(arg); window.close(); }
        function value(id) { var e = document.getElementById(id + '_text') || document.getElementById(id + '_dateInput_text'); return e ? e.value : ''; }
        function attr(s) { return String(s).replace(/&/g, '&amp;').replace(/"/g, '&quot;').replace(/</g, '&lt;'); }
        // 把选中的字段、表达式和两个值写成 <document><filter .../></document> 交给服务器
        function setFilters() {
            var f = document.getElementById('drpfield'), op = document.getElementById('drpop');
            if (!f || f.value == '' || op.value == '请选择表达式') { alert('请选择字段和表达式！'); return false; }
            document.getElementById('filters').value = '<document><filter id="' + attr(f.value) + '" op="' + attr(op.value) + '" value1="' + attr(value('txtvalue1')) + '" value2="' + attr(value('txtvalue2')) + '"/></document>';
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
        <table id="stb" runat="server" class="fields">
            <tr><td>字段：<asp:DropDownList ID="drpfield" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpfield_SelectedIndexChanged" /></td>
                <td>表达式：<asp:DropDownList ID="drpop" runat="server" /></td></tr>
            <tr><td>值：<rad:RadTextBox ID="txtvalue1" runat="server" Width="135px" /></td>
                <td>至：<rad:RadTextBox ID="txtvalue2" runat="server" Width="200px" /></td></tr>
        </table>
        <asp:HiddenField ID="filters" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" OnClientClick="return setFilters();" />
        <button type="button" onclick="window.close();">取消</button>
    </ContentTemplate></asp:UpdatePanel>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="PersonForGrop, ECellWeb.SysManage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>群组人员</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        var drpvalue = '';
        function CloseAndRebind(arg) { if (window.opener && window.opener.refresh) window.opener.refresh(arg); window.close(); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <div id="addperson" runat="server">
        <h2>添加人员到群组</h2>
        <table class="fields">
            <tr><th>人员：</th><td>
                <rad:RadComboBox ID="DropDownList1" runat="server" Width="200px">
                    <ItemTemplate><rad:RadTreeView ID="deptpersontree" runat="server" OnNodeClick="RadTreeView_NodeClick" OnNodeCollapse="RadTreeView_NodeCollapse" /></ItemTemplate>
                    <Items><rad:RadComboBoxItem runat="server" Text="" Value="" Selected="true" /></Items>
                </rad:RadComboBox></td></tr>
            <tr><th>岗位：</th><td><table><tr>
                <td><rad:RadTreeView ID="RadTreeView3" runat="server" CheckBoxes="true" /></td>
                <td><asp:Button ID="Button7" runat="server" Text="添加 &gt;&gt;" OnClick="postAdd_Click" /><br />
                    <asp:Button ID="Button8" runat="server" Text="&lt;&lt; 移除" OnClick="postRemove_Click" /></td>
                <td><asp:ListBox ID="ListBox1" runat="server" SelectionMode="Multiple" Rows="8" Width="180px" /></td>
            </tr></table></td></tr>
        </table>
    </div>
    <div id="updateperson" runat="server">
        <h2>所属群组</h2>
        <table><tr>
            <td><rad:RadTreeView ID="RadTreeView4" runat="server" CheckBoxes="true" /></td>
            <td><asp:Button ID="Button9" runat="server" Text="添加 &gt;&gt;" OnClick="postAdd_Click" /><br />
                <asp:Button ID="Button10" runat="server" Text="&lt;&lt; 移除" OnClick="postRemove_Click" /></td>
            <td><asp:ListBox ID="ListBox2" runat="server" SelectionMode="Multiple" Rows="8" Width="180px" /></td>
        </tr></table>
        <h2>岗位</h2>
        <table><tr>
            <td><rad:RadTreeView ID="RadTreeView5" runat="server" CheckBoxes="true" /></td>
            <td><asp:Button ID="Button11" runat="server" Text="添加 &gt;&gt;" OnClick="postAdd_Click" /><br />
                <asp:Button ID="Button12" runat="server" Text="&lt;&lt; 移除" OnClick="postRemove_Click" /></td>
            <td><asp:ListBox ID="ListBox3" runat="server" SelectionMode="Multiple" Rows="8" Width="180px" /></td>
        </tr></table>
    </div>
    <asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="btnSubmit_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="取消" OnClientClick="window.close();return false;" />
    <div id="VAdd" runat="server" visible="false">
        <p>添加成功！</p>
        <asp:Button ID="btnAdd" runat="server" Text="继续添加" OnClick="btnAdd_Click" />
        <button type="button" onclick="CloseAndRebind(0);">关闭</button>
    </div>
    </form>
</body>
</html>

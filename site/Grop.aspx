<%@ Page Language="C#" AutoEventWireup="true" Inherits="Grop, ECellWeb.SysManage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>群组</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        // 当前选中的人员及其所在部门是否可管理（GridView1 行的 onclick 传入；行的选中回发后取自选中行）
        var uid = '<%= GridView1.SelectedDataKey == null ? "" : GridView1.SelectedDataKey[0] %>', manages = '<%= GridView1.SelectedDataKey == null ? "0" : GridView1.SelectedDataKey[1] %>';
        function MouseClick(id, m) { uid = id; manages = m; }
        function dialog(url) { window.open(url, 'UserListDialog', 'width=560,height=480,resizable=yes,scrollbars=yes'); return false; }
        // 人员窗口保存后回调（CloseAndRebind），刷新人员列表
        function refresh() { __doPostBack('LinkButton1', ''); }
        function editPerson(type) {
            if (uid == '' || uid == '00000000-0000-0000-0000-000000000000') { alert('请选择人员！'); return false; }
            if (manages != '1') { alert('您没有修改此人员群组的权限！'); return false; }
            return dialog('PersonForGrop.aspx?id=' + uid + '&dept=' + document.getElementById('HiddenField2').value);
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <div class="toolbar">
        <asp:Button ID="btnNew" runat="server" Text="添加人员" OnClientClick="return dialog('PersonForGrop.aspx?type=add&dept=' + document.getElementById('HiddenField2').value);" />
        <a href="#" onclick="return editPerson();">调整群组与岗位</a>
        <asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click" OnClientClick="return confirm('是否确定删除？');">移出群组</asp:LinkButton>
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click">刷新</asp:LinkButton>
        <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButton3_Click" style="display:none" />
    </div>
    <asp:HiddenField ID="HiddenField2" runat="server" />
    <table width="100%"><tr>
        <td valign="top" style="width:220px"><rad:RadTreeView ID="RadTreeView1" runat="server" OnNodeClick="RadTreeView1_NodeClick" /></td>
        <td valign="top">
            <div>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" CssClass="list" Width="100%" OnRowDataBound="GridView1_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="RealName" HeaderText="姓名" />
                    <asp:BoundField DataField="UserLogin" HeaderText="登录名" />
                    <asp:BoundField DataField="Code" HeaderText="编号" />
                    <asp:BoundField DataField="Email" HeaderText="电子邮件" />
                    <asp:BoundField DataField="MobilePhone" HeaderText="手机" />
                </Columns>
                <SelectedRowStyle BackColor="#e2f4f3" />
            </asp:GridView>
            </div>
        </td>
    </tr></table>
    <script type="text/javascript">document.getElementById('HiddenField2').value = '<%= RadTreeView1.SelectedNode == null ? "" : RadTreeView1.SelectedNode.Value %>';</script>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="Person, ECellWeb.SysManage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>人员</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        // 保存后关闭窗口并刷新打开它的列表页
        function CloseAndRebind(arg) { if (window.opener && window.opener.refresh) window.opener.refresh(arg); window.close(); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <rad:AjaxLoadingPanel ID="AjaxLoadingPanel1" runat="server"><asp:Image ID="Image1" runat="server" AlternateText="正在加载..." /></rad:AjaxLoadingPanel>
    <div id="VPerson" runat="server">
        <h2>人员信息</h2>
        <table class="fields">
            <tr><th>姓名：</th><td><rad:RadTextBox ID="txtName" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ValidationGroup="person" ErrorMessage="请输入姓名" /></td></tr>
            <tr><th>登录名：</th><td><rad:RadTextBox ID="txtLogId" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLogId" ValidationGroup="person" ErrorMessage="请输入登录名" /></td></tr>
            <tr id="pwd"><th>密码：</th><td><rad:RadTextBox ID="txtPwd" runat="server" TextMode="Password" /></td></tr>
            <tr><th>电子邮件：</th><td><rad:RadTextBox ID="txtEmail" runat="server" /></td></tr>
            <tr><th>手机：</th><td><rad:RadTextBox ID="txtMobilePhone" runat="server" /></td></tr>
            <tr><th>编号：</th><td><rad:RadTextBox ID="txtCode" runat="server" /></td></tr>
            <tr id="deptnew" runat="server"><th>部门：</th><td>
                <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
                <rad:RadComboBox ID="DropDownList1" runat="server" Width="200px">
                    <ItemTemplate><rad:RadTreeView ID="depttree" runat="server" OnNodeClick="RadTreeView_NodeClick" OnNodeCollapse="RadTreeView_NodeCollapse" /></ItemTemplate>
                    <Items><rad:RadComboBoxItem ID="Radcomboboxitem2" runat="server" Text="" Value="" Selected="true" /></Items>
                </rad:RadComboBox>
                </ContentTemplate></asp:UpdatePanel></td></tr>
            <tr id="postnew"><th>岗位：</th><td>
                <table><tr>
                    <td><rad:RadTreeView ID="RadTreeView2" runat="server" CheckBoxes="true" /></td>
                    <td><asp:Button ID="Button1" runat="server" Text="添加 &gt;&gt;" OnClick="postAdd_Click" CausesValidation="false" /><br />
                        <asp:Button ID="Button2" runat="server" Text="&lt;&lt; 移除" OnClick="postRemove_Click" CausesValidation="false" /></td>
                    <td><asp:ListBox ID="chkpost1" runat="server" SelectionMode="Multiple" Rows="8" Width="180px" /></td>
                </tr></table></td></tr>
        </table>
        <asp:Button ID="btnSubmitperson" runat="server" Text="确定" OnClick="btnSubmit_Click" ValidationGroup="person" />
        <button id="btnCancelperson" runat="server" type="button" onclick="window.close();">取消</button>
    </div>
    <div id="VDept" runat="server">
        <h2>调整部门</h2>
        <table class="fields">
            <tr><th>原部门：</th><td><rad:RadTextBox ID="txtDept" runat="server" Enabled="false" /></td></tr>
            <tr><th>新部门：</th><td>
                <asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
                <rad:RadComboBox ID="DropDownList2" runat="server" Width="200px">
                    <ItemTemplate><rad:RadTreeView ID="depttree1" runat="server" OnNodeClick="RadTreeView_NodeClick" OnNodeCollapse="RadTreeView_NodeCollapse" /></ItemTemplate>
                    <Items><rad:RadComboBoxItem ID="Radcomboboxitem3" runat="server" Text="" Value="" Selected="true" /></Items>
                </rad:RadComboBox>
                </ContentTemplate></asp:UpdatePanel></td></tr>
        </table>
        <asp:Button ID="btnSubmitdept" runat="server" Text="确定" OnClick="btnSubmit_Click" />
        <button id="btnCanceldept" runat="server" type="button" onclick="window.close();">取消</button>
    </div>
    <div id="VPost" runat="server">
        <h2>调整岗位</h2>
        <table><tr>
            <td><rad:RadTreeView ID="RadTreeView1" runat="server" CheckBoxes="true" /></td>
            <td><asp:Button ID="postAdd" runat="server" Text="添加 &gt;&gt;" OnClick="postAdd_Click" /><br />
                <asp:Button ID="postRemove" runat="server" Text="&lt;&lt; 移除" OnClick="postRemove_Click" /></td>
            <td><asp:ListBox ID="ChkPost" runat="server" SelectionMode="Multiple" Rows="8" Width="180px" /></td>
        </tr></table>
        <asp:Button ID="btnSubmitpost" runat="server" Text="确定" OnClick="btnSubmit_Click" />
        <button id="btnCancelpost" runat="server" type="button" onclick="window.close();">取消</button>
    </div>
    <div id="VAdd" runat="server">
        <p>新增人员成功！</p>
        <asp:Button ID="btnAdd" runat="server" Text="继续新增" OnClick="btnAdd_Click" CausesValidation="false" />
        <button type="button" onclick="CloseAndRebind(0);">关闭</button>
    </div>
    <div id="trclose"></div>
    </form>
</body>
</html>

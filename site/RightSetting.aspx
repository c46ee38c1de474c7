<%@ Page Language="C#" AutoEventWireup="true" Inherits="RightSettingPage, ECellWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>权限设置</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%"><tr>
        <td valign="top" style="width:300px"><asp:TreeView ID="TreeView1" runat="server" ExpandDepth="1" /></td>
        <td valign="top">
            <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="PELRILOR.SysManager.RightSetting" DataObjectTypeName="PELRILOR.SysManager.Model.RightInfo"
                SelectMethod="getInstance" InsertMethod="Add" UpdateMethod="Update" DeleteMethod="Delete"
                OnInserting="ObjectDataSource1_Inserting" OnInserted="ObjectDataSource1_Inserted" OnUpdated="ObjectDataSource1_Updated" OnDeleted="ObjectDataSource1_Deleted">
                <SelectParameters><asp:ControlParameter Name="code" ControlID="TreeView1" PropertyName="SelectedValue" DefaultValue="AllRight" /></SelectParameters>
            </asp:ObjectDataSource>
            <asp:FormView ID="FormView1" runat="server" DataSourceID="ObjectDataSource1" DataKeyNames="Code">
                <ItemTemplate>
                    <table class="fields">
                        <tr><th>编码：</th><td><%# Eval("Code") %></td></tr>
                        <tr><th>名称：</th><td><%# Eval("Name") %></td></tr>
                        <tr><th>上级：</th><td><%# Eval("Parentid") %></td></tr>
                    </table>
                    <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" CausesValidation="false" />
                    <asp:Button ID="btnAdd" runat="server" Text="新增下级" OnClick="btnAdd_Click" CausesValidation="false" />
                    <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" CausesValidation="false" OnClientClick="return confirm('是否确定删除？');" />
                </ItemTemplate>
                <EditItemTemplate>
                    <table class="fields">
                        <tr><th>编码：</th><td><%# Eval("Code") %></td></tr>
                        <tr><th>名称：</th><td><asp:TextBox ID="txtName" runat="server" Text='<%# Bind("Name") %>' />
                            <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" ErrorMessage="请输入名称" /></td></tr>
                    </table>
                    <asp:HiddenField ID="hfParent" runat="server" Value='<%# Bind("Parentid") %>' />
                    <asp:HiddenField ID="hfState" runat="server" Value='<%# Bind("State") %>' />
                    <asp:Button ID="btnUpdate" runat="server" Text="保存" CommandName="Update" />
                    <asp:Button ID="btnCancel" runat="server" Text="取消" CommandName="Cancel" CausesValidation="false" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <table class="fields">
                        <tr><th>编码：</th><td><asp:TextBox ID="txtCode" runat="server" Text='<%# Bind("Code") %>' />
                            <asp:RequiredFieldValidator ID="rfvCode" runat="server" ControlToValidate="txtCode" ErrorMessage="请输入编码" /></td></tr>
                        <tr><th>名称：</th><td><asp:TextBox ID="txtName" runat="server" Text='<%# Bind("Name") %>' />
                            <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" ErrorMessage="请输入名称" /></td></tr>
                    </table>
                    <asp:Button ID="btnInsert" runat="server" Text="保存" CommandName="Insert" />
                    <asp:Button ID="btnCancel" runat="server" Text="取消" CommandName="Cancel" CausesValidation="false" />
                </InsertItemTemplate>
            </asp:FormView>
        </td>
    </tr></table>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="SysManage.SetMenuTree, ECellWeb.SysManage" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>菜单设置</title>
    <link href="../style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <table width="100%"><tr>
        <td valign="top" style="width:50%">
            <h2>我的菜单</h2>
            <div class="toolbar">
                <asp:LinkButton ID="lbtnAdd" runat="server" OnClick="lbtnAdd_Click">新增分组</asp:LinkButton>
                <asp:LinkButton ID="lbtnDelete" runat="server" OnClick="lbtnDelete_Click">删除</asp:LinkButton>
                <asp:LinkButton ID="lbtnSave" runat="server" OnClick="lbtnSave_Click">保存</asp:LinkButton>
            </div>
            <rad:RadTreeView ID="RadTreeView1" runat="server" CheckBoxes="true" AllowNodeEditing="true" OnNodeEdit="RadTreeView1_NodeEdit" />
        </td>
        <td valign="top">
            <h2>单据</h2>
            <asp:DropDownList ID="ddlPackage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackage_SelectedIndexChanged">
                <asp:ListItem Value="">选择业务包</asp:ListItem>
            </asp:DropDownList>
            <asp:DropDownList ID="ddlBill" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBill_SelectedIndexChanged">
                <asp:ListItem Value="0">全部</asp:ListItem>
                <asp:ListItem Value="1">单据</asp:ListItem>
                <asp:ListItem Value="2">报表</asp:ListItem>
                <asp:ListItem Value="3">基础档案</asp:ListItem>
            </asp:DropDownList>
            <div class="toolbar">
                <asp:Button ID="btnNew" runat="server" Text="&lt;&lt; 加入分组" OnClick="btnNew_Click" />
                <asp:Button ID="btnDelete" runat="server" Text="移出 &gt;&gt;" OnClick="btnDelete_Click" />
            </div>
            <asp:CheckBoxList ID="CheckBoxList1" runat="server" />
        </td>
    </tr></table>
    </form>
</body>
</html>

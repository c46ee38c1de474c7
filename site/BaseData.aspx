<%@ Page Language="C#" AutoEventWireup="true" Inherits="BaseData" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>基础档案</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        var Extend = 0, startcol = 0, startrow = 0;
        var buttons = { '添加根': 'btnNew', '新增根': 'btnNew', '添加子': 'btnAddChild', '删除': 'btnDelete', '保存': 'LinkButton1' };
        function MenuClick(menu, args) { var b = buttons[args.Item.Text]; if (b) __doPostBack(b, ''); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <rad:RadMenu ID="RadMenu1" runat="server" OnClientItemClicked="MenuClick">
        <Items>
            <rad:RadMenuItem Text="添加根" /><rad:RadMenuItem Text="添加子" /><rad:RadMenuItem Text="删除" /><rad:RadMenuItem Text="新增根" />
            <rad:RadMenuItem Text="新增行"><Items><rad:RadMenuItem Text="新增多行" /></Items></rad:RadMenuItem>
            <rad:RadMenuItem Text="删除行" /><rad:RadMenuItem Text="保存" /><rad:RadMenuItem Text="导入" /><rad:RadMenuItem Text="导出" /><rad:RadMenuItem Text="打印" />
        </Items>
    </rad:RadMenu>
    <table style="width:100%"><tr>
        <td style="width:200px;vertical-align:top"><rad:RadTreeView ID="RadTreeView1" runat="server" OnNodeEdit="RadTreeView1_NodeEdit" /></td>
        <td style="vertical-align:top">
            <object id="Cell1" classid="clsid:3F166327-8030-4881-8BD2-EA25350E574A" width="100%" height="400"></object>
            <div id="fields"></div>
        </td>
    </tr></table>
    <div style="display:none">
        <asp:LinkButton ID="btnNew" runat="server" OnClick="btnNew_Click" />
        <asp:LinkButton ID="btnAddChild" runat="server" OnClick="btnAddChild_Click" />
        <asp:LinkButton ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" />
        <asp:LinkButton ID="addroot" runat="server" OnClick="addroot_Click" />
        <asp:LinkButton ID="addchild" runat="server" OnClick="addchild_Click" />
        <asp:LinkButton ID="delete" runat="server" OnClick="delete_Click" />
        <asp:LinkButton ID="lbtnExcuteFun" runat="server" OnClick="lbtnExcuteFun_Click" />
    </div>
    </form>
</body>
</html>

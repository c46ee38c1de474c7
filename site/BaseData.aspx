<%@ Page Language="C#" AutoEventWireup="true" Inherits="BaseData" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>基础档案</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        var Extend = 0, startcol = 0, startrow = 0, cols = [];
        formID = '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["id"]) %>'; // 回发后的页面(如保存的回答)也有它的表单
        var buttons = { '添加根': 'btnNew', '新增根': 'btnNew', '添加子': 'btnAddChild', '删除': 'btnDelete', '保存': 'LinkButton1' };
        function MenuClick(menu, args) {
            var b = buttons[args.Item.Text]; if (b) __doPostBack(b, '');
            if (args.Item.Text == '新增行') addRow([newGuid()], '1');
            if (args.Item.Text == '删除行') deleteRows();
        }
        // 本页的 CreateBill(代替 cell.js 的)：没有 Cell 控件时，档案的各行(CellPage.GetBaseRows)以输入框列出；改动的单元格按 Cell 的格式(multnode)
        // 交给 CellPage.updateBase，删除的行交给 CellPage.DeleteBaseDataRows，保存时 LinkButton1_Click 把它们写入档案表
        function CreateBill(args) {
            if (hasCell()) { cell.ReadFromURL('testOpenfile.aspx?id=' + formID); return; }
            var rows = CellPage.GetBaseRows(formID).value, html = '<tr><th></th>';
            cols = CellPage.GetBillCols(formID).value.split('\n');
            for (var i = 0; i < cols.length; i++) html += '<th>' + cols[i].split('\t')[0] + '</th>';
            document.getElementById('fields').innerHTML = '<table class="list" id="rows">' + html + '</tr></table>';
            rows = rows ? rows.split('\n') : [];
            for (var i = 0; i < rows.length; i++) addRow(rows[i].split('\t'), '2');
        }
        // 一行：行ID、各数据项的值；state 1 新增，2 已存
        function addRow(values, state) {
            var tr = document.getElementById('rows').insertRow(-1);
            tr.id = values[0]; tr.setAttribute('data-state', state);
            tr.insertCell(-1).innerHTML = '<input type="checkbox" onclick="setMenu(\'删除行\', true)" />';
            for (var i = 0; i < cols.length; i++) {
                var input = tr.insertCell(-1).appendChild(document.createElement('input'));
                input.value = values[i + 1] || ''; input.setAttribute('data-x', cols[i].split('\t')[1]); input.onchange = changeCell;
            }
        }
        function changeCell() {
            var tr = this.parentNode.parentNode;
            CellPage.updateBase("<multnode id='" + formID + "'><row id='" + tr.id + "' state='" + tr.getAttribute('data-state') + "'><cell x='"
                + this.getAttribute('data-x') + "' value='" + this.value.replace(/[<>&']/g, '') + "' /></row></multnode>");
        }
        // 选中的行："行ID|" + 5个字符 + multnode 的 id，以"||"分隔
        function deleteRows() {
            var rows = document.getElementById('rows').rows, del = [];
            for (var i = rows.length - 1; i > 0; i--)
                if (rows[i].cells[0].firstChild.checked) { del.push(rows[i].id + '|mult_' + formID); rows[i].parentNode.removeChild(rows[i]); }
            if (del.length) CellPage.DeleteBaseDataRows(del.join('||'));
        }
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

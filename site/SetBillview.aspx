<%@ Page Language="C#" AutoEventWireup="true" Inherits="SetBillView" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>列表设置</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        // 各列(显示、名称、宽度)在 Cell 表格里排列；没有 Cell 控件时在下面的表格里编辑，确定时写成 <col> 交回。
        var rows = [];
        var sheet = { GetCurSheet: function () { return 0; }, SetRows: function () { },
            SetCellString: function (c, r, s, v) { (rows[r] = rows[r] || {})[c] = v; }, SetCellNote: function (c, r, s, v) { (rows[r] = rows[r] || {}).id = v; },
            SetCellDouble: function (c, r, s, v) { (rows[r] = rows[r] || {}).show = v; }, SetCellInput: function () { }, SetCheckCell: function () { }, SetRowHidden: function (r) { (rows[r] = rows[r] || {}).hidden = true; } };
        function loadcell() { var o = document.getElementById('objCell'); if (typeof o.SetCellString == 'undefined') for (var k in sheet) o[k] = sheet[k]; setTimeout(render, 0); }
        function render() {
            var html = '';
            for (var i = 1; i < rows.length; i++) if (rows[i])
                html += '<tr data-id="' + rows[i].id + '"' + (rows[i].hidden ? ' style="display:none"' : '') + '><td><input type="checkbox"' + (rows[i].show ? ' checked="checked"' : '') + ' /></td><td>' + rows[i][2] + '</td><td><input type="text" size="5" value="' + rows[i][3] + '" /></td></tr>';
            document.getElementById('cols').innerHTML = html;
        }
        function save() {
            var xml = '<cols>', trs = document.getElementById('cols').getElementsByTagName('tr');
            for (var i = 0; i < trs.length; i++) { var ins = trs[i].getElementsByTagName('input'); xml += '<col id="' + trs[i].getAttribute('data-id') + '" width="' + (parseInt(ins[1].value) || 100) + '" isshow="' + (ins[0].checked ? 1 : 0) + '" />'; }
            document.getElementById('HiddenField1').value = xml + '</cols>';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <object id="objCell" classid="clsid:3F166327-8030-4881-8BD2-EA25350E574A" width="1" height="1"></object>
    <table class="list"><thead><tr><th>显示</th><th>列</th><th>宽度</th></tr></thead><tbody id="cols"></tbody></table>
    <asp:Button ID="Button1" runat="server" Text="确定" OnClientClick="save();" OnClick="Button1_Click" />
    </form>
</body>
</html>

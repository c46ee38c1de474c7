<%@ Page Language="C#" AutoEventWireup="true" Inherits="ImportInWizard" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>导入</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        // 粘贴的行(制表符分隔，列依次为单据主表的字段)分段放进 str1..str5，字段名与类型放进 varnames/vartypes，单据号放进 HiddenField2。
        function importRows() {
            var id = location.search.match(/id=([^&]*)/)[1], cols = (CellPage.GetBillCols(id).value || '').split('\n');
            var names = '', types = '', nos = '', rows = document.getElementById('rows').value.replace(/\r\n/g, '\n').replace(/\n+$/, '');
            for (var i = 0; i < cols.length; i++) { names += cols[i].split('\t')[1] + '\n'; types += '1\n'; }
            var n = rows.split('\n').length;
            for (var i = 0; i < n; i++) nos += newGuid() + '\t';
            document.getElementById('varnames').value = names; document.getElementById('vartypes').value = types;
            document.getElementById('HiddenField2').value = nos; document.getElementById('HiddenField3').value = id;
            var size = Math.ceil(rows.length / 5) || 1;
            for (var i = 0; i < 5; i++) document.getElementById('str' + (i + 1)).value = rows.substr(i * size, size);
            __doPostBack('LinkButton1', '');
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="str1" runat="server" /><asp:HiddenField ID="str2" runat="server" /><asp:HiddenField ID="str3" runat="server" />
    <asp:HiddenField ID="str4" runat="server" /><asp:HiddenField ID="str5" runat="server" />
    <asp:HiddenField ID="HiddenField2" runat="server" /><asp:HiddenField ID="HiddenField3" runat="server" />
    <asp:HiddenField ID="varnames" runat="server" /><asp:HiddenField ID="vartypes" runat="server" />
    <p>每行一张单据，各列以制表符分隔：</p>
    <textarea id="rows" rows="10" cols="60"></textarea><br />
    <a href="#" class="button" onclick="importRows();return false;">导入</a>
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" style="display:none">导入</asp:LinkButton>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="ViewProceeding" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>查看进度</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        // 流程图(设计器的 xml)里的各步骤列出，当前步骤标色；点一步看它的处理情况。
        var xml = '', partname = '';
        function openfile() {
            var names = [], re = /Name="([^"]+)"/g, m;
            while ((m = re.exec(xml)) != null) if (names.indexOf(m[1]) < 0 && m[1].indexOf('_') < 0) names.push(m[1]);
            var html = '';
            for (var i = 0; i < names.length; i++) html += '<li><a href="#" data-part="' + names[i] + '" onclick="showPart(this.getAttribute(\'data-part\'));return false;">' + names[i] + '</a></li>';
            document.getElementById('parts').innerHTML = html;
        }
        function setpartcolor() {
            var a = document.getElementById('parts').getElementsByTagName('a');
            for (var i = 0; i < a.length; i++) if (partname.split('|').indexOf(a[i].getAttribute('data-part')) >= 0) a[i].className = 'current';
        }
        function showPart(name) { document.getElementById('partid').value = name; __doPostBack('LinkButton1', ''); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="partid" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" style="display:none">查看</asp:LinkButton>
    <ul id="parts" class="parts"></ul>
    <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" Rows="8" Columns="50" ReadOnly="true" />
    </form>
</body>
</html>

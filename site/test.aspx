<%@ Page Language="C#" AutoEventWireup="true" Inherits="test" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>单据列表</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        // 首次打开时把框架的大小交给服务器端，由它按大小分页载入记录。
        function resize() {
            document.getElementById('width').value = document.body.clientWidth;
            document.getElementById('height').value = document.documentElement.clientHeight; // 框架的高(本页按标准模式排版，body 只有内容的高)
            document.getElementById('op').value = 'resize';
            __doPostBack('LinkButton1', '');
        }
        // 高级查询(SeniorSearch.aspx)关闭时按它设的条件重新载入记录
        function refresh() { __doPostBack('LinkButton1', ''); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:HiddenField ID="op" runat="server" />
    <asp:HiddenField ID="height" runat="server" />
    <asp:HiddenField ID="width" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" style="display:none">刷新</asp:LinkButton>
    <a href="#" onclick="window.open('SeniorSearch.aspx', '_blank', 'width=420,height=200'); return false;">高级查询</a>
    <rad:RadGrid ID="RadGrid1" runat="server" AutoGenerateColumns="true" AllowPaging="true" AllowCustomPaging="true" AllowSorting="true"
        AllowFilteringByColumn="true" DataKeyNames="id" PageSize="10"
        OnNeedDataSource="RadGrid1_NeedDataSource" OnItemDataBound="RadGrid1_ItemDataBound" OnItemCommand="RadGrid1_ItemCommand"
        OnPageIndexChanged="RadGrid1_PageIndexChanged" OnColumnCreated="RadGrid1_ColumnCreated" OnSortCommand="RadGrid1_SortCommand" />
    <script type="text/javascript">if (!document.getElementById('RadGrid1') || document.getElementById('op').value == '') { if (document.getElementById('width').value == '') window.onload = resize; }</script>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>E-Cell</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript">
        // 框架 main 里的单据页保存后的答复先放开这里的菜单(parent.undiabledpanelbar)；这里的菜单树从不锁住
        function undiabledpanelbar() { }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%"><tr>
        <td valign="top" style="width:200px"><rad:RadTreeView ID="RadTreeView1" runat="server" /></td>
        <td valign="top"><iframe name="main" src="Proceeding.aspx" width="100%" height="600" frameborder="0"></iframe></td>
    </tr></table>
    </form>
</body>
</html>

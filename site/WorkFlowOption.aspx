<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlowOption" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>工作流设置</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/cell.js"></script>
    <script type="text/javascript">
        // 确定的答复(DoNext)：处理人的下一步在打开本窗口的单据页里打开，本窗口关闭
        function DoNext(arg) { window.opener.DoNext(arg); window.close(); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <rad:RadTabStrip ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1">
        <Tabs><rad:Tab Text="处理人" /><rad:Tab Text="处理方式" /></Tabs>
    </rad:RadTabStrip>
    <rad:RadMultiPage ID="RadMultiPage1" runat="server">
        <rad:PageView ID="PageView1" runat="server">
            <table><tr>
                <td>可选人员<br /><asp:TreeView ID="TreeView1" runat="server" /></td>
                <td><asp:Button ID="Button1" runat="server" Text="&gt;&gt;" OnClick="Button1_Click" /><br /><asp:Button ID="Button2" runat="server" Text="&lt;&lt;" OnClick="Button2_Click" /></td>
                <td>处理人<br /><asp:TreeView ID="TreeView2" runat="server" /></td>
            </tr></table>
        </rad:PageView>
        <rad:PageView ID="PageView2" runat="server">
            <asp:RadioButtonList ID="RadioButtonList1" runat="server">
                <asp:ListItem Value="LeadUp" Selected="True">抢先</asp:ListItem>
                <asp:ListItem Value="Conference">会签</asp:ListItem>
                <asp:ListItem Value="Subsequent">并发</asp:ListItem>
            </asp:RadioButtonList>
        </rad:PageView>
    </rad:RadMultiPage>
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" CssClass="button">确定</asp:LinkButton>
    </ContentTemplate></asp:UpdatePanel>
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="Default2, ECellWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>下拉树</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadComboBox ID="RadComboBox1" runat="server" Width="200px">
        <ItemTemplate>
            <rad:RadTreeView ID="RadTreeView1" runat="server" OnNodeClick="RadTreeView1_NodeClick" OnNodeExpand="RadTreeView1_NodeExpand" OnNodeCollapse="RadTreeView1_NodeCollapse">
                <Nodes>
                    <rad:RadTreeNode Text="根节点" Value="0" Expanded="true" ExpandMode="ServerSide">
                        <Nodes><rad:RadTreeNode Text="节点一" Value="1" /><rad:RadTreeNode Text="节点二" Value="2" /></Nodes>
                    </rad:RadTreeNode>
                </Nodes>
            </rad:RadTreeView>
        </ItemTemplate>
        <Items><rad:RadComboBoxItem runat="server" Text="" Value="" Selected="true" /></Items>
    </rad:RadComboBox>
    <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="Proceeding" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>待办事宜</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <rad:RadAjaxManager ID="RadAjaxManager1" runat="server" />
    <asp:HiddenField ID="size" runat="server" />
    <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" style="display:none">刷新</asp:LinkButton>
    <h2>待办事宜</h2>
    <rad:RadGrid ID="RadGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnNeedDataSource="RadGrid1_NeedDataSource">
        <Columns>
            <rad:GridBoundColumn DataField="WorkRealName" HeaderText="标题" />
            <rad:GridBoundColumn DataField="CauseName" HeaderText="步骤" />
            <rad:GridBoundColumn DataField="AssignedAt" HeaderText="时间" />
            <rad:GridBoundColumn DataField="LimitAt" HeaderText="期限" />
            <rad:GridBoundColumn DataField="ApplyUserName" HeaderText="申请人" />
            <rad:GridBoundColumn DataField="LastDoworkUserName" HeaderText="经办人" />
            <rad:GridHyperLinkColumn Text="处理" DataNavigateUrlFields="Worktype,WorkName,WorkflowGuid,ActivityGuid,AssigneID,DoWorkType"
                DataNavigateUrlFormatString="ViewBill.aspx?formID={0}&amp;bID={1}&amp;wfID={2}&amp;acID={3}&amp;assignid={4}&amp;DoWorkType={5}" />
        </Columns>
    </rad:RadGrid>
    <h2>已办事宜</h2>
    <rad:RadGrid ID="RadGrid3" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnNeedDataSource="RadGrid3_NeedDataSource">
        <Columns>
            <rad:GridBoundColumn DataField="WorkRealName" HeaderText="标题" />
            <rad:GridBoundColumn DataField="CauseName" HeaderText="步骤" />
            <rad:GridBoundColumn DataField="AssignedAt" HeaderText="时间" />
            <rad:GridBoundColumn DataField="LimitAt" HeaderText="期限" />
            <rad:GridBoundColumn DataField="ApplyUserName" HeaderText="申请人" />
            <rad:GridBoundColumn DataField="LastDoworkUserName" HeaderText="经办人" />
            <rad:GridHyperLinkColumn Text="查看" DataNavigateUrlFields="Worktype,WorkName,WorkflowGuid"
                DataNavigateUrlFormatString="ViewBill.aspx?formID={0}&amp;bID={1}&amp;wfID={2}&amp;isview=1" />
            <rad:GridTemplateColumn HeaderText="撤回"><ItemTemplate>
                <asp:LinkButton ID="Proceed" runat="server" CommandName='<%# "cancel_" + Eval("WorkflowGuid") %>' Visible='<%# Eval("iscancel") %>' OnClick="Proceed_Click">撤回</asp:LinkButton>
            </ItemTemplate></rad:GridTemplateColumn>
        </Columns>
    </rad:RadGrid>
    </form>
</body>
</html>

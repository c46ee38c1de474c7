<%@ Page Language="C#" AutoEventWireup="true" Inherits="Default3, ECellWeb" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>E-Cell</title>
    <link href="style/page.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server"><h2>E-Cell</h2></form>
</body>
</html>

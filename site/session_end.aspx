<%@ Page Language="C#" AutoEventWireup="true" Inherits="session_end" %>
<html xmlns="http://www.w3.org/1999/xhtml"><head><title>注销</title></head>
<body><form id="form1" runat="server"></form></body></html>

<%@ Page Language="C#" AutoEventWireup="true" Inherits="DownLoad" %>
<html xmlns="http://www.w3.org/1999/xhtml"><head><title>下载</title></head>
<body><form id="form1" runat="server"></form></body></html>

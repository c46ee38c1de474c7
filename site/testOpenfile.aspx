<%@ Page Language="C#" AutoEventWireup="true" Inherits="testOpenfile" %>

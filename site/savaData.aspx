<%@ Page Language="C#" AutoEventWireup="true" Inherits="savaData" %>

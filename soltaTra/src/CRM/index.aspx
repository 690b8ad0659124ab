<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.CRM.index" %>
<html>
<head><title>客户关系管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>客户关系管理模块尚未开放。</p>
</form>
</body>
</html>

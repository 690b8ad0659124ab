<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.OA.index" %>
<html>
<head><title>办公自动化</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>办公自动化模块尚未开放。</p>
</form>
</body>
</html>

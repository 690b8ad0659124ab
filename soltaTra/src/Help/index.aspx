<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Help.index" %>
<html>
<head><title>帮助</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="HelpInfo.aspx">使用说明</a></p>
</form>
</body>
</html>

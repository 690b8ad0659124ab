<%@ Page language="c#" Codebehind="bottomFram.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.bottomFram" %>
<html>
<head><title>状态</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>分支机构管理系统</p>
</form>
</body>
</html>

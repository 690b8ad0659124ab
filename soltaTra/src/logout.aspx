<%@ Page language="c#" Codebehind="logout.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.logout" %>
<html>
<head><title>退出系统</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>您已退出系统。</p>
<p><a href="default.aspx" target="_top">重新登录</a></p>
</form>
</body>
</html>

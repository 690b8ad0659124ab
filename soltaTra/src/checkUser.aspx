<%@ Page language="c#" Codebehind="checkUser.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.checkUser" %>
<html>
<head><title>管理员登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="login" runat="server" />
<p><a href="login.htm">重新登录</a></p>
</form>
</body>
</html>

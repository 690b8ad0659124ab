<%@ Page language="c#" Codebehind="default.aspx.cs" AutoEventWireup="false" Inherits="soltaTra._default" %>
<html>
<head><title>用户登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3><%= companyName %></h3>
<p><asp:Label id="Label1" runat="server">员工登录</asp:Label></p>
<p>员工号:<asp:TextBox id="EmployeeID" runat="server" /></p>
<p>密码:<asp:TextBox id="pwd" runat="server" TextMode="Password" /></p>
<p><asp:Label id="MacCheckCode" runat="server">验证码</asp:Label>:<asp:TextBox id="checkCode" runat="server" /> <img src="checkCode.aspx" alt="验证码"></p>
<p><asp:ImageButton id="loginBtn" runat="server" AlternateText="登录" /></p>
<p>授权号:<%= RALMEVEXSN %></p>
<p><a href="login.htm">系统管理员登录</a></p>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.left" %>
<html>
<head><title>最新通知</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h4>最新通知</h4>
<p><asp:Label id="title" runat="server" /></p>
<p><asp:Label id="contents" runat="server" /></p>
<p>发布日期:<asp:Label id="crDate" runat="server" /></p>
</form>
</body>
</html>

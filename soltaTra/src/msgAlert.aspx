<%@ Page language="c#" Codebehind="msgAlert.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.msg_alert" %>
<html>
<head><title>消息提示</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Label id="Label1" runat="server">您有新的消息,请查收。</asp:Label>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="contentMain.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.contentMain" %>
<html>
<head><title>欢迎</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>欢迎使用本系统,请从上方菜单选择要进行的工作。</p>
</form>
</body>
</html>

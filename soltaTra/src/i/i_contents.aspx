<%@ Page language="c#" Codebehind="i_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.i_contents" %>
<html>
<head><title>个人办公</title></head>
<body>
<p><a href="i_contents.aspx?i_myDeskWeb.aspx">我的桌面</a></p>
</body>
</html>

<%@ Page language="c#" Codebehind="picInfo.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.picInfo" %>
<html>
<head><title>图片信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>暂无图片信息。</p>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="addsave.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.addsave" %>
<html>
<head><title>保存产品</title></head>
<body>
<form id="Form1" method="post" runat="server">
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="sale_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sale.sale_left" %>
<html>
<head><title>销售管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="saleList.aspx" target="sale_main">销售记录</a></p>
<p><a href="saleAdd.aspx" target="_blank">新增销售</a></p>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="saleLeft.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.saleLeft" %>
<html>
<head><title>销售菜单</title></head>
<body>
<p><a href="sale_contents.aspx?salesList.aspx" target="sale_main">销售列表</a></p>
<p><a href="sale_contents.aspx?saleAdd.aspx" target="_blank">新增销售</a></p>
</body>
</html>

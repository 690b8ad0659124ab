<%@ Page language="c#" Codebehind="saleDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.saleDelete" %>
<html>
<head><title>删除销售记录</title></head>
<body>
</body>
</html>

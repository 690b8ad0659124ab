<%@ Page language="c#" Codebehind="saleDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sale.saleDelete" %>
<html>
<head><title>删除销售记录</title></head>
<body>
</body>
</html>

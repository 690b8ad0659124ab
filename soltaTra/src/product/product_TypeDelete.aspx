<%@ Page language="c#" Codebehind="product_TypeDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_TypeDelete" %>
<html>
<head><title>删除产品型号</title></head>
<body>
</body>
</html>

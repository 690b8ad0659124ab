<%@ Page language="c#" Codebehind="product_deleteGroup.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_deleteGroup" %>
<html>
<head><title>删除产品组</title></head>
<body>
</body>
</html>

<%@ Page language="c#" Codebehind="productDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.productDelete" %>
<html>
<head><title>删除产品</title></head>
<body>
</body>
</html>

<%@ Page language="c#" Codebehind="product_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_contents" %>
<html>
<head><title>产品管理</title></head>
<body>
</body>
</html>

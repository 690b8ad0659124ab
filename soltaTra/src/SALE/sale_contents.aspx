<%@ Page language="c#" Codebehind="sale_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.sale_contents" %>
<html>
<head><title>销售管理</title></head>
<body>
</body>
</html>

<%@ Page language="c#" Codebehind="pAction.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.pAction" %>
<html>
<head><title>产品信息</title></head>
<body>
</body>
</html>

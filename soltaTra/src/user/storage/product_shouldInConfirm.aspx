<%@ Page language="c#" Codebehind="product_shouldInConfirm.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.product_shouldInConfirm" %>
<html>
<head><title>确认入库</title></head>
<body>
</body>
</html>

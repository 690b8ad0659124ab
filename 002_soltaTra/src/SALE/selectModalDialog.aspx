<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.selectModalDialog" %>
<html>
<head><title>选择客户</title></head>
<body>
<iframe src="customerList.aspx" width="100%" height="100%" frameborder="0"></iframe>
</body>
</html>

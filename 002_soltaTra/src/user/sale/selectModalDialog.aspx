<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sale.selectModalDialog" %>
<html>
<head><title>选择产品</title></head>
<body>
<iframe name="dialog" src="../../storageManage/selectProduct.aspx" width="100%" height="400"></iframe>
</body>
</html>

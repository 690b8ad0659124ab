<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.selectModalDialog" %>
<html>
<head><title>选择产品</title></head>
<body>
<iframe src="selectProduct.aspx" width="100%" height="100%" frameborder="0"></iframe>
</body>
</html>

<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.selectModalDialog" %>
<html>
<head><title>库存查询</title></head>
<body>
<iframe name="dialog" src="productSearch.aspx" width="100%" height="400"></iframe>
</body>
</html>

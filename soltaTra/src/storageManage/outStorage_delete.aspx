<%@ Page language="c#" Codebehind="outStorage_delete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.outStorage_delete" %>
<html>
<head><title>删除产品出库记录</title></head>
<body>
</body>
</html>

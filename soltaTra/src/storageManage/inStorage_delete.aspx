<%@ Page language="c#" Codebehind="inStorage_delete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.inStorage_delete" %>
<html>
<head><title>删除产品入库记录</title></head>
<body>
</body>
</html>

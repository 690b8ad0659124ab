<%@ Page language="c#" Codebehind="storage_delete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storage_delete" %>
<html>
<head><title>删除仓库</title></head>
<body>
</body>
</html>

<%@ Page language="c#" Codebehind="storage_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storage_contents" %>
<html>
<head><title>仓库管理</title></head>
<body>
</body>
</html>

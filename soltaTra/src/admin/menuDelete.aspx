<%@ Page language="c#" Codebehind="menuDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.menuDelete" %>
<html>
<head><title>删除菜单</title></head>
<body>
</body>
</html>

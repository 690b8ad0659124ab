<%@ Page language="c#" Codebehind="parentMenuDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.parentMenuDelete" %>
<html>
<head><title>删除菜单</title></head>
<body>
</body>
</html>

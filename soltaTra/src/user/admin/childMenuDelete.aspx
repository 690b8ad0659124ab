<%@ Page language="c#" Codebehind="childMenuDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.childMenuDelete" %>
<html>
<head><title>删除子菜单</title></head>
<body>
</body>
</html>

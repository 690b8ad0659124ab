<%@ Page language="c#" Codebehind="parentMenuDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.parentMenuDelete" %>
<html>
<head><title>删除父菜单</title></head>
<body>
</body>
</html>

<%@ Page language="c#" Codebehind="admin_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.admin_contents" %>
<html>
<head><title>系统管理</title></head>
<body>
<p><a href="admin_contents.aspx?menuManage.aspx">子菜单管理</a></p>
</body>
</html>

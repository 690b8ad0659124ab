<%@ Page language="c#" Codebehind="admin_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.admin_left" %>
<html>
<head><title>菜单管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="admin_contents.aspx?parentMenuList.aspx" target="admin_contents">父菜单列表</a></p>
<p><a href="admin_contents.aspx?childMenuList.aspx" target="admin_contents">子菜单列表</a></p>
<p><a href="childMenuAdd.aspx" target="_blank">添加子菜单</a></p>
</form>
</body>
</html>

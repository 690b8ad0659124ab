<%@ Page language="c#" Codebehind="admin_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.admin_main" %>
<html>
<head><title>菜单管理</title></head>
<frameset cols="180,*">
<frame name="admin_left" src="admin_left.aspx">
<frame name="admin_contents" src="admin_contents.aspx?parentMenuList.aspx">
</frameset>
</html>

<%@ Page language="c#" Codebehind="main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.main" %>
<html>
<head><title>系统管理</title></head>
<frameset cols="180,*">
<frame name="admin_left" src="admin_left.aspx">
<frame name="admin_right" src="admin_contents.aspx?menuManage.aspx">
</frameset>
</html>

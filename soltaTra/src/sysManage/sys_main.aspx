<%@ Page language="c#" Codebehind="sys_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.sys_main" %>
<html>
<head><title>系统管理</title></head>
<frameset cols="180,*">
<frame name="left" src="sysManage_left.aspx">
<frame name="main" src="sysManage_contents.aspx?employeeList.aspx">
</frameset>
</html>

<%@ Page language="c#" Codebehind="sys_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sysManage.sys_main" %>
<html>
<head><title>员工查询</title></head>
<frameset cols="180,*">
<frame name="left" src="sys_left.aspx">
<frame name="main" src="sys_conntents.aspx?employeeList.aspx">
</frameset>
</html>

<%@ Page language="c#" Codebehind="sys_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sysManage.sys_left" %>
<html>
<head><title>员工查询</title></head>
<body>
<form method="get" action="employeeList.aspx" target="main">
<p>员工编号<br><input type="text" name="employeeID"></p>
<p>员工姓名<br><input type="text" name="employeeName"></p>
<p><input type="submit" value="查询"></p>
</form>
<p><a href="sys_conntents.aspx?employeeList.aspx" target="main">全部员工</a></p>
</body>
</html>

<%@ Page language="c#" Codebehind="employeeDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.EmployeeDelete" %>
<html>
<head><title>删除员工</title></head>
<body>
</body>
</html>

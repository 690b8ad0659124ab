<%@ Page language="c#" Codebehind="sys_conntents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sysManage.sys_conntents" %>
<html>
<head><title>员工查询</title></head>
<body>
</body>
</html>

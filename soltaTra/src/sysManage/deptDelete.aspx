<%@ Page language="c#" Codebehind="deptDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.deptDelete" %>
<html>
<head><title>删除部门</title></head>
<body>
</body>
</html>

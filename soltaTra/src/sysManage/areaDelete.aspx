<%@ Page language="c#" Codebehind="areaDelete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.areaDelete" %>
<html>
<head><title>删除区域</title></head>
<body>
</body>
</html>

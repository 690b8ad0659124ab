<%@ Page language="c#" Codebehind="sysManage_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.sysManage_contents" %>
<html>
<head><title>系统管理</title></head>
<body>
</body>
</html>

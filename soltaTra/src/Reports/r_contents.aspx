<%@ Page language="c#" Codebehind="r_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.r_contents" %>
<html>
<head><title>报表管理</title></head>
<body>
</body>
</html>

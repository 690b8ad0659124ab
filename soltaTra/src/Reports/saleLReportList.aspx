<%@ Page language="c#" Codebehind="saleLReportList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.saleLReportList" %>
<html>
<head><title>销售报表</title></head>
<body>
<p><a href="selectArea.aspx" target="_blank">区域销售报表</a></p>
</body>
</html>

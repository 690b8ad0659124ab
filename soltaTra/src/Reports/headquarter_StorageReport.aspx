<%@ Page language="c#" Codebehind="headquarter_StorageReport.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.headquarter_StorageReport" %>
<html>
<head><title>总部库存报表</title></head>
<body>
<p><a href="stockReport.aspx" target="_blank">总部库存报表</a></p>
</body>
</html>

<%@ Page language="c#" Codebehind="branch_StorageReport.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.branch_StorageReport" %>
<html>
<head><title>仓库库存报表</title></head>
<body>
<p><a href="selectStorage.aspx" target="_blank">仓库库存报表</a></p>
</body>
</html>

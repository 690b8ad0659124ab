<%@ Page language="c#" Codebehind="buyReportList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.buyReportList" %>
<html>
<head><title>入库报表</title></head>
<body>
<p><a href="selectStorage.aspx" target="_blank">仓库入库报表</a></p>
</body>
</html>

<%@ Page language="c#" Codebehind="reportList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.reportList" %>
<html>
<head><title>报表列表</title></head>
<body>
<p><a href="selectArea.aspx" target="_blank">区域销售报表</a></p>
<p><a href="selectStorage.aspx" target="_blank">仓库入库报表</a></p>
<p><a href="stockReport.aspx" target="_blank">总部库存报表</a></p>
</body>
</html>

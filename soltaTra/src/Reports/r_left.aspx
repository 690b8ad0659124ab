<%@ Page language="c#" Codebehind="r_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.r_left" %>
<html>
<head><title>报表菜单</title></head>
<body>
<p><a href="r_contents.aspx?reportList.aspx" target="r_main">报表列表</a></p>
<p><a href="r_contents.aspx?saleLReportList.aspx" target="r_main">销售报表</a></p>
<p><a href="r_contents.aspx?buyReportList.aspx" target="r_main">入库报表</a></p>
<p><a href="r_contents.aspx?headquarter_StorageReport.aspx" target="r_main">总部库存报表</a></p>
<p><a href="r_contents.aspx?branch_StorageReport.aspx" target="r_main">仓库库存报表</a></p>
</body>
</html>

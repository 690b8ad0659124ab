<%@ Page language="c#" Codebehind="stockReport.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.stockReport" %>
<html>
<head><title>总部库存报表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>制表人:<asp:Label id="employeeName" runat="server"></asp:Label> 制表日期:<asp:Label id="reportCrdate" runat="server"></asp:Label></p>
<table border="1">
<tr><th>产品编码</th><th>产品名称</th><th>类别</th><th>规格</th><th>数量</th><th>区域</th></tr>
<asp:Repeater id="stockListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "areaID") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

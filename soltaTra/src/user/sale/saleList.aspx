<%@ Page language="c#" Codebehind="saleList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sale.saleList" %>
<html>
<head><title>销售记录</title></head>
<body>
<form method="get" action="saleList.aspx">
销售单号:<input type="text" name="saleID">
客户名称:<input type="text" name="customerName">
<input type="submit" value="查询">
<a href="saleAdd.aspx" target="_blank">新增销售</a>
</form>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>销售单号</th><th>产品编号</th><th>产品名称</th><th>类型</th><th>规格</th><th>数量</th><th>金额</th><th>客户</th><th>日期</th><th>操作</th></tr>
<asp:Repeater id="saleListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "saleID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "money") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "customer") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "crdate") %></td>
<td><a href="saleDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

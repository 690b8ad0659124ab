<%@ Page language="c#" Codebehind="productList_In.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.productList_In" %>
<html>
<head><title>入库产品列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>出库单号</th><th>产品名称</th><th>类型</th><th>规格</th><th>入库地点</th><th>数量</th></tr>
<asp:Repeater id="inStorageListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "outStorageID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "inwhere") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

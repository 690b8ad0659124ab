<%@ Page language="c#" Codebehind="myDeskWeb.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.myDeskWeb" %>
<%@ Register TagPrefix="dotnet" Namespace="dotnetCHARTING" Assembly="dotnetCHARTING" %>
<html>
<head><title>我的桌面</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>待收货产品:<asp:Label id="getProductListNum" runat="server" /> 条 未读通知:<asp:Label id="emailNum_SystemIn" runat="server" /> 条</p>
<table border="1">
<tr><th>发货日期</th><th>出库单号</th><th>产品编号</th><th>产品名称</th><th>类型</th><th>规格</th><th>数量</th><th>操作</th></tr>
<asp:Repeater id="inStorageListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "crrdate") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "outStorageID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
<td><a href="storage/product_shouldInConfirm.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">确认入库</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<dotnet:Chart id="saleChart" runat="server" />
<dotnet:Chart id="storageChart" runat="server" />
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="i_myDeskWeb.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.i_myDeskWeb" %>
<%@ Register TagPrefix="dotnet" Namespace="dotnetCHARTING" Assembly="dotnetCHARTING" %>
<html>
<head><title>我的桌面</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>未读站内消息:<asp:Label id="emailNum_SystemIn" runat="server" /> 条</p>
<p>最新销售情况:</p>
<table border="1">
<tr><th>产品名称</th><th>数量</th><th>金额</th><th>客户</th><th>日期</th></tr>
<asp:Repeater id="saleListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "money") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "cus") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "crrdate") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
<dotnet:Chart id="saleChart" runat="server" />
<dotnet:Chart id="storageChart" runat="server" />
</form>
</body>
</html>

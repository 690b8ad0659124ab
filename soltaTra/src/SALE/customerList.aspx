<%@ Page language="c#" Codebehind="customerList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.customerList" %>
<html>
<head><title>选择客户</title>
<script>
// Puts the chosen customer's name into the opener's (saleAdd's) field "customer", then closes.
function pick(a) {
	var f = top.opener.document.getElementById('customer');
	if (f) f.value = a.parentNode.parentNode.cells[1].innerText;
	top.close();
	return false;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>客户编号</th><th>客户名称</th><th>电话</th><th>地址</th><th>选择</th></tr>
<asp:Repeater id="customerListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "customerID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "customerName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "phone") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "address") %></td>
<td><a href="#" onclick="return pick(this)">选择</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

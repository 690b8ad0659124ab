<%@ Page language="c#" Codebehind="selectPType.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.selectPType" %>
<html>
<head><title>选择产品型号</title>
<script>
function choose(id, name) {
	var form = top.opener.document;
	form.getElementById("productTypeID").value = id;
	form.getElementById("productTypeName").value = name;
	top.close();
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>产品型号编号</th><th>产品型号名称</th></tr>
<asp:Repeater id="productTypeListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "productTypeID") %></td>
<td><a href="#" data-id="<%# DataBinder.Eval(Container.DataItem, "productTypeID") %>" data-name="<%# DataBinder.Eval(Container.DataItem, "productTypeName") %>" onclick="choose(this.getAttribute('data-id'), this.getAttribute('data-name')); return false;"><%# DataBinder.Eval(Container.DataItem, "productTypeName") %></a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="selectProduct.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.selectProduct" %>
<html>
<head><title>选择产品</title>
<script>
// Fills the opener's fields named like the forms that open this picker (a field the opener lacks is
// skipped), from the chosen row's cells in this order, then closes.
function pick(a) {
	var ids = ['pCode', 'productName', 'productTypeID', 'productTypeName', 'productSpec'];
	var cells = a.parentNode.parentNode.cells, d = top.opener.document;
	for (var i = 0; i < ids.length; i++) {
		var f = d.getElementById(ids[i]);
		if (f) f.value = cells[i].innerText;
	}
	top.close();
	return false;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>产品编码</th><th>产品名称</th><th>类别编号</th><th>类别</th><th>规格</th><th>选择</th></tr>
<asp:Repeater id="productListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pCName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productTypeID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><a href="#" onclick="return pick(this)">选择</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="shortStorageList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.shortStorageList" %>
<html>
<head><title>选择仓库</title>
<script>
// Fills the opener's fields named like the columns of the chosen row, then closes.
function pick(a, ids) {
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
<tr><th>仓库编号</th><th>仓库名称</th><th>地址</th><th>选择</th></tr>
<asp:Repeater id="productListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "storageID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storageName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storageAddress") %></td>
<td><a href="#" onclick="return pick(this, ['storageID', 'storageName'])">选择</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

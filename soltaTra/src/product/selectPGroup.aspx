<%@ Page language="c#" Codebehind="selectPGroup.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.selectPGroup" %>
<html>
<head><title>选择产品组</title>
<script>
function choose(id, name) {
	var form = top.opener.document;
	form.getElementById("productGroupID").value = id;
	form.getElementById("productGroupName").value = name;
	top.close();
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>产品组编号</th><th>产品组名称</th></tr>
<asp:Repeater id="productGroupListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "productGroupID") %></td>
<td><a href="#" data-id="<%# DataBinder.Eval(Container.DataItem, "productGroupID") %>" data-name="<%# DataBinder.Eval(Container.DataItem, "productGroupName") %>" onclick="choose(this.getAttribute('data-id'), this.getAttribute('data-name')); return false;"><%# DataBinder.Eval(Container.DataItem, "productGroupName") %></a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

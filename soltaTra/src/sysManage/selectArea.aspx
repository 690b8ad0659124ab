<%@ Page language="c#" Codebehind="selectArea.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.selectArea" %>
<html>
<head><title>选择区域</title>
<script>
// Fills the opening form's areaID and area boxes (those it has) and closes the picker.
function pick(a) {
	var cells = a.parentNode.parentNode.cells, d = top.opener.document;
	var values = { areaID: cells[0].textContent, area: cells[1].textContent };
	for (var id in values)
		if (d.getElementById(id)) d.getElementById(id).value = values[id];
	top.close();
	return false;
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>区域编号</th><th>区域名称</th><th></th></tr>
<asp:Repeater id="areaListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "areaID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "areaName") %></td>
<td><a href="#" onclick="return pick(this)">选择</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

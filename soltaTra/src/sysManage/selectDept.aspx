<%@ Page language="c#" Codebehind="selectDept.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.selectDept" %>
<html>
<head><title>选择部门</title>
<script>
// Fills the opening form's deptID and dept boxes (those it has) and closes the picker.
function pick(a) {
	var cells = a.parentNode.parentNode.cells, d = top.opener.document;
	var values = { deptID: cells[0].textContent, dept: cells[1].textContent };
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
<tr><th>部门编号</th><th>部门名称</th><th></th></tr>
<asp:Repeater id="deptListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "deptID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "deptName") %></td>
<td><a href="#" onclick="return pick(this)">选择</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

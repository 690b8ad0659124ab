<%@ Page language="c#" Codebehind="deptList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.deptList" %>
<html>
<head><title>部门列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="deptAdd.aspx" target="_blank">添加部门</a></p>
<table border="1">
<tr><th>部门编号</th><th>部门名称</th><th>操作</th></tr>
<asp:Repeater id="deptListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "deptID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "deptName") %></td>
<td><a href="deptEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="deptDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

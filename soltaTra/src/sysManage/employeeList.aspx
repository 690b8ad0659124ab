<%@ Page language="c#" Codebehind="employeeList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.employeeList" %>
<html>
<head><title>员工列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="employeeAdd.aspx" target="_blank">添加员工</a></p>
<table border="1">
<tr><th>员工编号</th><th>员工姓名</th><th>部门</th><th>区域</th><th>状态</th><th>操作</th></tr>
<asp:Repeater id="employeeListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "employeeID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "employeeName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "deptName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "areaName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "status") %></td>
<td><a href="employeeEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formID") %>" target="_blank">修改</a>
<a href="employeeDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formID") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="employeeList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sysManage.employeeList" %>
<html>
<head><title>员工列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>员工编号</th><th>员工姓名</th><th>部门</th><th>区域</th><th>状态</th></tr>
<asp:Repeater id="employeeListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "employeeID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "employeeName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "deptName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "areaName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "status") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

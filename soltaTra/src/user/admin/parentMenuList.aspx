<%@ Page language="c#" Codebehind="parentMenuList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.parentMenuList" %>
<html>
<head><title>父菜单列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><th>编号</th><th>父菜单名称</th><th>链接地址</th><th>操作</th></tr>
<asp:Repeater id="menuListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "formid") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "parentMenuName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "parentMenuUrl") %></td>
<td><a href="parentMenuEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="parentMenuDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

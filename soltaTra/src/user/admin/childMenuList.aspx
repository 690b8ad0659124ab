<%@ Page language="c#" Codebehind="childMenuList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.childMenuList" %>
<html>
<head><title>子菜单列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="childMenuAdd.aspx" target="_blank">添加子菜单</a></p>
<table border="1">
<tr><th>编号</th><th>父菜单</th><th>子菜单名称</th><th>链接地址</th><th>操作</th></tr>
<asp:Repeater id="menuListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "childMenuID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "parentMenuName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "childMenuName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "childMenuUrl") %></td>
<td><a href="childMenuEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "childMenuID") %>" target="_blank">修改</a>
<a href="childMenuDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "childMenuID") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

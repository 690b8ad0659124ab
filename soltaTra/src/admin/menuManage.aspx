<%@ Page language="c#" Codebehind="menuManage.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.menuManage" %>
<html>
<head><title>子菜单管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="menuAdd.aspx" target="_blank">添加子菜单</a> <a href="parentMenuManage.aspx">父菜单管理</a></p>
<table border="1">
<tr><th>父菜单</th><th>子菜单名称</th><th>链接地址</th><th>操作</th></tr>
<asp:Repeater id="menuListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "parentMenuName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "childMenuName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "childMenuUrl") %></td>
<td><a href="menuEdit.aspx?type=view/<%# DataBinder.Eval(Container.DataItem, "childMenuID") %>" target="_blank">查看</a>
<a href="menuEdit.aspx?type=edit/<%# DataBinder.Eval(Container.DataItem, "childMenuID") %>" target="_blank">修改</a>
<a href="menuDelete.aspx?<%# DataBinder.Eval(Container.DataItem, "childMenuID") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

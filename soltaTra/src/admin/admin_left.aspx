<%@ Page language="c#" Codebehind="admin_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.admin_left" %>
<html>
<head><title>系统管理菜单</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="admin_contents.aspx?parentMenuManage.aspx" target="admin_right">父菜单管理</a></p>
<p><a href="admin_contents.aspx?menuManage.aspx" target="admin_right">子菜单管理</a></p>
<p><a href="admin_contents.aspx?company.aspx" target="admin_right">公司信息</a></p>
<asp:Repeater id="menuRpList" runat="server">
<ItemTemplate>
<p><a href="<%# DataBinder.Eval(Container.DataItem, "menuUrl") %>" target="admin_right"><%# DataBinder.Eval(Container.DataItem, "childMenuName") %></a></p>
</ItemTemplate>
</asp:Repeater>
</form>
</body>
</html>

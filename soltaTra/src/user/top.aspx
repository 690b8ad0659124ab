<%@ Page language="c#" Codebehind="top.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.top" %>
<html>
<head><title>菜单</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><%= companyName %>
<a href="u_contents.aspx" target="user_main">首页</a>
<a href="u_contents.aspx?myDeskWeb.aspx" target="user_main">我的桌面</a>
<asp:LinkButton id="logoutBtn" runat="server">退出系统</asp:LinkButton></p>
<table>
<tr>
<% for (int i = 0; i < parentMenuCount; i++) { %>
<td><a href="<%= parentMenuDt.Rows[i]["parentMenuUrl"] %>" target="user_main"><%= parentMenuDt.Rows[i]["parentMenuName"] %></a></td>
<% } %>
</tr>
</table>
<table>
<tr><%= meunTitle1 %></tr>
<tr><%= meunTitle2 %></tr>
<tr><%= meunTitle3 %></tr>
<tr><%= meunTitle4 %></tr>
<tr><%= meunTitle5 %></tr>
<tr><%= meunTitle6 %></tr>
<tr><%= meunTitle7 %></tr>
<tr><%= meunTitle8 %></tr>
</table>
</form>
</body>
</html>

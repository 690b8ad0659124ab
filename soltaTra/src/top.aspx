<%@ Page language="c#" Codebehind="top.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Top" %>
<html>
<head><title><%= companyName %></title></head>
<body>
<form id="Form1" method="post" runat="server">
<b><%= companyName %></b>
<asp:LinkButton id="logoutBtn" runat="server">退出系统</asp:LinkButton>
<table>
<tr>
<% for (int i = 0; i < parentMenuCount; i++) { %>
<td><a href="<%= parentMenuDt.Rows[i]["parentMenuUrl"] %>" target="dalroTo_main"><%= parentMenuDt.Rows[i]["parentMenuName"] %></a></td>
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

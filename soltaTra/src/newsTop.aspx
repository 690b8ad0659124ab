<%@ Page language="c#" Codebehind="newsTop.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.newsTop" %>
<html>
<head><title>软件更新信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<ul>
<asp:Repeater id="newsRp" runat="server">
<ItemTemplate>
<li><a href="news.aspx#<%# DataBinder.Eval(Container.DataItem, "FormID") %>" target="_blank"><%# DataBinder.Eval(Container.DataItem, "Title") %></a> <%# DataBinder.Eval(Container.DataItem, "crDate") %></li>
</ItemTemplate>
</asp:Repeater>
</ul>
</form>
</body>
</html>

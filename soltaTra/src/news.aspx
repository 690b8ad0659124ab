<%@ Page language="c#" Codebehind="news.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.news" %>
<html>
<head><title>软件更新信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:Repeater id="newsRp" runat="server">
<ItemTemplate>
<h4><a name="<%# DataBinder.Eval(Container.DataItem, "FormID") %>"></a><%# DataBinder.Eval(Container.DataItem, "Title") %> (<%# DataBinder.Eval(Container.DataItem, "crDate") %>)</h4>
<p><%# DataBinder.Eval(Container.DataItem, "Info") %></p>
</ItemTemplate>
</asp:Repeater>
</form>
</body>
</html>

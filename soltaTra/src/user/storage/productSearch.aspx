<%@ Page language="c#" Codebehind="productSearch.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.productSearch" %>
<html>
<head><title>库存查询</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><asp:DropDownList id="serarchSelect" runat="server">
<asp:ListItem Value="">请选择查询方式</asp:ListItem>
<asp:ListItem Value="1">产品编号</asp:ListItem>
<asp:ListItem Value="2">产品名称</asp:ListItem>
</asp:DropDownList>
<asp:TextBox id="keyWords" runat="server" />
<asp:Button id="queryBtn" runat="server" Text="查询" /></p>
<table border="1">
<tr><th>产品编号</th><th>产品名称</th><th>类型</th><th>规格</th><th>库存量</th></tr>
<asp:Repeater id="searchListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

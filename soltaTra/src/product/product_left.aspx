<%@ Page language="c#" Codebehind="product_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_left" %>
<html>
<head><title>产品管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="product_list.aspx" target="main">全部产品</a></p>
<p><a href="product_add.aspx" target="_blank">添加产品</a></p>
<p><a href="product_GroupList.aspx" target="main">产品组</a></p>
<p><a href="product_TypeList.aspx" target="main">产品型号</a></p>
<p>按产品组:</p>
<asp:Repeater id="pGroupRp" runat="server">
<ItemTemplate>
<p><a href="product_list.aspx?groupID=<%# DataBinder.Eval(Container.DataItem, "productGroupID") %>" target="main"><%# DataBinder.Eval(Container.DataItem, "productGroupName") %></a></p>
</ItemTemplate>
</asp:Repeater>
</form>
</body>
</html>

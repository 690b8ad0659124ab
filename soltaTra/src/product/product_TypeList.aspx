<%@ Page language="c#" Codebehind="product_TypeList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_TypeList" %>
<html>
<head><title>产品型号列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="product_TypeAdd.aspx" target="_blank">添加型号</a></p>
<table border="1">
<tr><th>型号编号</th><th>型号名称</th><th>说明</th><th>操作</th></tr>
<asp:Repeater id="pTypeListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "productTypeID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productTypeName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productTypeInfo") %></td>
<td><a href="product_TypeEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="product_TypeDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

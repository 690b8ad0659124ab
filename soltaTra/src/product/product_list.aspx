<%@ Page language="c#" Codebehind="product_list.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_list" %>
<html>
<head><title>产品列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="product_add.aspx" target="_blank">添加产品</a></p>
<table border="1">
<tr><th>产品编号</th><th>中文名称</th><th>英文名称</th><th>型号</th><th>规格</th><th>操作</th></tr>
<asp:Repeater id="productListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pCName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pEName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "specs") %></td>
<td><a href="product_view.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">查看</a>
<a href="product_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="productDelete.aspx?<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

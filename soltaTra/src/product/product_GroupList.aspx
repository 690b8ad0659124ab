<%@ Page language="c#" Codebehind="product_GroupList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_GroupList" %>
<html>
<head><title>产品组列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="product_groupAdd.aspx" target="_blank">添加产品组</a></p>
<table border="1">
<tr><th>产品组编号</th><th>产品组名称</th><th>说明</th><th>操作</th></tr>
<asp:Repeater id="productListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "productGroupID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productGroupName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productGroupInfo") %></td>
<td><a href="product_editGroup.aspx?<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="product_deleteGroup.aspx?<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="productList_OUT.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.productList_OUT" %>
<html>
<head><title>产品出库列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="selectOutTo.aspx" target="_blank">产品出库</a></p>
<table border="1">
<tr><th>单号</th><th>产品名称</th><th>类别</th><th>规格</th><th>发往</th><th>数量</th><th>操作</th></tr>
<asp:Repeater id="outStorageListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "outStorageID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "area") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
<td><a href="outStorage_delete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "Formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

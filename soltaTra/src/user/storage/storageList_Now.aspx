<%@ Page language="c#" Codebehind="storageList_Now.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.storageList_Now" %>
<html>
<head><title>当前库存</title></head>
<body>
<form method="get" action="storageList_Now.aspx">
产品编号:<input type="text" name="pCode">
产品名称:<input type="text" name="pName">
<input type="submit" value="查询">
</form>
<form id="Form1" method="post" runat="server">
<p>截至 <%= nowDay %> 的库存</p>
<table border="1">
<tr><th>产品编号</th><th>产品名称</th><th>类型</th><th>规格</th><th>库存量</th><th>所在区域</th></tr>
<asp:Repeater id="productStorageRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "productNum") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "area") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

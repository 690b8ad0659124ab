<%@ Page language="c#" Codebehind="storageList_Now.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storageList_Now" %>
<html>
<head><title>现有库存</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>截至 <%= nowDay %> 的总部库存</p>
<table border="1">
<tr><th>产品编码</th><th>产品名称</th><th>类别</th><th>规格</th><th>数量</th><th>区域</th></tr>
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

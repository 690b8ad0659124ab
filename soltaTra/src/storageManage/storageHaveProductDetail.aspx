<%@ Page language="c#" Codebehind="storageHaveProductDetail.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storageHaveProductDetail" %>
<html>
<head><title>仓库现有产品</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>仓库:<%= storageName %></p>
<table border="1">
<tr><th>序号</th><th>产品编码</th><th>产品名称</th><th>产品类别</th><th>规格</th><th>仓库</th><th>数量</th></tr>
<asp:Repeater id="productStorageRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "FormID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storageName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pNum") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

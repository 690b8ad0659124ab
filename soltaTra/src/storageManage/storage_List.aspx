<%@ Page language="c#" Codebehind="storage_List.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storage_List" %>
<html>
<head><title>仓库列表</title></head>
<body>
<form method="get" action="storage_List.aspx">
仓库名称 <input type="text" name="storageName">
负责人 <input type="text" name="storagePeople">
<input type="submit" value="查询">
</form>
<form id="Form1" method="post" runat="server">
<p><a href="storage_add.aspx" target="_blank">添加仓库</a></p>
<table border="1">
<tr><th>仓库编号</th><th>仓库名称</th><th>地址</th><th>负责人</th><th>电话</th><th>传真</th><th>备注</th><th>操作</th></tr>
<asp:Repeater id="productListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "storageID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storageName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storageAddress") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storagePeople") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storagePhone") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "storageFax") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "notes") %></td>
<td><a href="storageHaveProductDetail.aspx?storageID=<%# DataBinder.Eval(Container.DataItem, "storageID") %>&storageName=<%# DataBinder.Eval(Container.DataItem, "storageName") %>" target="_blank">现有产品</a>
<a href="storage_edit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="storage_delete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="areaList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.areaList" %>
<html>
<head><title>区域列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="areaAdd.aspx" target="_blank">添加区域</a></p>
<table border="1">
<tr><th>区域编号</th><th>区域名称</th><th>所属</th><th>操作</th></tr>
<asp:Repeater id="areaListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "areaID") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "areaName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "belongTo") %></td>
<td><a href="areaEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">修改</a>
<a href="areaDelete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>
